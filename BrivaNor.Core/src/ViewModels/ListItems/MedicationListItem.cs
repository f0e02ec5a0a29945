/*
 * Represents a medication row, or a group of rows held in GroupItems, with title and subtitle text
 * and an add image. Its command logs a clicked event under a fixed Uid and then raises OnClick
 * with this item; ClearEvents detaches all OnClick subscribers in one step.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.ListItems
{
    public class MedicationListItem : PropertyChangeHandler
    {
        private readonly Tracking.Tracking tracking;

        private string medicationTitleText;
        private string medicationSubText;

        public RepeatItem FullRepeatItem { get; set; } = new RepeatItem();

        public ObservableCollection<MedicationListItem> GroupItems { get; set; } = new ObservableCollection<MedicationListItem>();

        public ImageSource AddImage { get; set; } = ImageSource.FromFile("Images/add_button.svg");

        public delegate void ItemClicked(MedicationListItem sender);

        public event ItemClicked OnClick;

        public ICommand ItemClickedCommand { get; }

        public string MedicationTitleText
        {
            get
            {
                return medicationTitleText;
            }

            set
            {
                medicationTitleText = value;
                OnPropertyChanged(nameof(MedicationTitleText));
            }
        }

        public string MedicationSubText
        {
            get
            {
                return medicationSubText;
            }

            set
            {
                medicationSubText = value;
                OnPropertyChanged(nameof(MedicationSubText));
            }
        }

        // Uid
        public string Uid
        {
            // Same for every instance, so tracking cannot tell rows apart by this id.
            get { return "lstMedicationListItem"; }
        }

        public void ClearEvents()
        {
            // Assigning null detaches every handler at once, so a later click reaches only
            // handlers added afterwards.
            OnClick = null;
        }

        public MedicationListItem(Tracking.Tracking tracking)
        {
            this.tracking = tracking;
            ItemClickedCommand = new Command(() => { OnAddClickAction(); });
        }

        private void OnAddClickAction()
        {
            // Logged before OnClick, so the event is recorded even if a handler throws.
            tracking.TrackEvent(new EventData("clicked", null, new EventParameter("id", Uid, "nhs")));
            OnClick?.Invoke(this);
        }
    }
}

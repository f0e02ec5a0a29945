/*
 * Represents one selectable exemption with an expiry date field and a Continue button. The caller
 * fills the code and descriptions, selection changes are reported through OnSelectChanged, and
 * Continue raises OnClick only when the expiry date passes its validation rules. Wiring the button
 * and date field is queued to the main thread from the constructor rather than done inline.
 */
using System;
using System.Collections.Generic;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.ListItems
{
    public class ExemptionListItem : PropertyChangeHandler
    {
        private readonly Tracking.Tracking tracking;

        private string exemptionCode;
        private string exemptionDescription;
        private string exemptionProofDescription;
        private bool isSelected;

        public ExemptionType FullExemptionItem { get; set; } = new ExemptionType();

        /// <summary>
        /// The allowed range is fixed when the item is created, from tomorrow up to fifty years
        /// ahead; an empty value fails the IsNotEmpty rule with the given message.
        /// </summary>
        public Controls.DatePicker ExpiryDate { get; set; } = new Controls.DatePicker("Expiry date", null) { MinDate = System.DateTime.Now.AddDays(1), MaxDate = System.DateTime.Now.AddYears(50), ValidationRules = new List<Models.Controls.IValidation>() { new IsNotEmpty("Please enter the expiry date of your exemption") } };

        public Controls.Button ContinueButton { get; } = new Controls.Button("Continue", Controls.Button.ButtonTypes.Green);

        public delegate void ItemClicked(ExemptionListItem sender);

        public delegate void SelectedClick(ExemptionListItem sender);

        public event ItemClicked OnClick;

        public event SelectedClick OnSelectChanged;

        public ExemptionListItem(Tracking.Tracking tracking)
        {
            this.tracking = tracking;
            // Queued rather than run inline, so the tracking ids read ExemptionCode when the
            // action runs; if it is still null then, the ids are just ContinueButton and
            // ExpiryDate.
            Device.BeginInvokeOnMainThread(() => { SetupInputFields(); });
        }

        public string ExemptionCode
        {
            get
            {
                return exemptionCode;
            }

            set
            {
                exemptionCode = value;
                OnPropertyChanged(nameof(ExemptionCode));
            }
        }

        public string ExemptionDescription
        {
            get
            {
                return exemptionDescription;
            }

            set
            {
                exemptionDescription = value;
                OnPropertyChanged(nameof(ExemptionDescription));
            }
        }

        public string ExemptionProofDescription
        {
            get
            {
                return exemptionProofDescription;
            }

            set
            {
                exemptionProofDescription = value;
                OnPropertyChanged(nameof(ExemptionProofDescription));
            }
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                // OnSelectChanged fires only on a real change, so setting true twice raises it
                // once; PropertyChanged is raised on every set, after the event.
                bool raiseEvent = isSelected != value;
                isSelected = value;
                if (raiseEvent)
                {
                    OnSelectChanged?.Invoke(this);
                }

                OnPropertyChanged(nameof(IsSelected));
            }
        }

        private void RaiseClickEvent()
        {
            // An invalid expiry date stops here and OnClick is not raised.
            if (ExpiryDate.IsValid())
            {
                OnClick?.Invoke(this);
            }
        }

        private void SetupInputFields()
        {
            ContinueButton.OnClick += RaiseClickEvent;
            ContinueButton.SetTracking(tracking, ExemptionCode + "ContinueButton");

            ExpiryDate.Text = string.Empty;
            ExpiryDate.SetTracking(tracking, ExemptionCode + "ExpiryDate");
        }
    }
}

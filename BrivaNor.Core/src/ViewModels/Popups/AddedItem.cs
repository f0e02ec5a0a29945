/*
 * Backs a toast-style popup that PresentPopup shows and a background task hides again after about
 * three seconds; the Dismiss command or DismissPopup can hide it sooner. A present call made while
 * the popup is already visible returns early, so it neither restarts the timer nor starts a second
 * one.
 */
using RepeatsApp.LocalBusinessLogic;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Popups
{
    public class AddedItem : ViewModelBase
    {
        public AddedItem()
        {
            Dismiss = new Command(() => { DismissPopup(); });
        }


        private bool isVisible;
        public ICommand Dismiss { get; }

        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
                OnPropertyChanged();
            }
        }
        private readonly Object visibilityLock = new object();

        public void PresentPopup()
        {

            lock (visibilityLock)
            {
                if (IsVisible)
                    return;
            }

            IsVisible = true;
            _ = Task.Run(async () => // We use a task and timer since we don't need to be so accurate with the toast popups
            {
                // If the popup was dismissed during this wait, the check below leaves it hidden.
                await Task.Delay(3000);
                lock (visibilityLock)
                {
                    if (IsVisible)
                        DismissPopup();
                }
            });
        }

        public void DismissPopup()
        {
            IsVisible = false;
        }
    }
}

/*
 * Info box telling the user an item has reached its quantity limit; it hides itself about eight
 * seconds after being shown. PresentPopup does nothing while the box is already visible. Otherwise
 * it shows the box and starts a background task that waits 8000 ms and then dismisses the box if
 * it is still visible. DismissPopup can hide the box sooner, and the delayed check then finds it
 * hidden and does nothing.
 */
using System.Threading.Tasks;
using RepeatsApp.Models.Controls;
using RepeatsApp.ViewModels.Controls;

namespace RepeatsApp.ViewModels.Popups
{
    public class QuantityRestriction : InfoBox
    {
        private readonly object visibilityLock = new();

        public QuantityRestriction()
        {
            InfoType = InfoBoxTypes.Info;
            Text = "For safety, we have placed a quantity restriction on this item. You have reached the maximum allowable amount on this order";
            IsVisible = false;
        }

        public void PresentPopup()
        {
            lock (visibilityLock)
            {
                if (IsVisible)
                {
                    return;
                }
            }

            IsVisible = true;
            _ = Task.Run(async () =>
            {
                await Task.Delay(8000);
                lock (visibilityLock)
                {
                    if (IsVisible)
                    {
                        DismissPopup();
                    }
                }
            });
        }

        public void DismissPopup()
        {
            IsVisible = false;
        }
    }
}

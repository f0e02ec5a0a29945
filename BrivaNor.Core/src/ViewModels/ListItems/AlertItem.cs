/*
 * Shows one alert as a coloured banner with an icon and a View button. Assigning AlertDetails
 * drives everything: it picks colours and icon from the severity, resolves a non-URL action to a
 * page through PushNotifications.GetPage, and sets HasAction. A button click logs the alert's own
 * tracking event when one is given, then either pushes the resolved page or opens the action as a
 * URI. The page is looked up at assignment time, so the click only acts on what the setter stored.
 */
using System;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsAppService.Models.Data;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.ListItems
{
    public class AlertItem : CustomControlBase
    {
        private readonly Tracking.Tracking tracking;

        private bool hideLoading;
        private ImageSource alertImage;
        private Color backgroundColour;
        private bool hasAction;
        private NextPage nextPage;
        private Alert alertDetails;

        /// <summary>
        /// Its label and border colours are overwritten by the AlertDetails setter to suit the
        /// severity.
        /// </summary>
        public Controls.Button AlertButton { get; } = new Controls.Button("View", Controls.Button.ButtonTypes.Transparent) { FontSize = 14, Height = 35 };

        public AlertItem(Alert alertDetails)
            : base("lst")
        {
            tracking = new Tracking.Tracking(ToString());
            AlertDetails = alertDetails;

            AlertButton.OnClick += OnClickAction;
            AlertButton.SetTracking(tracking, nameof(AlertButton));
        }

        public Color BackgroundColour
        {
            get
            {
                return backgroundColour;
            }

            set
            {
                backgroundColour = value;
                OnPropertyChanged(nameof(BackgroundColour));
            }
        }

        public Alert AlertDetails
        {
            get
            {
                return alertDetails;
            }

            set
            {
                alertDetails = value;
                // Only these three severities are styled; any other value leaves colours, icon and
                // button colours as they were before the assignment.
                switch (value.AlertSeverity)
                {
                    case AlertSeverity.Information:
                        SubTextColour = (Color)Application.Current.Resources["RealWhite"];
                        BackgroundColour = (Color)Application.Current.Resources["TORNEVANBlueLight"];
                        AlertImage = ImageSource.FromFile("Images/info.svg");
                        AlertButton.LabelColour = (Color)Application.Current.Resources["RealWhite"];
                        AlertButton.BorderColour = (Color)Application.Current.Resources["RealWhite"];
                        break;
                    case AlertSeverity.Critical:
                        SubTextColour = (Color)Application.Current.Resources["RealWhite"];
                        BackgroundColour = (Color)Application.Current.Resources["ErrorBackground"];
                        AlertImage = ImageSource.FromFile("Images/warning_red.svg");
                        AlertButton.LabelColour = (Color)Application.Current.Resources["RealWhite"];
                        AlertButton.BorderColour = (Color)Application.Current.Resources["RealWhite"];
                        break;
                    case AlertSeverity.Major:
                        SubTextColour = (Color)Application.Current.Resources["WarningText"];
                        BackgroundColour = (Color)Application.Current.Resources["WarningBackground"];
                        AlertImage = ImageSource.FromFile("Images/warning.svg");
                        AlertButton.LabelColour = (Color)Application.Current.Resources["WarningText"];
                        AlertButton.BorderColour = (Color)Application.Current.Resources["WarningText"];
                        break;
                }

                // A URL action or a blank action skips this block, so nextPage and hideLoading are
                // not set from this alert.
                if (!value.IsActionURL && !string.IsNullOrWhiteSpace(value.Action))
                {
                    nextPage = PushNotifications.GetPage(value.Action);
                    // The short-circuit means SharedFunctions is asked only when a page was found;
                    // a null page leaves hideLoading false.
                    hideLoading = nextPage != null && SharedFunctions.Instance.GetHideLoading(nextPage.PageType);
                }

                // True for any non-blank action, page or URL, including a page action that GetPage
                // could not resolve, so the button can show yet do nothing but log.
                HasAction = !string.IsNullOrWhiteSpace(value.Action);

                OnPropertyChanged(nameof(AlertDetails));
            }
        }

        public ImageSource AlertImage
        {
            get
            {
                return alertImage;
            }

            set
            {
                alertImage = value;
                OnPropertyChanged(nameof(AlertImage));
            }
        }

        public bool HasAction
        {
            get
            {
                return hasAction;
            }

            set
            {
                hasAction = value;
                OnPropertyChanged(nameof(HasAction));
            }
        }

        /// <summary>
        /// Tracking is logged before any navigation, and only when the alert carries a non-blank
        /// tracking event name.
        /// </summary>
        private async void OnClickAction()
        {
            // Here if the tracking event is not empty log the event
            if (!string.IsNullOrWhiteSpace(alertDetails.TrackingEvent))
            {
                tracking.TrackEvent(new EventData(alertDetails.TrackingEvent, "clicked"));
            }

            // A non-URL action whose page lookup returned null matches neither branch, so the
            // click ends after tracking.
            if (!AlertDetails.IsActionURL && nextPage != null)
            {
                await MyNav.Push(nextPage, false, false, false, hideLoading);
            }
            else if (AlertDetails.IsActionURL)
            {
                // The Uri constructor throws for a string that is not a valid absolute URI, so
                // Action must hold one whenever IsActionURL is set.
                await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri(AlertDetails.Action));
            }
        }
    }
}

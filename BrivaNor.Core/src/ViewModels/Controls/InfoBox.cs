/*
 * Holds bindable state for a message box whose look is chosen by a single InfoType assignment.
 * Setting InfoType reads a text colour, a border colour and a background colour from the
 * application resources and loads the matching icon. Each value goes through a property that
 * raises its own change notice. The optional checkbox is shown only while its text is non-blank.
 */
using Xamarin.Forms;

using RepeatsApp.Models.Controls;

namespace RepeatsApp.ViewModels.Controls
{
    public class InfoBox : CustomControlBase
    {
        private bool checkboxValue;
        private string checkboxText;
        private Color backgroundColour;
        private ImageSource infoIcon;

        public InfoBox() : base("info")
        {
        }

        /// <summary>
        /// This is derived from CheckboxText and has no field of its own, so the CheckboxText
        /// setter raises its notice as well.
        /// </summary>
        public bool CheckboxVisible => !string.IsNullOrWhiteSpace(this.CheckboxText);

        public bool CheckboxValue
        {
            get => this.checkboxValue;
            set
            {
                this.checkboxValue = value;
                this.OnPropertyChanged(nameof(this.CheckboxValue));
            }
        }

        public string CheckboxText
        {
            get => this.checkboxText;
            set
            {
                this.checkboxText = value;
                this.OnPropertyChanged(nameof(this.CheckboxText));
                this.OnPropertyChanged(nameof(this.CheckboxVisible));
            }
        }

        public Color BackgroundColour
        {
            get => this.backgroundColour;
            set
            {
                this.backgroundColour = value;
                this.OnPropertyChanged(nameof(this.BackgroundColour));
            }
        }

        /// <summary>
        /// The property is write-only and the chosen type is not stored. The colours it sets can be
        /// overwritten afterwards through their own setters.
        /// </summary>
        public InfoBoxTypes InfoType
        {
            set
            {
                // SubTextColour and BorderColour are inherited members. Each case needs its
                // resource keys present in the application resources as Color values for the casts
                // to succeed.
                switch (value)
                {
                    case InfoBoxTypes.Info:
                        this.SubTextColour = (Color)Application.Current.Resources["P2UBlue"];
                        this.BorderColour = (Color)Application.Current.Resources["P2UBlue"];
                        this.BackgroundColour = (Color)Application.Current.Resources["BlueWhite"];
                        // Each assignment creates a new ImageSource from the file path.
                        this.InfoIcon = ImageSource.FromFile("Images/alert_icon_info.svg");
                        break;
                    case InfoBoxTypes.Alert:
                        this.SubTextColour = (Color)Application.Current.Resources["Red"];
                        this.BorderColour = (Color)Application.Current.Resources["Red"];
                        this.BackgroundColour = (Color)Application.Current.Resources["RedWhite"];
                        this.InfoIcon = ImageSource.FromFile("Images/alert_icon_danger.svg");
                        break;
                    case InfoBoxTypes.Warning:
                        this.SubTextColour = (Color)Application.Current.Resources["Yellow"];
                        this.BorderColour = (Color)Application.Current.Resources["Yellow"];
                        this.BackgroundColour = (Color)Application.Current.Resources["YellowWhite"];
                        this.InfoIcon = ImageSource.FromFile("Images/alert_icon_warning.svg");
                        break;
                    case InfoBoxTypes.Success:
                        this.SubTextColour = (Color)Application.Current.Resources["InfoGreenText"];
                        this.BorderColour = (Color)Application.Current.Resources["InfoGreenText"];
                        this.BackgroundColour = (Color)Application.Current.Resources["GreenWhite"];
                        this.InfoIcon = ImageSource.FromFile("Images/alert_icon_success.svg");
                        break;
                }

                // The notice is raised for any value, including one that matches none of the cases
                // and so leaves the colours and icon unchanged.
                this.OnPropertyChanged(nameof(this.InfoType));
            }
        }

        public ImageSource InfoIcon
        {
            get => this.infoIcon;
            set
            {
                this.infoIcon = value;
                this.OnPropertyChanged(nameof(this.InfoIcon));
            }
        }
    }
}

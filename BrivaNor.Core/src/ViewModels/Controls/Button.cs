namespace RepeatsApp.ViewModels.Controls
{
    using System.Windows.Input;
    using RepeatsApp.LocalBusinessLogic;
    using RepeatsApp.Tracking;
    using Xamarin.Forms;

    /// <summary>
    /// The button view model
    /// </summary>
    public class Button : ViewModelBase
    {
        /// <summary>
        /// The tracking engine
        /// </summary>
        private Tracking tracking;

        /// <summary>
        /// The button identifier
        /// </summary>
        private string uid;

        /// <summary>
        /// The label on the button
        /// </summary>
        private string label;

        /// <summary>
        /// The button colour
        /// </summary>
        private Color labelColour = (Color)Application.Current.Resources["TORNEVANBlue"];

        /// <summary>
        /// The button background colour
        /// </summary>
        private Color backgroundColour = (Color)Application.Current.Resources["TORNEVANGrey"];

        /// <summary>
        /// The border colour
        /// </summary>
        private Color borderColour = Color.White;

        /// <summary>
        /// The button height
        /// </summary>
        private double height = 50;

        /// <summary>
        /// The button type
        /// </summary>
        private ButtonTypes buttonType;

        /// <summary>
        /// A value indicating slim version
        /// </summary>
        private bool isSlimVersion = true;

        /// <summary>
        /// A value indicating is button is disable
        /// </summary>
        private bool isDisabled;

       /// <summary>
       /// A value indicating whether is button is visible or not
       /// </summary>
        private bool isVisible;

        /// <summary>
        /// A value indicating the font size.
        /// </summary>
        private double fontSize = 20;

        /// <summary>
        /// Initializes a new instance of the <see cref="Button" /> class.
        /// </summary>
        /// <param name="label">The label.</param>
        /// <param name="buttonType">Type of the button.</param>
        public Button(string label, ButtonTypes buttonType)
        {
            // Field initialisers have already read Application.Current resources before this line
            // runs, so constructing a button needs a running application.
            this.Label = label;
            // ButtonType is set here while isDisabled is still false, so a new button always
            // starts with the active colours of its type. These replace the field-initialiser
            // colours.
            this.ButtonType = buttonType;
            // Command is built without a can-execute check, so the bound control never greys
            // itself out. The disabled state is enforced inside ClickCommandAction instead.
            this.ClickCommand = new Command(() => this.ClickCommandAction());
        }

        /// <summary>
        /// Occurs when when the button has been clicked.
        /// </summary>
        public event ClickEvent OnClick;

        /// <summary>
        /// Gets the click command.
        /// </summary>
        /// <value>
        /// The click command.
        /// </value>
        public ICommand ClickCommand { get; }

        /// <summary>
        /// Gets or sets the uid.
        /// </summary>
        /// <value>
        /// The uid.
        /// </value>
        public string Uid
        {
            get
            {
                // The prefix means this never returns null or empty, even before a uid is set. A
                // uid of "submit" gives "btnsubmit", and no uid gives "btn".
                return "btn" + this.uid;
            }

            set
            {
                this.uid = value;
                this.OnPropertyChanged("Uid");
            }
        }

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>
        /// The label.
        /// </value>
        public string Label
        {
            get
            {
                return this.label;
            }

            set
            {
                this.label = value;
                this.OnPropertyChanged("Label");
            }
        }

        /// <summary>
        /// Gets or sets the label colour.
        /// </summary>
        /// <value>
        /// The label colour.
        /// </value>
        public Color LabelColour
        {
            get
            {
                return this.labelColour;
            }

            set
            {
                this.labelColour = value;
                this.OnPropertyChanged("LabelColour");
            }
        }

        /// <summary>
        /// Gets or sets the background colour.
        /// </summary>
        /// <value>
        /// The background colour.
        /// </value>
        public Color BackgroundColour
        {
            get
            {
                return this.backgroundColour;
            }

            set
            {
                this.backgroundColour = value;
                this.OnPropertyChanged("BackgroundColour");
            }
        }

        /// <summary>
        /// Gets or sets the border colour.
        /// </summary>
        /// <value>
        /// The border colour.
        /// </value>
        public Color BorderColour
        {
            get
            {
                return this.borderColour;
            }

            set
            {
                this.borderColour = value;
                this.OnPropertyChanged("BorderColour");
            }
        }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        public double Height
        {
            get
            {
                return this.height;
            }

            set
            {
                // Setting Height directly does not change IsSlimVersion, so the two can disagree.
                this.height = value;
                this.OnPropertyChanged("Height");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is slim version.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is slim version; otherwise, <c>false</c>.
        /// </value>
        public bool IsSlimVersion
        {
            get
            {
                return this.isSlimVersion;
            }

            set
            {
                this.isSlimVersion = value;
                this.OnPropertyChanged("IsSlimVersion");
                // This overwrites any Height set earlier, so a custom height must be set after
                // IsSlimVersion. For example, IsSlimVersion = false followed by Height = 60 gives
                // 60, but the reverse order gives 70.
                this.Height = this.isSlimVersion ? 50 : 70;    
            }
        }

        /// <summary>
        /// Gets or sets the type of the button.
        /// </summary>
        /// <value>
        /// The type of the button.
        /// </value>
        public ButtonTypes ButtonType
        {
            get
            {
                return this.buttonType;
            }

            set
            {
                this.buttonType = value;
                this.OnPropertyChanged("ButtonType");
                // Changing the type re-applies colours for the current enabled state, so
                // ButtonType and IsDisabled can be set in either order.
                if (this.IsDisabled)
                {
                    this.SetDeactiveColour();
                }
                else
                {
                    this.SetActiveColour();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is disabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is disabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsDisabled
        {
            get
            {
                return this.isDisabled;
            }

            set
            {
                this.isDisabled = value;
                this.OnPropertyChanged("IsDisabled");
                // Colours are re-applied on every assignment, even when the value has not changed.
                // This also overwrites any colours set directly through the colour properties.
                if (this.IsDisabled)
                {
                    this.SetDeactiveColour();
                }
                else
                {
                    this.SetActiveColour();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is visible; otherwise, <c>false</c>.
        /// </value>
        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }

            set
            {
                // The backing field defaults to false, so a new button is hidden until this is set
                // to true.
                this.isVisible = value;
                this.OnPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Gets or sets the font size.
        /// </summary>
        /// <value>
        /// The font size.
        /// </value>
        public double FontSize
        {
            get
            {
                return this.fontSize;
            }

            set
            {
                this.fontSize = value;
                this.OnPropertyChanged("FontSize");
            }
        }

        /// <summary>
        /// Sets the tracking.
        /// </summary>
        /// <param name="tracking">The tracking.</param>
        /// <param name="uid">The uid.</param>
        public void SetTracking(Tracking tracking, string uid)
        {
            this.tracking = tracking;
            // This goes through the property so that bindings on Uid are notified. The stored
            // value is kept without the "btn" prefix.
            this.Uid = uid;
        }

        /// <summary>
        /// Track the specified action.
        /// </summary>
        /// <param name="actionType">Type of the action.</param>
        public void TrackAction(string actionType)
        {
            // Because Uid is always at least "btn", whether the event is sent depends on
            // SetTracking having supplied a tracking instance.
            if (this.tracking != null &&
                !string.IsNullOrWhiteSpace(this.Uid))
            {
                // The event carries only the prefixed Uid as its "id" parameter. The same tracking
                // call serves any action name passed in, not only clicks.
                this.tracking.TrackEvent(new EventData(
                    actionType,
                    null,
                    new EventParameter[] { new EventParameter("id", this.Uid, "nhs") }));
            }
        }

        /// <summary>
        /// The click command action.
        /// </summary>
        private void ClickCommandAction()
        {
            // A disabled button neither records an analytics event nor raises OnClick.
            if (this.IsDisabled)
            {
                return;
            }

            // Tracking runs before listeners, so the click is recorded even if a handler throws.
            this.TrackAction("clicked");
            // OnClick is null when there are no subscribers, hence the conditional invoke.
            this.OnClick?.Invoke();
        }

        /// <summary>
        /// Sets the active colour.
        /// </summary>
        private void SetActiveColour()
        {
            // Both colour methods read the field rather than taking a parameter, so callers must
            // store buttonType before calling them. A type with no case leaves all three colours
            // untouched.
            switch (this.buttonType)
            {
                case ButtonTypes.Green:
                    // Each resource lookup assumes Application.Current exists and holds the key as
                    // a Color. A missing key throws from the dictionary indexer, and a non-Color
                    // value throws on the cast.
                    this.BackgroundColour = (Color)Application.Current.Resources["Green"];
                    this.LabelColour = Color.White;
                    this.BorderColour = (Color)Application.Current.Resources["Green"];
                    break;
                case ButtonTypes.Blue:
                    this.BackgroundColour = (Color)Application.Current.Resources["TORNEVANBlue"];
                    this.LabelColour = Color.White;
                    this.BorderColour = (Color)Application.Current.Resources["TORNEVANBlue"];
                    break;
                case ButtonTypes.Grey:
                    this.BackgroundColour = (Color)Application.Current.Resources["Grey"];
                    this.LabelColour = Color.White;
                    this.BorderColour = (Color)Application.Current.Resources["Grey"];
                    break;
                case ButtonTypes.Red:
                    this.BackgroundColour = (Color)Application.Current.Resources["Red"];
                    this.LabelColour = Color.White;
                    this.BorderColour = (Color)Application.Current.Resources["Red"];
                    break;
                case ButtonTypes.BlueOnBlue:
                    this.BackgroundColour = (Color)Application.Current.Resources["TORNEVANBlue"];
                    this.LabelColour = Color.White;
                    this.BorderColour = Color.White;
                    break;
                // This is the only type whose label takes the type's base colour over a light
                // background. White uses the same pattern with the blue label.
                case ButtonTypes.GreenOnGreen:
                    this.BackgroundColour = (Color)Application.Current.Resources["GreenWhite"];
                    this.LabelColour = (Color)Application.Current.Resources["Green"];
                    this.BorderColour = (Color)Application.Current.Resources["Green"];
                    break;
                case ButtonTypes.White:
                    this.BackgroundColour = (Color)Application.Current.Resources["NotWhite"];
                    this.LabelColour = (Color)Application.Current.Resources["TORNEVANBlue"];
                    this.BorderColour = (Color)Application.Current.Resources["NotWhite"];
                    break;
                case ButtonTypes.Transparent:
                    this.BackgroundColour = Color.Transparent;
                    this.LabelColour = Color.White;
                    this.BorderColour = Color.White;
                    break;
                case ButtonTypes.GreenOnWhite:
                    this.BackgroundColour = Color.White;
                    this.LabelColour = (Color)Application.Current.Resources["Green"];
                    this.BorderColour = Color.White;
                    break;
            }
        }

        /// <summary>
        /// Sets the deactive colour.
        /// </summary>
        private void SetDeactiveColour()
        {
            // GreenOnGreen and White have no case here, so disabling them keeps whatever colours
            // were last applied. GreenOnWhite changes only its label colour and keeps its active
            // background and border.
            switch (this.buttonType)
            {
                case ButtonTypes.Green:
                    this.BackgroundColour = (Color)Application.Current.Resources["GreenLight"];
                    this.LabelColour = (Color)Application.Current.Resources["GreenWhite"];
                    this.BorderColour = (Color)Application.Current.Resources["GreenLight"];
                    break;
                case ButtonTypes.Blue:
                    this.BackgroundColour = (Color)Application.Current.Resources["BlueLight"];
                    this.LabelColour = (Color)Application.Current.Resources["BlueWhite"];
                    this.BorderColour = (Color)Application.Current.Resources["BlueLight"];
                    break;
                case ButtonTypes.Grey:
                    this.BackgroundColour = (Color)Application.Current.Resources["GreyLight"];
                    this.LabelColour = (Color)Application.Current.Resources["GreyWhite"];
                    this.BorderColour = Color.White;
                    break;
                case ButtonTypes.Red:
                    this.BackgroundColour = (Color)Application.Current.Resources["RedLight"];
                    this.LabelColour = (Color)Application.Current.Resources["RedWhite"];
                    this.BorderColour = Color.White;
                    break;
                case ButtonTypes.BlueOnBlue:
                    this.BackgroundColour = (Color)Application.Current.Resources["TORNEVANBlue"];
                    this.LabelColour = (Color)Application.Current.Resources["BlueDisabled"];
                    this.BorderColour = Color.White;
                    break;
                case ButtonTypes.Transparent:
                    this.BackgroundColour = (Color)Application.Current.Resources["GreyLight"];
                    this.LabelColour = Color.White;
                    this.BorderColour = Color.White;
                    break;
                case ButtonTypes.GreenOnWhite:
                    this.LabelColour = (Color)Application.Current.Resources["GreenGrey"];
                    break;
            }
        }

        /// <summary>
        /// Type of the button.
        /// </summary>
        public enum ButtonTypes
        {
            /// <summary>
            /// Green
            /// </summary>
            Green,

            /// <summary>
            /// Blue
            /// </summary>
            Blue,

            /// <summary>
            /// Grey
            /// </summary>
            Grey,

            /// <summary>
            /// Red
            /// </summary>
            Red,

            /// <summary>
            /// Blue on blue button
            /// </summary>
            BlueOnBlue,

            /// <summary>
            /// Green on Green button
            /// </summary>
            GreenOnGreen,

            /// <summary>
            /// White 
            /// </summary>
            White,

            /// <summary>
            /// Transparent with white outline
            /// </summary>
            Transparent,

            /// <summary>
            /// Green on white button
            /// </summary>
            GreenOnWhite
        }

        /// <summary>
        /// Click event declaration.
        /// </summary>
        public delegate void ClickEvent();
    }
}

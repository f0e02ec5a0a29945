/*
 * Backs a two-option toggle control whose left and right halves each show text, an optional image
 * and a value taken from a BinaryChoiceOption. Taps arrive through LeftCommand and RightCommand,
 * which call the private selection actions; these work out the next SelectionOption and assign it
 * to Selection. The Selection setter restyles both halves, sets SelectedValue, records a tracking
 * event and raises OnSelectionChange, so every change of choice made through these commands passes
 * through it. Tracking stays inactive until SetTracking supplies a Tracking instance and an id.
 */
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Controls
{
    public class BinaryChoice : ViewModelBase
    {
        /// <summary>
        /// The constructor overwrites this with its allowNull argument, which defaults to false.
        /// When it is false, tapping the side that is already chosen does not clear the choice.
        /// </summary>
        public bool AllowNull { get; set; } = true;

        private Tracking.Tracking tracking;
        /// <summary>
        /// Copies each option's images, text and value into the left and right properties, and
        /// shows an image only when the option has a BaseImage. Selection is set after the images
        /// are stored, so its setter can give both halves the unselected look. At that point
        /// tracking is still null and no caller can have subscribed to OnSelectionChange yet, so
        /// nothing is tracked or raised.
        /// </summary>
        public BinaryChoice(Models.Controls.BinaryChoiceOption leftOption, Models.Controls.BinaryChoiceOption rightOption, bool allowNull = false) : base()
        {
            LeftImageBase = leftOption.BaseImage;
            LeftImageAlt = leftOption.AltImage;
            LeftText = leftOption.Text;
            LeftValue = leftOption.Value;
            LeftImageVisible = leftOption.BaseImage != null;

            RightImageBase = rightOption.BaseImage;
            RightImageAlt = rightOption.AltImage;
            RightText = rightOption.Text;
            RightValue = rightOption.Value;
            RightImageVisible = rightOption.BaseImage != null;

            LeftCommand = new Command(() =>
            {
                LeftSelectionAction();
            });

            RightCommand = new Command(() =>
            {
                RightSelectionAction();
            });

            Selection = SelectionOption.None;
            AllowNull = allowNull;
        }

        /// <summary>
        /// Handlers receive the chosen option's Value, or null when neither side is selected.
        /// </summary>
        public delegate void ChangeEvent(object selectedValue);
        public event ChangeEvent OnSelectionChange;

        public ICommand LeftCommand { get; }

        private string uid;
        public string Uid
        {
            // The stored id is always returned with a prefix, so SetTracking(t, "42") makes Uid
            // "bnry42".
            get => $"bnry{uid}";
            set
            {
                uid = value;
                OnPropertyChanged(nameof(Uid));
            }
        }

        private Color leftBackgroundColour;
        public Color LeftBackgroundColour
        {
            get => leftBackgroundColour;
            set
            {
                leftBackgroundColour = value;
                OnPropertyChanged(nameof(LeftBackgroundColour));
            }
        }

        private ImageSource leftImage;
        public ImageSource LeftImage
        {
            get => leftImage;
            set
            {
                leftImage = value;
                OnPropertyChanged(nameof(LeftImage));
            }
        }

        private string leftText;
        public string LeftText
        {
            get => leftText;
            set
            {
                leftText = value;
                OnPropertyChanged(nameof(LeftText));
            }
        }

        private Color leftTextColour;
        public Color LeftTextColour
        {
            get => leftTextColour;
            set
            {
                leftTextColour = value;
                OnPropertyChanged(nameof(LeftTextColour));
            }
        }

        private bool leftImageVisible;
        public bool LeftImageVisible
        {
            get => leftImageVisible;
            set
            {
                leftImageVisible = value;
                OnPropertyChanged(nameof(LeftImageVisible));
            }
        }

        private bool leftSpacerVisible;
        public bool LeftSpacerVisible
        {
            get => leftSpacerVisible;
            set
            {
                leftSpacerVisible = value;
                OnPropertyChanged(nameof(LeftSpacerVisible));
            }
        }

        public ICommand RightCommand { get; }

        private Color rightBackgroundColour;
        public Color RightBackgroundColour
        {
            get => rightBackgroundColour;
            set
            {
                rightBackgroundColour = value;
                OnPropertyChanged(nameof(RightBackgroundColour));
            }
        }

        private ImageSource rightImage;
        public ImageSource RightImage
        {
            get => rightImage;
            set
            {
                rightImage = value;
                OnPropertyChanged(nameof(RightImage));
            }
        }

        private string rightText;
        public string RightText
        {
            get => rightText;
            set
            {
                rightText = value;
                OnPropertyChanged(nameof(RightText));
            }
        }

        private Color rightTextColour;
        public Color RightTextColour
        {
            get => rightTextColour;
            set
            {
                rightTextColour = value;
                OnPropertyChanged(nameof(RightTextColour));
            }
        }

        private bool rightImageVisible;
        public bool RightImageVisible
        {
            get => rightImageVisible;
            set
            {
                rightImageVisible = value;
                OnPropertyChanged(nameof(RightImageVisible));
            }
        }

        private bool rightSpacerVisible;
        public bool RightSpacerVisible
        {
            get => rightSpacerVisible;
            set
            {
                rightSpacerVisible = value;
                OnPropertyChanged(nameof(RightSpacerVisible));
            }
        }

        public enum SelectionOption
        {
            None,
            Left,
            Right
        }

        private SelectionOption selection;
        public SelectionOption Selection
        {
            get => selection;
            set
            {
                // Every assignment, even of the current value, first resets both halves to the
                // unselected look (base image, TORNEVANBlue text, white background) and clears
                // SelectedValue. The switch then swaps in the Alt image and inverts the colours
                // for the chosen side only. None matches no case, so both halves stay plain and
                // SelectedValue stays null. A TORNEVANBlue Color must be present in
                // Application.Current.Resources for the casts to succeed.
                selection = value;
                LeftImage = LeftImageBase;
                LeftTextColour = (Color)Application.Current.Resources["TORNEVANBlue"];
                LeftBackgroundColour = Color.White;

                RightImage = RightImageBase;
                RightTextColour = (Color)Application.Current.Resources["TORNEVANBlue"];
                RightBackgroundColour = Color.White;

                SelectedValue = null;
                switch (selection)
                {
                    case SelectionOption.Left:
                        LeftImage = LeftImageAlt;
                        LeftTextColour = Color.White;
                        LeftBackgroundColour = (Color)Application.Current.Resources["TORNEVANBlue"];
                        SelectedValue = LeftValue;
                        break;

                    case SelectionOption.Right:
                        RightImage = RightImageAlt;
                        RightTextColour = Color.White;
                        RightBackgroundColour = (Color)Application.Current.Resources["TORNEVANBlue"];
                        SelectedValue = RightValue;
                        break;
                }

                // Tracking and the change event run after SelectedValue is final, so both report
                // the new choice.
                TrackAction("selected");

                OnSelectionChange?.Invoke(SelectedValue);
            }
        }

        public ImageSource LeftImageBase { get; }
        public ImageSource LeftImageAlt { get; }
        public ImageSource RightImageBase { get; }
        public ImageSource RightImageAlt { get; }
        /// <summary>
        /// Written by the Selection setter, which leaves it holding LeftValue, RightValue or null.
        /// </summary>
        public object SelectedValue { get; set; }

        private object LeftValue { get; }
        private object RightValue { get; }

        public void SetTracking(Tracking.Tracking tracking, string uid)
        {
            this.tracking = tracking;
            Uid = uid;
        }

        /// <summary>
        /// Sends nothing until SetTracking has supplied a tracker. The event carries Uid as its id
        /// and the selected value's text, or an empty string when nothing is selected.
        /// </summary>
        public void TrackAction(string actionType)
        {
            if (tracking != null && !String.IsNullOrWhiteSpace(Uid))
            {
                tracking.TrackEvent(new EventData(actionType,
                null,
                new EventParameter("id", Uid, "nhs"),
                new EventParameter("selection", SelectedValue?.ToString() ?? string.Empty, "nhs")));
            }
        }

        /// <summary>
        /// Toggles the left side: from None or Right it selects Left, and from Left it returns to
        /// None. When AllowNull is false, a second tap on Left is ignored and no event is raised.
        /// </summary>
        private void LeftSelectionAction()
        {
            if (!AllowNull && Selection == SelectionOption.Left)
                return;

            Selection = Selection == SelectionOption.Left ? SelectionOption.None : SelectionOption.Left;
        }

        /// <summary>
        /// Mirrors LeftSelectionAction for the right side. For example, with Left chosen, a right
        /// tap moves straight to Right without passing through None.
        /// </summary>
        private void RightSelectionAction()
        {
            if (!AllowNull && Selection == SelectionOption.Right)
                return;

            Selection = Selection == SelectionOption.Right ? SelectionOption.None : SelectionOption.Right;
        }
    }
}

/*
 * Holds the bindable state of one input control, and every setter raises PropertyChanged so the
 * bound view follows. The view subscribes to the three ControlEvent events: typing fires
 * OnTextChanged, and the return key or auto-return fires OnReturnCommand. IsValid walks
 * ValidationRules, then sets ValidationMessage and ValidationStatus, which sets the colours. It
 * then sends a tracking event. Tracking stays silent until SetTracking supplies a Tracking
 * instance, because TrackEvent calls it through a null check.
 */
using System.Collections.Generic;
using System.Windows.Input;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;
using Xamarin.Forms;

namespace RepeatsApp.Models.Controls
{
    /// <summary>
    /// Base of the input controls' view models: text, label, validation against ValidationRules,
    /// return/focus events and tracking under a prefixed id (e.g. "txt" + "Email").
    /// </summary>
    public class CustomControlBase : PropertyChangeHandler
    {
        private readonly string prefix;
        private Tracking.Tracking tracking;
        private string uid;
        private string label;
        private string text;
        private bool isVisible = true;
        private bool isLabelVisible = true;
        private string validationMessage;
        private ValidationState validationStatus;
        private Color borderColour;
        private Color subTextColour;
        private double lineWeight = 1;

        public CustomControlBase(string prefix)
        {
            this.prefix = prefix;
            ReturnCommand = new Command(ReturnCommandAction);
            // Colours are set right away from Application.Current.Resources, so the application
            // and its colour keys must exist before any control is built.
            ValidationStatus = ValidationState.Default;
        }

        public delegate void ControlEvent();

        public event ControlEvent OnReturnCommand;

        public event ControlEvent OnSetFocus;

        public event ControlEvent OnTextChanged;

        public ICommand ReturnCommand { get; }

        public List<IValidation> ValidationRules { get; set; }

        /// <summary>
        /// When the text reaches this length the return action runs by itself; 0 turns it off.
        /// </summary>
        public int AutoReturnLength { get; set; }

        public bool BorderVisible { get; set; } = true;

        public string Uid
        {
            // The prefix is added on every read. With prefix "txt" and uid "Email" this returns
            // "txtEmail". Before Uid is set, it returns just "txt".
            get => prefix + uid;
            set
            {
                uid = value;
                OnPropertyChanged(nameof(Uid));
            }
        }

        public string Label
        {
            get => label;
            set
            {
                label = value;
                OnPropertyChanged(nameof(Label));
            }
        }

        public string Text
        {
            get => text;
            set
            {
                // Without this check, a binding that writes back the same text would raise the
                // events again and could run auto-return a second time.
                if (text == value)
                    return;

                text = value;
                OnPropertyChanged(nameof(Text));
                // IsLabelVisible is derived from Text, so the view has to be told it changed too.
                OnPropertyChanged(nameof(IsLabelVisible));
                OnTextChanged?.Invoke();

                // This fires only on an exact length match. With AutoReturnLength 6, typing the
                // sixth character runs the return action. Pasting seven characters at once does
                // not. A null text compares as false.
                if (AutoReturnLength > 0 && text?.Length == AutoReturnLength)
                    ReturnCommandAction();
            }
        }

        public bool IsVisible
        {
            get => isVisible;
            set
            {
                isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        /// <summary>
        /// The small label above the field shows once there is text (the placeholder shows the
        /// label before that), unless it is turned off.
        /// </summary>
        public bool IsLabelVisible
        {
            // Both conditions must hold, so setting the flag to true while the text is empty still
            // hides the label.
            get => isLabelVisible && !string.IsNullOrEmpty(Text);
            set
            {
                isLabelVisible = value;
                OnPropertyChanged(nameof(IsLabelVisible));
            }
        }

        public string ValidationMessage
        {
            get => validationMessage;
            set
            {
                validationMessage = value;
                OnPropertyChanged(nameof(ValidationMessage));
                OnPropertyChanged(nameof(IsValidationMessageVisible));
            }
        }

        public bool IsValidationMessageVisible => !string.IsNullOrWhiteSpace(ValidationMessage);

        /// <summary>
        /// Setting the state colours the underline and the texts below it.
        /// </summary>
        public ValidationState ValidationStatus
        {
            get => validationStatus;
            set
            {
                validationStatus = value;
                // Valid, Default and any other state fall to the default branch. Each key must be
                // present in the resources and hold a Color, or the lookup or cast throws.
                switch (value)
                {
                    case ValidationState.Invalid:
                        BorderColour = (Color)Application.Current.Resources["Red"];
                        SubTextColour = (Color)Application.Current.Resources["Red"];
                        break;
                    case ValidationState.Info:
                        BorderColour = (Color)Application.Current.Resources["GreyLight"];
                        SubTextColour = (Color)Application.Current.Resources["TORNEVANBlue"];
                        break;
                    default:
                        BorderColour = (Color)Application.Current.Resources["GreyLight"];
                        SubTextColour = (Color)Application.Current.Resources["Grey"];
                        break;
                }

                OnPropertyChanged(nameof(ValidationStatus));
            }
        }

        public Color BorderColour
        {
            get => borderColour;
            set
            {
                borderColour = value;
                OnPropertyChanged(nameof(BorderColour));
            }
        }

        public Color SubTextColour
        {
            get => subTextColour;
            set
            {
                subTextColour = value;
                OnPropertyChanged(nameof(SubTextColour));
            }
        }

        public double LineWeight
        {
            get => lineWeight;
            set
            {
                lineWeight = value;
                OnPropertyChanged(nameof(LineWeight));
            }
        }

        /// <summary>
        /// Runs the rules in order and shows the first failure. A hidden control, or one without
        /// rules, is valid.
        /// </summary>
        public bool IsValid()
        {
            if (IsVisible && ValidationRules != null)
            {
                foreach (var rule in ValidationRules)
                {
                    // Item1 says whether the rule passed, Item2 is the state to show and Item3 is
                    // the message. The label is passed along with the text.
                    var result = rule.Validate(Text, Label);
                    if (!result.Item1)
                    {
                        // The loop stops at the first failing rule, so later rules don't run and
                        // only one message shows.
                        ValidationMessage = result.Item3;
                        ValidationStatus = result.Item2;
                        TrackValidation(false);
                        return false;
                    }
                }
            }

            // An empty message hides the message through IsValidationMessageVisible. Valid takes
            // the default colours.
            ValidationMessage = string.Empty;
            ValidationStatus = ValidationState.Valid;
            TrackValidation(true);
            return true;
        }

        public void SetFocus()
        {
            OnSetFocus?.Invoke();
        }

        public void ReturnCommandAction()
        {
            OnReturnCommand?.Invoke();
        }

        public void SetTracking(Tracking.Tracking tracking, string uid)
        {
            // A null tracking is allowed; events are then dropped.
            this.tracking = tracking;
            Uid = uid;
        }

        public void TrackAction(string actionType)
        {
            // Tracking.TrackEvent joins the scope and the name, so this parameter is sent as
            // "nhs_id".
            TrackEvent(new EventData(actionType, null, new EventParameter("id", Uid, "nhs")));
        }

        public void TrackEvent(EventData eventData)
        {
            tracking?.TrackEvent(eventData);
        }

        private void TrackValidation(bool valid)
        {
            // The validity is sent as "True" or "False". It reads ValidationMessage after IsValid
            // has set it, so a failure sends the failing rule's message and a pass sends an empty
            // string.
            TrackEvent(new EventData(Tracking.Abstractions.IsValid, null,
                new EventParameter("id", Uid, "nhs"),
                new EventParameter(Tracking.Abstractions.Validation, valid.ToString(), "nhs"),
                new EventParameter(Tracking.Abstractions.ValidationMessage, ValidationMessage, "nhs")));
        }
    }
}

/*
 * Turns an order's numeric stage and issue flag into per-stage flags for a three-step progress
 * bar, plus one status message. The constructor sets every flag in a fixed order. The AtStage
 * setters and the FinishedStage3 setter overwrite StatusText when given true, so the last of them
 * set true in that order decides the message. The error flags and the other finished flags leave
 * the text alone.
 */
namespace RepeatsApp.ViewModels.Controls
{
    public class OrderStatusBar : RepeatsApp.LocalBusinessLogic.ViewModelBase
    {
        public OrderStatusBar(int stage, bool hasIssue, bool contractorOrder = false)
        {
            // Must be assigned before the flags below, because the FinishedStage3 setter reads it
            // to choose its message.
            OstomedOrder = contractorOrder;

            // This default stays when no later setter fires with true: a stage below 1, or a stage
            // from 1 to 3 with hasIssue set. Example: stage 2 with an issue sets only
            // ErrorAtStage2 and FinishedStage1, so the text stays at this default.
            StatusText = "Order placed";
            AtStage1 = stage == 1 && !hasIssue;
            ErrorAtStage1 = stage == 1 && hasIssue;
            FinishedStage1 = stage > 1;
            AtStage2 = stage == 2 && !hasIssue;
            ErrorAtStage2 = stage == 2 && hasIssue;
            FinishedStage2 = stage > 2;
            AtStage3 = stage == 3 && !hasIssue;
            ErrorAtStage3 = stage == 3 && hasIssue;
            // A stage of 4 or more marks all three stages finished and, through the FinishedStage3
            // setter, ends on the final message. Example: stage 2 without an issue sets
            // FinishedStage1 and AtStage2, so the text ends on the prescription message.
            FinishedStage3 = stage > 3;
        }

        private string statusText;

        private bool atStage1;
        private bool atStage2;
        private bool atStage3;
        private bool errorAtStage1;
        private bool errorAtStage2;
        private bool errorAtStage3;
        private bool finishedStage1;
        private bool finishedStage2;
        private bool finishedStage3;

        public string StatusText
        {
            get => statusText;
            set
            {
                statusText = value;
                OnPropertyChanged(nameof(StatusText));
            }
        }
        public bool AtStage1
        {
            get => atStage1;
            // Setting false does not restore the earlier StatusText; the text only changes on
            // true.
            set
            {
                atStage1 = value;
                if (value)
                {
                    StatusText = "Order placed, with your GP for approval";
                }
                OnPropertyChanged(nameof(AtStage1));
            }
        }
        public bool AtStage2
        {
            get => atStage2;
            set
            {
                atStage2 = value;
                if (value)
                {
                    StatusText = "Prescription received";
                }
                OnPropertyChanged(nameof(AtStage2));
            }
        }
        public bool AtStage3
        {
            get => atStage3;
            set
            {
                atStage3 = value;
                if (value)
                {
                    StatusText = "Packing your order";
                }
                OnPropertyChanged(nameof(AtStage3));
            }
        }

        public bool ErrorAtStage1
        {
            get => errorAtStage1;
            set
            {
                errorAtStage1 = value;
                OnPropertyChanged(nameof(ErrorAtStage1));
            }
        }
        public bool ErrorAtStage2
        {
            get => errorAtStage2;
            set
            {
                errorAtStage2 = value;
                OnPropertyChanged(nameof(ErrorAtStage2));
            }
        }
        public bool ErrorAtStage3
        {
            get => errorAtStage3;
            set
            {
                errorAtStage3 = value;
                OnPropertyChanged(nameof(ErrorAtStage3));
            }
        }

        public bool FinishedStage1
        {
            get => finishedStage1;
            set
            {
                finishedStage1 = value;
                OnPropertyChanged(nameof(FinishedStage1));
            }
        }
        public bool FinishedStage2
        {
            get => finishedStage2;
            set
            {
                finishedStage2 = value;
                OnPropertyChanged(nameof(FinishedStage2));
            }
        }
        public bool FinishedStage3
        {
            get => finishedStage3;
            set
            {
                finishedStage3 = value;
                if (value)
                {
                    // The contractorOrder constructor argument chooses between the two final
                    // messages.
                    StatusText = OstomedOrder ? "Passed to Ostomed" : "Out for delivery";
                }
                OnPropertyChanged(nameof(FinishedStage3));
            }
        }

        private bool OstomedOrder { get; }
    }
}

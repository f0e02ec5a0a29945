/*
 * Text input model holding a label, password masking, a keyboard type and an optional icon; it
 * passes "txt" to its base.
 */
using RepeatsApp.Models.Controls;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Controls
{
    public class TextBox : CustomControlBase
    {
        private bool hasPasswordMask;
        private Keyboard keyboardType;
        private ImageSource textIcon;

        public TextBox(string label = "") : base("txt")
        {
            Label = label;
        }

        public bool HasPasswordMask
        {
            get => hasPasswordMask;
            set
            {
                hasPasswordMask = value;
                OnPropertyChanged(nameof(HasPasswordMask));
            }
        }

        public Keyboard KeyboardType
        {
            get => keyboardType;
            set
            {
                keyboardType = value;
                OnPropertyChanged(nameof(KeyboardType));
            }
        }

        public ImageSource TextIcon
        {
            get => textIcon;
            set
            {
                textIcon = value;
                OnPropertyChanged(nameof(TextIcon));
                // HasImage is derived from TextIcon and has no setter, so its change notice is
                // raised here so that bindings refresh.
                OnPropertyChanged(nameof(HasImage));
            }
        }

        /// <summary>
        /// True only while an icon is set, so clearing TextIcon to null hides the image.
        /// </summary>
        public bool HasImage => TextIcon != null;
    }
}

using Xamarin.Forms;

namespace RepeatsApp.Models.Controls
{
    /// <summary>
    /// One side of a BinaryChoice: a null BaseImage hides the image.
    /// </summary>
    public class BinaryChoiceOption
    {
        public string Text { get; set; }

        public object Value { get; set; }

        public ImageSource BaseImage { get; set; }

        public ImageSource AltImage { get; set; }
    }
}

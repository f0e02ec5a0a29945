using Xamarin.Forms;

namespace RepeatsApp.Models
{
    /// <summary>
    /// A page bound to its view model: setting MyViewModel sets the BindingContext, and disposing
    /// the page disposes the view model.
    /// </summary>
    public class DisposablePage : ContentPage, IDisposablePage
    {
        private DisposableViewModel myViewModel;

        public DisposableViewModel MyViewModel
        {
            get => myViewModel;
            set
            {
                myViewModel = value;
                BindingContext = value;
            }
        }

        public void Dispose()
        {
            myViewModel?.Dispose();
        }
    }
}

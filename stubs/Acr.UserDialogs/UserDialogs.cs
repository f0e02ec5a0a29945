// Stand-in for Acr.UserDialogs (UserDialogs.Instance): the loading spinner goes out as Forms' busy
// message (MessagingCenter Page.BusySetSignalName "Xamarin.BusySet", bool) and alerts/confirms as
// Forms' alert message (Page.AlertSignalName "Xamarin.SendAlert", AlertArguments, whose Result the
// host completes), both sent from the top page on the main thread, as Page.IsBusy/DisplayAlert do.
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Acr.UserDialogs
{
    public class UserDialogs
    {
        public static UserDialogs Instance { get; } = new UserDialogs();

        readonly object gate = new object();
        bool loadingWanted, loadingShown;
        Page placeholder;

        // One spinner, not counted: repeated shows and unmatched hides are fine, from any thread.
        public void ShowLoading(string title = null) => SetLoading(true);

        public void HideLoading() => SetLoading(false);

        public void Alert(string message, string title = null, string okText = null) =>
            Send(new AlertArguments(title, message, null, okText ?? "OK"));

        public Task AlertAsync(string message, string title = null, string okText = null) =>
            Send(new AlertArguments(title, message, null, okText ?? "OK"));

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null) =>
            Send(new AlertArguments(title, message, okText ?? "OK", cancelText ?? "Cancel"));

        void SetLoading(bool show)
        {
            lock (gate) loadingWanted = show;
            Device.BeginInvokeOnMainThread(() =>
            {
                bool show_;
                lock (gate)
                {
                    if (loadingWanted == loadingShown) return;
                    loadingShown = show_ = loadingWanted;
                }
                MessagingCenter.Send(TopPage(), Page.BusySetSignalName, show_);
            });
        }

        Task<bool> Send(AlertArguments args)
        {
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(TopPage(), Page.AlertSignalName, args));
            return args.Result.Task;
        }

        // The page on top: last modal, else the MainPage followed through Flyout detail and navigation.
        Page TopPage()
        {
            Page page = Application.Current?.MainPage;
            if (page == null) return placeholder ??= new ContentPage();
            if (page.Navigation.ModalStack.Count > 0) page = page.Navigation.ModalStack.Last();
            while (true)
            {
                if (page is FlyoutPage flyout && flyout.Detail != null) page = flyout.Detail;
                else if (page is NavigationPage nav && nav.CurrentPage != null) page = nav.CurrentPage;
                else return page;
            }
        }
    }
}

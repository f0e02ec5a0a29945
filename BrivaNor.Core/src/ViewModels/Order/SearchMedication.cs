/*
 * Lets the user find a medication by typing a name or by scanning a barcode, and lists the matches
 * grouped by description. Typed text starts a debounced lookup once at least three characters are
 * present, while a scan starts a barcode lookup directly. Both paths call the service client's
 * asynchronous lookup. Its completion event is handled once and then moved to the main thread,
 * where results are grouped and the visibility flags are set. During a typed search the
 * text-changed handler is detached, and it is reattached when the lookup completes or when the
 * settled text is shorter than three characters.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.Globals;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService.Models.Data;
using ZXing;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;
using Xamarin.Forms;
using Acr.UserDialogs;
using System.Collections.ObjectModel;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Order
{
    public class SearchMedication : LocalBusinessLogic.ViewModelBase
    {
        /// <summary>
        /// The client comes from a shared singleton, so the completion event is subscribed just
        /// before each call and removed inside the handler, which keeps each lookup handled once.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;
        /// <summary>
        /// Created in the constructor and handed to the header, the controls and every list item,
        /// so all of this screen's events share one tracking view.
        /// </summary>
        private readonly Tracking.Tracking tracking;
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public TextBox SearchBox { get; set; } = new TextBox("Search for your medication by name") { Text = string.Empty, BorderVisible = false };
        public Button BarcodeButton { get; set; } = new Button("Scan medication barcode", Button.ButtonTypes.Green) { IsVisible = true };
        public ObservableCollection<MedicationListItem> SearchResults { get; set; }

        public MedicationListItem SelectedItem
        {
            get
            {
                return null;
            }

            set
            {
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        private bool isListVisible;
        public bool IsListVisible
        {
            get
            {
                return isListVisible;
            }

            set
            {
                isListVisible = value;
                OnPropertyChanged(nameof(IsListVisible));
            }
        }

        /// <summary>
        /// Starts true so the scan button shows before any search has run.
        /// </summary>
        private bool isBarcodeVisible = true;
        public bool IsBarcodeVisible
        {
            get
            {
                return isBarcodeVisible;
            }

            set
            {
                isBarcodeVisible = value;
                OnPropertyChanged(nameof(IsBarcodeVisible));
            }
        }

        private bool isNoResultsVisible;
        public bool IsNoResultsVisible
        {
            get
            {
                return isNoResultsVisible;
            }

            set
            {
                isNoResultsVisible = value;
                OnPropertyChanged(nameof(IsNoResultsVisible));
            }
        }

        public SearchMedication()
        {
            // Built first because the header, the search box and the barcode button all take this
            // instance in the following lines.
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Find Your Medication";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.TitleText = "Find your medication";
            ScreenHeader.MyNav.NavTracking = tracking;
            // Every text change runs SearchBoxEnterAction; the debounce in SearchMeds detaches
            // this subscription while it waits.
            SearchBox.OnTextChanged += SearchBoxEnterAction;
            SearchBox.SetTracking(tracking, nameof(SearchBox));
            BarcodeButton.OnClick += BarcodeButton_OnClick;
            BarcodeButton.SetTracking(tracking, nameof(BarcodeButton));
            tracking.TrackView("/checkout/search-medication");
        }

        /// <summary>
        /// Text of three or more characters starts a search, and exactly two characters resets the
        /// view to the barcode-only state. Zero or one character does nothing. For example,
        /// deleting from "abc" to "ab" resets the view, and deleting further to "a" leaves it as it
        /// is.
        /// </summary>
        private void SearchBoxEnterAction()
        {
            if (SearchBox.Text.Length >= 3)
            {
                SearchMeds(SearchBox.Text);
            }
            else if (SearchBox.Text.Length == 2)
            {
                IsBarcodeVisible = true;
                IsListVisible = false;
                IsNoResultsVisible = false;
            }
        }
        
        /// <summary>
        /// Debounces typing: it polls every 500 ms and stops once the text has not changed across
        /// one interval. For example, a search starts with "par"; 500 ms later the box holds
        /// "parac", so searchText becomes "parac"; after another 500 ms it is still "parac", the
        /// loop breaks, and the lookup runs for "parac".
        /// </summary>
        private void SearchMeds(string searchText)
        {
            // If the action is refused, nothing is detached and no polling starts.
            if (!PerformAction("SearchMeds"))
            {
                return;
            }

            // Detached so further keystrokes cannot start parallel polling loops; the loop reads
            // the latest text itself.
            SearchBox.OnTextChanged -= SearchBoxEnterAction;

            // Runs on the thread pool so the waits do not block the UI; the service call that
            // follows also starts from this background thread.
            Task.Run(async () =>
            {
                try
                {
                    while (true)
                    {
                        await Task.Delay(500);
                        if (SearchBox.Text == searchText)
                        {
                            break;
                        }
                        
                        searchText = SearchBox.Text;
                    }
                }
                catch
                {
                    SearchBox.OnTextChanged += SearchBoxEnterAction;
                }

                // searchText now holds the settled text, which may have shrunk below three
                // characters while polling. In that case the action ends and the handler is
                // reattached without any service call.
                if (searchText.Length >= 3)
                {
                    SearchMeds(searchText, false);
                }
                else
                {
                    FinishAction("SearchMeds");
                    SearchBox.OnTextChanged += SearchBoxEnterAction;
                }
            });
        }

        /// <summary>
        /// Shared by the typed and scanned paths; isBarcode tells the service whether searchText is
        /// a name or a scanned code. The loading dialog shown here is hidden in
        /// ProcessLookupMedicationComplete.
        /// </summary>
        private void SearchMeds(string searchText, bool isBarcode)
        {
            try
            {
                UserDialogs.Instance.ShowLoading();
                // Subscribed before the call starts, so a fast completion cannot be missed.
                serviceClient.LookupMedicationCompleted += ServiceClient_LookupMedicationCompleted;
                serviceClient.LookupMedicationAsync(SharedData.Instance.GetSecurity(), searchText, isBarcode);
            }
            catch (Exception ex)
            {
                TriggerError("Error searching for medications", ex, nameof(SearchMeds));
            }
        }

        private void ServiceClient_LookupMedicationCompleted(object sender, LookupMedicationCompletedEventArgs e)
        {
            // Unsubscribing first means the next search's subscription does not cause this handler
            // to run twice. The rest runs on the main thread because it changes bound properties
            // and navigates.
            serviceClient.LookupMedicationCompleted -= ServiceClient_LookupMedicationCompleted;
            Device.BeginInvokeOnMainThread(() => { ProcessLookupMedicationComplete(e); });
        }

        private void ProcessLookupMedicationComplete(LookupMedicationCompletedEventArgs e)
        {
            // Reattached before the outcome is checked, so typing starts searches again after
            // errors as well as after success.
            SearchBox.OnTextChanged += SearchBoxEnterAction;
            if (e.Error != null)
            {
                TriggerError("Medication Lookup Service Error", e.Error, nameof(SearchMeds));
            }
            else if (e.Result == null)
            {
                TriggerError("Medication Lookup Service Error", "No results returned", "-1",
                    nameof(SearchMeds));
            }
            else if (e.Result.MessageCode == (int)ErrorCodes.SessionAuthExpired || e.Result.MessageCode == (int)ErrorCodes.SessionAuthDeactivated)
            {
                TriggerError("Medication Lookup Service Error", "Session expired, please try again.",
                    e.Result.MessageCode.ToString(), nameof(SearchMeds));
            }
            else if (!e.Result.Success)
            {
                TriggerError("Medication Lookup Service Error", e.Result, nameof(SearchMeds));
            }
            else
            {
                SearchResults = new ObservableCollection<MedicationListItem>();
                // Groups by Description. For example, results "A 10mg", "A 20mg" and "B 5mg" that
                // share descriptions A, A and B give two rows: "A" with two group items and "B"
                // with one.
                var medsGroups = e.Result.Result.Select(o => o.Description).Distinct();

                foreach (var medsGroup in medsGroups)
                {
                    var newListItem = new MedicationListItem(tracking) { MedicationTitleText = medsGroup, MedicationSubText = "Press to view all available medications of this type."  };
                    newListItem.OnClick += MedicationItem_OnClick;
                    var medsToAdd = e.Result.Result.Where(b => b.Description == medsGroup).ToList();
                    foreach (var medToAdd in medsToAdd)
                    {
                        newListItem.GroupItems.Add(RemoteMedToLocal(medToAdd));
                    }

                    SearchResults.Add(newListItem);
                    OnPropertyChanged(nameof(SearchResults));
                }

                IsListVisible = SearchResults.Count > 0;
                // The scan button returns only when nothing matched and the box is blank, such as
                // after a scan that found nothing.
                IsBarcodeVisible = SearchResults.Count == 0 && string.IsNullOrWhiteSpace(SearchBox.Text);
                IsNoResultsVisible = SearchResults.Count == 0;

                // A single group opens straight away, even if it holds several items, and the list
                // is then replaced with an empty one.
                if (SearchResults.Count == 1)
                {
                    MedicationItem_OnClick(SearchResults.First());
                    SearchResults = new ObservableCollection<MedicationListItem>();
                }
            }

            UserDialogs.Instance.HideLoading();
            FinishAction(nameof(SearchMeds));
        }

        private MedicationListItem RemoteMedToLocal(RepeatItem value)
        {
            // Keeps the full service item for the next page, with the dosage as the row's
            // subtitle.
            return new MedicationListItem(tracking) { FullRepeatItem = value, MedicationTitleText = value.Description, MedicationSubText = value.Dosage };
        }

        private void MedicationItem_OnClick(MedicationListItem sender)
        {
            // The tapped group row, with its GroupItems, is handed to the SelectMedication page.
            MyNav.PushSync(new NextPage(typeof(UI.Views.Order.SelectMedication), sender));
        }
        
        private async void BarcodeButton_OnClick()
        {
            // Asks for camera permission only if it is not already granted; if it is still
            // refused, the method returns without any message.
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync<CameraPermission>();
            if (status != PermissionStatus.Granted)
            {
                status = await CrossPermissions.Current.RequestPermissionAsync<CameraPermission>();
            }

            if (status != PermissionStatus.Granted)
            {
                return;
            }

            var scannerOptions = new MobileBarcodeScanningOptions
            {
                UseFrontCameraIfAvailable = false
            };

            var overlay = new ZXingDefaultOverlay
            {
                TopText = "Align the barcode with the line"
            };

            Device.BeginInvokeOnMainThread(() =>
            {
                // The scanner page is kept in a field so the result callback can stop scanning on
                // the same instance.
                scanPage = new ZXingScannerPage(scannerOptions, overlay);
                scanPage.OnScanResult += (result) =>
                {
                    // Scanning stops first so later frames do not deliver more results while the
                    // lookup starts.
                    scanPage.IsScanning = false;
                    ScanPage_OnScanResult(result);
                };

                MyNav.Instance.Navigation.PushAsync(scanPage).ConfigureAwait(false);
            });
        }

        private ZXingScannerPage scanPage;
        private void ScanPage_OnScanResult(Result result)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // A null result is ignored. Otherwise a barcode lookup starts and the scanner page
                // is removed from the navigation stack, so the next page returns to this screen
                // rather than to the camera.
                if (result != null)
                {
                    if (!PerformAction("ScanPage_OnScanResult"))
                    {
                        return;
                    }

                    SearchMeds(result.Text, true);
                    MyNav.RemovePage(typeof(ZXingScannerPage));
                    FinishAction("ScanPage_OnScanResult");
                }
            });
        }
    }
}

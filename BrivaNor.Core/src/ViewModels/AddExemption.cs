/*
 * Drives the screen where a user picks an exemption type and an expiry date, either adding a new
 * exemption or editing an existing one. Each constructor builds the selectable ExemptionListItem
 * entries from the current user's exemption types and wires their click and selection events back
 * here. A click checks the date and starts an add or update call on the service client. Each
 * completion handler detaches itself, moves to the main thread and processes the result. Adding
 * caches the new exemption and moves on to nextPage. Updating first reloads every exemption and
 * then decides where to go.
 */
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.UI.Views.Order;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Forms;
using RepeatsApp.UI.Views;

namespace RepeatsApp.ViewModels
{
    public class AddExemption : ViewModelBase
    {
        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// The page shown after a successful save; its page type also picks the tracking view name
        /// in both constructors.
        /// </summary>
        private readonly NextPage nextPage;
        /// <summary>
        /// Set only by the editing constructor; it chooses the update path over the add path and
        /// the button label on every list item.
        /// </summary>
        private readonly bool isEditing;
        /// <summary>
        /// Filled only when editing; a click overwrites its type and date before it is sent to
        /// UpdateExemptionAsync.
        /// </summary>
        private readonly Exemption existingExemption;
        /// <summary>
        /// Built on each click in add mode and appended to the cached MyExemptions once the server
        /// accepts it.
        /// </summary>
        private Exemption newExemption;
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public ObservableCollection<ExemptionListItem> ExemptionList { get; } = new ObservableCollection<ExemptionListItem>();

        //Constructor for a new exemption
        public AddExemption(NextPage nextPage)
        {
            tracking = new Tracking.Tracking(ToString());
            this.nextPage = nextPage;

            ScreenHeader.MyNav.PageHeader = "Your Exemption";

            /*
             * Set the proper Tracking ViewName
             */
            if (nextPage.PageType.Equals(typeof(ConfirmOrder)))
            {
                tracking.ViewName = "/checkout/exemption-add";
            }
            else if (nextPage.PageType.Equals(typeof(ExemptionList)))
            {
                tracking.ViewName = "/account/exemption-add";
            }
            else
            {
                tracking.ViewName = "/register/exemption-add";
            }

            ScreenHeader.TitleText = "Your exemption";
            ScreenHeader.SubTitle = "Please select why you are exempt";
            ScreenHeader.MyNav.NavTracking = tracking;

            // The age rule writes ShowInExemptionList onto the shared ExemptionType object itself,
            // so the flag stays changed on CurrentUser after this screen.
            foreach (ExemptionType exType in SharedData.Instance.CurrentUser.ExemptionTypes)
            {
                //Only show exemption B for ages 16 to 19
                if (exType.Code == "B")
                {
                    // The elapsed ticks are read as a date counted from year 1, so Year - 1 gives
                    // whole years lived. For example, about 17.3 years since birth gives year 18,
                    // so age is 17 and the type is shown.
                    int age = new DateTime(DateTime.Now.Subtract(SharedData.Instance.CurrentUser.MyDetails.DateOfBirth).Ticks).Year - 1;
                    exType.ShowInExemptionList = age >= 16 && age <= 19;
                }

                if (exType.ShowInExemptionList)
                {
                    ExemptionList.Add(RemoteExemptionTypeToLocal(exType));
                }
            }

            tracking.TrackView();
        }

        //Constructor for an existing exemption
        public AddExemption(NextPage nextPage, LocalExemption exemption)
        {
            tracking = new Tracking.Tracking(ToString());

            // Must be set before the loop below, because RemoteExemptionTypeToLocal reads it to
            // label each item's button.
            isEditing = true;
            this.nextPage = nextPage;

            /*
             * Set the proper Tracking ViewName
             */
            if (nextPage.PageType.Equals(typeof(ConfirmOrder)))
            {
                tracking.ViewName = "/checkout/exemption-edit";
            }
            else if (nextPage.PageType.Equals(typeof(ExemptionList)))
            {
                tracking.ViewName = "/account/exemption-edit"; 
            }
            else
            {
                tracking.ViewName = "/register/exemption-edit";
            }
            ScreenHeader.MyNav.PageHeader = "Edit Exemption";
            ScreenHeader.TitleText = "Edit Exemption";
            ScreenHeader.SubTitle = "Please make the required changes to your exemption and 'Continue' to save changes.";
            ScreenHeader.MyNav.NavTracking = tracking;

            // ExpiryDate arrives as a string on the local exemption and is parsed here;
            // DateTime.Parse throws if that text is not a date.
            existingExemption = new Exemption()
            {
                ExemptionId = exemption.ExemptionId,
                ExemptionTypeId = exemption.FullExemption.ExemptionTypeId,
                ExpiryDate = DateTime.Parse(exemption.ExpiryDate)
            };

            foreach (ExemptionType exType in SharedData.Instance.CurrentUser.ExemptionTypes)
            {

                //Only show exemption B for ages 16 to 19
                if (exType.Code == "B")
                {
                    int age = new DateTime(DateTime.Now.Subtract(SharedData.Instance.CurrentUser.MyDetails.DateOfBirth).Ticks).Year - 1;
                    exType.ShowInExemptionList = age >= 16 && age <= 19;
                }

                if (exType.ShowInExemptionList)
                {
                    // Only the type whose description matches the exemption being edited starts
                    // selected and receives its expiry date.
                    ExemptionList.Add(RemoteExemptionTypeToLocal(exType, exemption.Description == exType.Description, exemption.ExpiryDate));
                }
            }

            tracking.TrackView();
        }

        public ExemptionListItem SelectedItem { get; } = null;

        /// <summary>
        /// Wraps one server exemption type in a list item. The expiry picker is shown only when the
        /// type has an expiry date, and both item events are routed to this view model.
        /// </summary>
        private ExemptionListItem RemoteExemptionTypeToLocal(ExemptionType value, bool selected = false, string expiryDate = "")
        {
            var exemptionItem = new ExemptionListItem(tracking)
            {
                FullExemptionItem = value,
                ExemptionCode = value.Code,
                ExemptionDescription = value.Description,
                IsSelected = selected
            };


            if (isEditing)
            {
                exemptionItem.ContinueButton.Label = "Save Changes";
            }
            else
            {
                exemptionItem.ContinueButton.Label = "Confirm";
            }

            exemptionItem.ExpiryDate.IsVisible = value.HasExpiryDate;

            if (exemptionItem.IsSelected)
            {
                // For a preselected item, the parse runs on the main thread. It only happens when
                // selected is true, which the editing constructor alone passes together with a
                // real expiry string.
                Device.BeginInvokeOnMainThread(() =>
                {
                    exemptionItem.ExpiryDate.Date = DateTime.Parse(expiryDate);
                });
            }

            exemptionItem.OnClick += ExemptionItem_OnClick;
            exemptionItem.OnSelectChanged += ExemptionItem_OnSelectChanged;

            return exemptionItem;
        }

        /// <summary>
        /// Keeps a single selection. When one item becomes selected, the first other selected item
        /// is cleared; deselecting an item changes nothing else.
        /// </summary>
        private void ExemptionItem_OnSelectChanged(ExemptionListItem sender)
        {
            if (sender.IsSelected)
            {
                ExemptionListItem other = ExemptionList.Where(b => b.IsSelected && b != sender).FirstOrDefault();
                if (other != null)
                    other.IsSelected = false;
            }
        }

        private void ExemptionItem_OnClick(ExemptionListItem sender)
        {
            // A type without an expiry keeps its picker hidden, so the picker's MaxDate is used as
            // the stored expiry instead of a user choice.
            if (!sender.ExpiryDate.IsVisible)
            {
                sender.ExpiryDate.Date = sender.ExpiryDate.MaxDate;
            }

            // Nothing is sent while the date fails the picker's own check.
            if (!sender.ExpiryDate.IsValid())
                return;

            if (!isEditing)
            {
                // The new record's ExemptionTypeId comes from the chosen type's ExemptionId.
                newExemption = new Exemption
                {
                    ExemptionTypeId = sender.FullExemptionItem.ExemptionId,
                    ExpiryDate = sender.ExpiryDate.Date,
                    IsExpired = false
                };

                SaveExemptionServiceCall();
            }
            else
            {
                existingExemption.ExpiryDate = sender.ExpiryDate.Date;
                existingExemption.ExemptionTypeId = sender.FullExemptionItem.ExemptionId;

                UpdateExemptionServiceCall();
            }
        }

        #region serviceCalls

        /// <summary>
        /// Runs only when PerformAction returns true; a matching FinishAction call with the same
        /// name follows on success.
        /// </summary>
        private void UpdateExemptionServiceCall()
        {
            if (!PerformAction(nameof(UpdateExemptionServiceCall)))
            {
                return;
            }

            UserDialogs.Instance.ShowLoading();

            try
            {
                // The handler is attached before the async call starts, so the completion cannot
                // be missed; it removes itself when it fires.
                serviceClient.UpdateExemptionCompleted += ServiceClient_UpdateExemptionCompleted;
                serviceClient.UpdateExemptionAsync(SharedData.Instance.GetSecurity(), existingExemption);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, nameof(UpdateExemptionServiceCall));
            }
        }

        /// <summary>
        /// Called only after an update succeeds. It has no PerformAction guard and no ShowLoading
        /// of its own, so the loading dialog from the update stays up until this reload is
        /// processed.
        /// </summary>
        private void GetExemptionsServiceCall()
        {
            try
            {
                serviceClient.GetExemptionsCompleted += ServiceClient_GetExemptionsCompleted;
                serviceClient.GetExemptionsAsync(SharedData.Instance.GetSecurity());
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, nameof(GetExemptionsServiceCall));
            }
        }

        private void SaveExemptionServiceCall()
        {
            if (!PerformAction(nameof(SaveExemptionServiceCall)))
            {
                return;
            }

            UserDialogs.Instance.ShowLoading();

            try
            {
                serviceClient.AddExemptionV2Completed += ServiceClient_AddExemptionV2Completed;
                serviceClient.AddExemptionV2Async(SharedData.Instance.GetSecurity(), newExemption);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, nameof(SaveExemptionServiceCall));
            }
        }

        #endregion

        private void ServiceClient_UpdateExemptionCompleted(object sender, UpdateExemptionCompletedEventArgs e)
        {
            // Detaching first means a later call on the same client does not run this handler a
            // second time.
            serviceClient.UpdateExemptionCompleted -= ServiceClient_UpdateExemptionCompleted;

            // The result is processed on the main thread because processing shows dialogs and
            // changes navigation.
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessUpdateExemptionComplete(e);
            });
        }

        private void ServiceClient_GetExemptionsCompleted(object sender, GetExemptionsCompletedEventArgs e)
        {
            serviceClient.GetExemptionsCompleted -= ServiceClient_GetExemptionsCompleted;

            Device.InvokeOnMainThreadAsync(async () =>
            {
                await ProcessGetExemptionsComplete(e);
            });
        }

        private async void ServiceClient_AddExemptionV2Completed(object sender, AddExemptionV2CompletedEventArgs e)
        {
            serviceClient.AddExemptionV2Completed -= ServiceClient_AddExemptionV2Completed;

            await Device.InvokeOnMainThreadAsync(async () =>
            {
                await ProcessAddExemptionComplete(e);
            });
        }

        #region Service Responses

        /// <summary>
        /// Checks run in order: transport error, missing result, then unsuccessful result. Only the
        /// final branch changes data and navigates.
        /// </summary>
        private async ValueTask ProcessAddExemptionComplete(AddExemptionV2CompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Add Exemption Error", e.Error, nameof(SaveExemptionServiceCall));
            }
            else if (e.Result == null)
            {
                TriggerError("Add Exemption Error", "No results returned", "-1", nameof(SaveExemptionServiceCall));
            }
            else if (!e.Result.Success)
            {
                TriggerError("Add Exemption Error", e.Result, nameof(SaveExemptionServiceCall));
            }
            else
            {
                newExemption.ExemptionStatusId = 2;

                // The server's id is copied only if the result list has a first element; otherwise
                // the cached record keeps its unset id.
                if (e.Result.Result.FirstOrDefault() != null)
                {
                    newExemption.ExemptionId = e.Result.Result.FirstOrDefault().ExemptionId;
                }

                SharedData.Instance.CurrentUser.MyExemptions.Add(newExemption);

                // Popping disposes this page if it implements IDisposablePage. Push without
                // allowMultiple or replace then moves an existing instance of nextPage's type to
                // the top instead of building a second one, and a Dashboard target pops to root
                // instead.
                await MyNav.Pop(false, true);
                await MyNav.Push(nextPage, false, false, false, true);

                UserDialogs.Instance.HideLoading();
                FinishAction(nameof(SaveExemptionServiceCall));
            }
        }

        private void ProcessUpdateExemptionComplete(UpdateExemptionCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Update Exemption Error", e.Error, nameof(UpdateExemptionServiceCall));
            }
            else if (e.Result == null)
            {
                TriggerError("Update Exemption Error", "No results returned", "-1", nameof(UpdateExemptionServiceCall));
            }
            else if (!e.Result.Success)
            {
                TriggerError("Update Exemption Error", e.Result, nameof(UpdateExemptionServiceCall));
            }
            else
            {
                // FinishAction runs right after the reload starts, not after it completes; the
                // navigation happens later in ProcessGetExemptionsComplete.
                GetExemptionsServiceCall();
                FinishAction(nameof(UpdateExemptionServiceCall));
            }
        }

        private async ValueTask ProcessGetExemptionsComplete(GetExemptionsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Exemptions Error", e.Error, nameof(GetExemptionsServiceCall));
            }
            else if (e.Result == null)
            {
                TriggerError("Get Exemptions Error", "No results returned", "-1", nameof(GetExemptionsServiceCall));
            }
            else if (!e.Result.Success)
            {
                TriggerError("Get Exemptions Error", e.Result, nameof(GetExemptionsServiceCall));
            }
            else
            {
                // The cached list is replaced wholesale by the server's copy rather than patched.
                SharedData.Instance.CurrentUser.MyExemptions = e.Result.Result;

                // If at least one exemption is neither expired nor deleted, the flow continues to
                // nextPage. Otherwise it falls back to the root page.
                if (SharedData.Instance.CurrentUser.MyExemptions.Any(b => !b.IsExpired && !b.IsDeleted))
                {
                    await MyNav.Pop(false, true);
                    // replace is true here, so any stacked instance of nextPage is removed and
                    // rebuilt from its Args. That way the new page is built after the reloaded
                    // list.
                    await MyNav.Push(nextPage, false, false, true);
                }
                else
                {
                    await MyNav.PopToRoot();
                }

                UserDialogs.Instance.HideLoading();
            }
        }
        #endregion
    }
}

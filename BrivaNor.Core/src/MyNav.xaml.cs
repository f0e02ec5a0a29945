using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.UI.Controls;
using RepeatsApp.UI.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyNav : NavigationPage
    {
        /// <summary>
        /// This is the single shared stack. Init replaces it, and PushNewRootAsync rebuilds it when
        /// it is null. Most static members use it without a null check, so Init must have run
        /// first.
        /// </summary>
        public static MyNav Instance { get; private set; }

        public static bool IsModalVisible
        {
            get
            {
                if (Instance == null)
                {
                    return false;
                }

                // True while any modal page is open, however many are stacked.
                return (Instance.Navigation.ModalStack.Count >= 1);
            }

        }

        //Used to track if our FloatingPopup is visible
        bool isPopupVisible = false;
        public static bool IsPopupVisible
        {
            // The getter reads false before Init, but the setter needs Instance to exist.
            get { return Instance?.isPopupVisible ?? false; }
            set { Instance.isPopupVisible = value; }
        }

        private MyNav(Page root) : base(root)
        {
            InitializeComponent();

            this.Resources = App.Current.Resources;

            // ios 13 introduced Animation on tab swap.
            // This breaks the colour theme based on AppColor
            this.BarBackgroundColor = (Color)App.Current.Resources["TORNEVANBlue"];

            /*Throws an exception trying to assign to a new advanades tab bar*/
            NavigationPage.SetHasNavigationBar(root, false);

        }

        /// <summary>
        /// Init used for returning from lower level Push/Pops for new Account/Order etc.
        /// </summary>
        public static void Init(Page root)
        {
            //Reset navigation to a new root page
            Instance = new MyNav(root);
        }

        /// <summary>
        /// Reset navigation stack and push a new root content (e.g. Account Changed)
        /// </summary>
        public static async Task<bool> PushNewRootAsync(Page newRoot, bool hideLoading = false)
        {
            // Set before either branch, so the new root never shows a bar.
            NavigationPage.SetHasNavigationBar(newRoot, false);

            try
            {
                /* Failover. Seen to occur if PushNewRootAsync is called rapidly and we end up with a null Instance
                 * If this doesn't work we don't have any other choice than to restart the app and login again. */
                if (Instance == null)
                {
                    // There is no stack to clear here, so nothing is disposed and the loading
                    // dialog is left as it is.
                    Instance = new MyNav(newRoot);
                    return true;
                }

                TryDisposeAllPages();

                // Puts the new page under the current root, then pops everything above it, leaving
                // it alone on the stack. Example: [Root, A, B] becomes [New, Root, A, B], then
                // [New].
                Instance.Navigation.InsertPageBefore(newRoot, Instance.Navigation.NavigationStack[0]);
                await Instance.Navigation.PopToRootAsync(false);

                /* Introducing HideLoading as a parameter was the less impactfull solution.
                 * The PushNewRootAsync called on all other instances do not make use of HideLoading, 
                 * to prevent those conflicting with other methods' calls.
                 */
                if (hideLoading)
                {
                    UserDialogs.Instance.HideLoading();
                }

            }
            catch
            {
                // Any failure reports false, and the loading dialog is not hidden here.
                return false;
            }
            
            return true;
        }
        public static async Task<bool> PushNewRootAsync(NextPage newRoot)
        {
            // PageType needs a public constructor matching Args. The loading dialog is not hidden,
            // since hideLoading defaults to false.
            return await PushNewRootAsync((Page)Activator.CreateInstance(newRoot.PageType, newRoot.Args));
        }
        #region Push Nav Overrides

        /// <summary>
        /// If we have an existing page to replace, it will automatically remove it. If not we assign
        /// a new page and insert into the stack depending on type selection.
        /// </summary>
        /// <param name="newPage">BasePage type to insert into the stack</param>
        /// <param name="allowMultiple">Can we push this page if it already exists in the stack?</param>
        /// <param name="modal">Is this a modal push?</param>
        /// <param name="replace">Should this replace the existing stack item?</param>
        public static async Task Push(NextPage newPage, bool allowMultiple = false, bool modal = false, bool replace = false, bool hideLoading = true)
        {
            if (!ValidatePage(newPage, allowMultiple, modal, replace))
                return;


            // Shown before the page is built. With hideLoading false, the caller must hide it.
            UserDialogs.Instance.ShowLoading();

            Page page = InitalisePage(newPage, allowMultiple, replace);

            if (modal)
               await Instance.Navigation.PushModalAsync(page, true);
            else
               await Instance.Navigation.PushAsync(page, true);

            //Release the loading
            if (hideLoading)
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        public static void PushSync(NextPage newPage, bool allowMultiple = false, bool modal = false, bool replace = false, bool hideLoading = true)
        {
            // Starts Push without waiting. It returns before navigation ends, and any exception
            // stays in the discarded task.
            Push(newPage, allowMultiple, modal, replace, hideLoading).ConfigureAwait(false);
        }

        #endregion

        #region Pop Nav Overrides

        /// <summary>
        /// Pop the current stack item and animate the transition.
        /// </summary>
        /// <param name="modal">Is this a modal Pop off?</param>
        /// <param name="animated">Should we animate the transition?</param>
        public static async Task Pop(bool modal = false, bool animated = true)
        {
            // The top page is disposed before it is popped. Last throws if that stack is empty.
            if (modal)
                TryDisposePage(Instance.Navigation.ModalStack.Last());
            else
                TryDisposePage(Instance.Navigation.NavigationStack.Last());

            if (modal)
                await Instance.Navigation.PopModalAsync(animated);
            else
                await Instance.Navigation.PopAsync(animated);
        }

        public static void PopSync(bool modal = false)
        {
            Pop(modal).ConfigureAwait(false);
        }

        /// <summary>
        /// Pop all pages back down to the root, used mainly for Dashboard calls
        /// </summary>
        public static async Task PopToRoot()
        {
            // Disposes the pages taken off; the root stays on the stack and is kept.
            TryDisposeAllPages(true);
            await Instance.Navigation.PopToRootAsync();
        }

        public static void PopToRootSync()
        {
            TryDisposeAllPages(true);
            PopToRoot().ConfigureAwait(false);
        }

        #endregion

        public static void RemovePage(Type pageToRemove)
        {
            var page = FindPage(pageToRemove);
            if (page.page != null) RemovePage(page.page, page.isModal);
        }

        public static void ReplacePages(NextPage newPage, List<Type> pagesToRemove, bool allowMultiple = false, bool replace = false, bool hideLoading = true)
        {
            if (!ValidatePage(newPage, allowMultiple, false, replace))
                return;

            UserDialogs.Instance.ShowLoading();

            // All stack work runs on the main thread, and this method returns before that work is
            // done.
            Device.BeginInvokeOnMainThread(async () =>
            {
                //Prepare page for push
                Page page = InitalisePage(newPage, allowMultiple, replace);

                //Find the first stack index of all pages we wish to remove.
                int firstIndex = 99;
                int numsInRemove = 0;

                // Each listed type counts once, at its lowest index, and firstIndex keeps the
                // lowest index across all types. Example: [Root, A, B, C] removing {B, C} gives
                // firstIndex 2 and numsInRemove 2.
                foreach (Type removePage in pagesToRemove)
                {
                    for (int x = 0; x <= Instance.Navigation.NavigationStack.Count - 1; x++)
                    {
                        if (Instance.Navigation.NavigationStack[x].GetType().Equals(removePage))
                        {
                            numsInRemove++;
                            if (x < firstIndex)
                            {
                                firstIndex = x;
                            }
                            break;
                        }
                    }
                }

                //Insert the page before that index item, or push it when none of them is on the stack
                if (numsInRemove == 0)
                    await Instance.Navigation.PushAsync(page, true);
                else
                {
                    Page previousTop = Instance.Navigation.NavigationStack[firstIndex];
                    // The new page goes under the first page to remove, giving [Root, A, New, B, C].
                    // Two pops then leave New on top.
                    Instance.Navigation.InsertPageBefore(page, previousTop);
                }

                //Only pop after replace if we are removing the active page we pushed after.
                //Got edge case crash where payment removed page was only ever showing complete, there was no BasePayments stack index
                if (pagesToRemove.Contains(Instance.Navigation.NavigationStack.Last().GetType()))
                {
                    //Pop all existing pages we want to remove.
                    for (int x = 0; x <= numsInRemove - 1; x++)
                    {
                        // Each pop is awaited, not animated, and disposes the page it removes.
                        await Pop(false, false);
                        UserDialogs.Instance.ShowLoading();
                    }
                }

                //Release the loading
                if (hideLoading)
                {
                    UserDialogs.Instance.HideLoading();
                }
            });
        }

        /// <summary>
        /// Search for an existing page in the stack (page, modal)
        /// </summary>
        /// <param name="newPage">Type to find in stack</param>
        /// <returns>Tuple if found, page and whether its modal</returns>
        public static (Page page, bool isModal) FindPage(Type newPage)
        {
            bool isModal = false;

            //Find the first instance of the page we're trying to push
            Page oldPage = Instance.Navigation.NavigationStack.Where(b => b.GetType().Equals(newPage)).FirstOrDefault();

            //Look into modal stack if we didn't find page
            if (oldPage == null)
            {
                // isModal becomes true whenever the navigation stack has no match, even when the
                // modal stack has none either. Check page for null first.
                oldPage = Instance.Navigation.ModalStack.Where(b => b.GetType().Equals(newPage)).FirstOrDefault();
                isModal = true;
            }

            return (oldPage, isModal);
        }

        /// <summary>
        /// Find the previous navigation type on the stack
        /// </summary>
        /// <param name="offset">Type to find in stack</param>
        /// <returns>(Type)</returns>
        public static Type GetPreviousNavigationPageType(int offset = 1)
        {
            // An offset past the bottom falls back to the top page type. Example: with 3 pages,
            // offset 1 gives index 1, offset 5 gives index 2, and offset 0 gives the top.
            if (Instance.Navigation.NavigationStack.Count < 1 + offset)
                return Instance.Navigation.NavigationStack[Instance.Navigation.NavigationStack.Count - 1].GetType();

            return Instance.Navigation.NavigationStack[Instance.Navigation.NavigationStack.Count - (1 + offset)].GetType();

        }

        /// <summary>
        /// Find the current page on the top of the stack
        /// </summary>
        /// <returns>(Type)</returns>
        public static Type GetCurrentPageType()
        {
            return GetPreviousNavigationPageType(0);
        }

        #region Private Force Overrides

        static bool IsSamePage(Type newPage, bool modal = false)
        {
            // Only the top page of the chosen stack is compared. An empty stack gives false.
            var stack = Instance.Navigation.NavigationStack;

            if (modal)
                stack = Instance.Navigation.ModalStack;

            int index = stack.Count - 1;

            if (index < 0)
                return false;

            return stack[index].GetType().Equals(newPage);
        }

        /// <summary>
        /// Attempts to dispose the page we are removing from the stack.
        /// </summary>
        /// <param name="page"></param>
        /// <param name="isModal"></param>
        /// <param name="dispose">False for a page that is pushed again</param>
        static void RemovePage(Page page, bool isModal, bool dispose = true)
        {
            try
            {
                if (!isModal)
                {
                    if (dispose) TryDisposePage(page);
                    Instance.Navigation.RemovePage(page); //Doesn't work for Modals
                }
                else if (page == Instance.Navigation.ModalStack.LastOrDefault())
                    PopSync(true); //Only supports popping top most modal
            }
            catch (Exception x)
            {
                // Failures are only logged, and callers carry on as if the page was removed.
                Logs.Log(x.Message);
            }
        }

        /// <summary>
        /// The checks run in order. First, it throws when PageType is Page or one of its base
        /// types. Next, it returns false if the top page already has this type and neither
        /// allowMultiple nor replace is set. Last, Dashboard is never pushed and pops to root
        /// instead, so a Dashboard already on top is left as it is.
        /// </summary>
        static bool ValidatePage(NextPage newPage, bool allowMultiple = false, bool modal = false, bool replace = false)
        {

            ///Exceptions thrown
            if (newPage.PageType.IsAssignableFrom(typeof(Page)))
                throw new Exception("Incorrect Page Type");

            ///Return without pushing page.
            if (!allowMultiple
              && IsSamePage(newPage.PageType, modal)
              && !replace)
                return false;

            ///Force pop back to dashboard and return.
            if (newPage.PageType.Equals(typeof(Dashboard)))
            {
                // Not awaited, so Push returns while the pop is still running.
                PopToRoot().ConfigureAwait(false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Without allowMultiple, an existing instance is taken off the stack and pushed again
        /// (moved to the top) without being disposed, unless replace asks for a fresh one. With
        /// allowMultiple, a new instance is always built and the old one stays in place.
        /// </summary>
        static Page InitalisePage(NextPage newPage, bool allowMultiple = false, bool replace = false)
        {
            Page page;
            (page, bool isModal) = FindPage(newPage.PageType);

            //Remove old nav item if we're not allowing multiple pages.
            if (page != null && !allowMultiple)
            {
                RemovePage(page, isModal, replace);

                if (replace)
                    page = null;
            }

            //Instaniate new object if we don't already have one.
            if (page == null
              || allowMultiple)
            {
                page = (Page)Activator.CreateInstance(newPage.PageType, newPage.Args);
            }


            /*Throws an exception trying to assign to a new advanades tab bar*/
            NavigationPage.SetHasNavigationBar(page, false);

            return page;
        }

        /// <summary>
        /// Attempts to dispose a page
        /// </summary>
        /// <param name="page">Page</param>
        /// <returns>Status of the operation</returns>
        static bool TryDisposePage(Page page)
        {
            // Only pages implementing IDisposablePage are disposed. The result tells whether
            // Dispose ran.
            if (page is IDisposablePage disposablePage)
            {
                disposablePage.Dispose();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Attempts to dispose all pages in the stack
        /// </summary>
        static void TryDisposeAllPages(bool keepRoot = false)
        {
            // Disposes pages without removing them, and the modal stack is not touched.
            foreach (Page page in Instance.Navigation.NavigationStack.Skip(keepRoot ? 1 : 0))
            {
                TryDisposePage(page);
            }
        }

        #endregion
    }

}

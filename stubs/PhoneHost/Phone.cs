// Stands in for the phone: the Android head that starts the app (MainActivity + Forms.Init +
// LoadApplication), its main thread, and the renderers, reduced to a plain-text screen (Screen.cs)
// that typed commands drive. Tests run the program (tests/PhoneRunner) and type commands to it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using OneSignalSDK.Xamarin;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    public partial class Phone : IDisposable
    {
        public string DataDir { get; }
        public Application App { get; private set; }
        /// <summary>How long the app must stay quiet before the next command runs, and the most a command may wait.</summary>
        public int SettleMs { get; set; } = 700;
        public int TimeoutMs { get; set; } = 30000;

        internal int Operations;
        internal readonly HashSet<Timer> Timers = new HashSet<Timer>();
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread main;
        readonly StringBuilder output = new StringBuilder();
        readonly List<AlertArguments> dialogs = new List<AlertArguments>();
        volatile bool running, busy;
        long lastActivity;

        // The phone's storage: REPEATS_DATA_DIR, which is set to it for the other stand-ins.
        public Phone()
        {
            DataDir = Path.GetFullPath(Environment.GetEnvironmentVariable("REPEATS_DATA_DIR")
                ?? Path.Combine(Path.GetTempPath(), "repeats-phone"));
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("REPEATS_DATA_DIR", DataDir);
            main = new Thread(Loop) { IsBackground = true, Name = "main" };
        }

        public bool OnMainThread => Thread.CurrentThread == main;

        /// <summary>Does what the Android head does, then waits until the app is idle and returns the screen.</summary>
        public string Start()
        {
            // The Android head's own assembly carries the [assembly: Dependency] platform classes.
            Assembly.Load("RepeatsApp.Droid.NativeCode");
            Device.PlatformServices = new PlatformServices(this);
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            DependencyService.RegisterSingleton<IDeserializer>(new PropertiesStore(DataDir));
            // Forms' own platform hooks: Page.DisplayAlert and Page.IsBusy (the Acr.UserDialogs stand-in uses them too).
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, args) => { lock (dialogs) dialogs.Add(args); });
            MessagingCenter.Subscribe<Page, bool>(this, Page.BusySetSignalName, (_, on) => busy = on);
            Plugin.StoreReview.CrossStoreReview.ReviewRequested += _ => Print("STORE REVIEW requested");
            main.Start();
            return Do(() =>
            {
                App = new RepeatsApp.App();
                App.SendStart();
            });
        }

        /// <summary>Runs one typed command once the app is idle; returns what the phone printed, ending with the screen.</summary>
        public string Run(string command)
        {
            var words = (command ?? "").Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            string verb = words.Length > 0 ? words[0].ToLowerInvariant() : "show";
            string arg = words.Length > 1 ? words[1] : "", rest = words.Length > 2 ? words[2] : "";
            bool answer = verb == "ok" || verb == "yes" || verb == "no";
            if (DialogOpen && !answer && verb != "show" && verb != "back" && verb != "network")
                return Do(() => Print("A dialog is open: answer ok, yes or no."));
            if (!DialogOpen && answer)
                return Do(() => Print("No dialog is open."));
            switch (verb)
            {
                case "show": return Do(() => { });
                case "ok": case "yes": case "no": return Answer(verb != "no");
                case "back": return DialogOpen ? Answer(false) : Do(Back);
                case "menu": return Do(() => { if (App.MainPage is FlyoutPage f) f.IsPresented = !f.IsPresented; });
                case "network": return Do(() => Connectivity.SetNetworkAccess(arg.ToLowerInvariant() == "off" ? NetworkAccess.None : NetworkAccess.Internet));
                case "push": return Do(() => Push(arg + " " + rest));
                case "scan": return Do(() => Scan(arg));
                case "tap": case "type": case "enter": case "pick": case "date": case "toggle":
                    return Do(() => Act(verb, arg, rest));
                default:
                    return Do(() => Print("Commands: tap N, type N text, enter N, pick N choice, date N yyyy-mm-dd, toggle N, "
                        + "back, menu, show, ok, yes, no, network on|off, push [open] key=value..., scan CODE, quit"));
            }
        }

        // A push through the OneSignal stand-in: "push title=T body=B key=value..." arrives with the app in
        // front; "push open" taps the last one shown; "push open title=..." taps one from the tray.
        void Push(string text)
        {
            var words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
            bool open = words.Remove("open");
            if (open && words.Count == 0)
            {
                if (lastPush == null) Print("No notification to open.");
                else OneSignal.OpenPush(lastPush);
                return;
            }
            var data = words.Select(w => w.Split('=', 2)).ToDictionary(p => p[0], p => (object)(p.Length > 1 ? p[1] : ""));
            string title = data.Remove("title", out var t) ? (string)t : "", body = data.Remove("body", out var b) ? (string)b : "";
            if (open) { OneSignal.OpenPush(title, body, data); return; }
            lastPush = OneSignal.ReceivePush(title, body, data);
            Print(lastPush == null ? "NOTIFICATION (the app chose not to show it)" : $"NOTIFICATION {lastPush.title}: {lastPush.body} (push open taps it)");
        }

        OneSignalSDK.Xamarin.Core.Notification lastPush;

        // The camera reading a barcode, on the scanner page on top.
        void Scan(string code)
        {
            if (TopPage() is ZXing.Net.Mobile.Forms.ZXingScannerPage scanner) scanner.Scan(code);
            else Print("The scanner is not open.");
        }

        void Back()
        {
            if (dateDialog != null) dateDialog = null; // the date dialog takes the back key first
            else if (App.MainPage is FlyoutPage f && f.IsPresented && App.NavigationProxy.ModalStack.Count == 0)
                f.IsPresented = false; // the drawer takes the back key first
            else if (!(Root()?.SendBackButtonPressed() ?? false))
                Print("(back on the first page: Android would close the app)");
        }

        string Answer(bool yes)
        {
            AlertArguments args;
            lock (dialogs) { args = dialogs[0]; dialogs.RemoveAt(0); }
            return Do(() => args.SetResult(yes));
        }

        bool DialogOpen { get { lock (dialogs) return dialogs.Count > 0; } }

        static string DialogLine(AlertArguments a) => a.Accept != null && a.Cancel != null
            ? $"CONFIRM {a.Title}: {a.Message} [{a.Accept}=yes / {a.Cancel}=no]"
            : $"ALERT {a.Title}: {a.Message} [{a.Accept ?? a.Cancel}=ok]";

        /// <summary>Queues an action on the main thread (never runs it inline).</summary>
        public void Post(Action action)
        {
            try { queue.Add(action); }
            catch (InvalidOperationException) { } // the phone is off
        }

        /// <summary>Runs an action on the main thread and waits for it.</summary>
        public void Invoke(Action action)
        {
            if (OnMainThread) { action(); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Throw(error);
        }

        /// <summary>Queues the action, waits until the app is idle, prints the screen and returns all that was printed.</summary>
        public string Do(Action action)
        {
            Post(action);
            WaitIdle();
            Invoke(() => Print(Screen()));
            lock (output) { var text = output.ToString(); output.Clear(); return text; }
        }

        internal void Print(string line)
        {
            lock (output) output.AppendLine(line);
        }

        // Idle: nothing queued or running, no async-void work or busy spinner outstanding (unless a
        // dialog waits for an answer), and it stayed so for SettleMs.
        void WaitIdle()
        {
            long start = Environment.TickCount64;
            Volatile.Write(ref lastActivity, start);
            while (true)
            {
                Thread.Sleep(10);
                long now = Environment.TickCount64;
                bool quiet = queue.Count == 0 && !running && (DialogOpen || (Volatile.Read(ref Operations) <= 0 && !busy));
                if (!quiet) Volatile.Write(ref lastActivity, now);
                else if (now - Volatile.Read(ref lastActivity) >= SettleMs) return;
                if (now - start > TimeoutMs) { Print($"(still busy after {TimeoutMs / 1000} s)"); return; }
            }
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainContext(this));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                running = true;
                Guard(action);
                Guard(CheckPages);
                running = false;
                Volatile.Write(ref lastActivity, Environment.TickCount64);
            }
        }

        void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { Print("EXCEPTION " + e); }
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, bool>(this, Page.BusySetSignalName);
            lock (Timers) { foreach (var t in Timers) t.Dispose(); Timers.Clear(); }
            queue.CompleteAdding();
        }

        // ---- the renderer's part: page lifecycle ----

        Page root, shownTop;
        Dictionary<Page, Page[]> shownKids = new Dictionary<Page, Page[]>();
        readonly ConditionalWeakTable<BindableObject, object> hooked = new ConditionalWeakTable<BindableObject, object>();
        bool checking, again;

        Page Root()
        {
            var modals = App?.NavigationProxy.ModalStack;
            return modals?.Count > 0 ? modals[modals.Count - 1] : App?.MainPage;
        }

        /// <summary>The page the user sees: the top modal or main page, down through its containers.</summary>
        public Page TopPage()
        {
            var page = Root();
            while (true)
            {
                if (page is FlyoutPage f) page = f.IsPresented ? f.Flyout : f.Detail;
                else if (page is IPageContainer<Page> c && c.CurrentPage != null) page = c.CurrentPage;
                else return page;
            }
        }

        static Page[] Kids(Page page) => page is FlyoutPage f ? new[] { f.Flyout, f.Detail }.Where(p => p != null).ToArray()
            : page is IPageContainer<Page> c && c.CurrentPage != null ? new[] { c.CurrentPage } : new Page[0];

        // Raises Appearing/Disappearing as Android's renderers do: the top modal (or main page) is the
        // screen's root; a flyout page shows its flyout and detail; a navigation page its current page.
        void CheckPages()
        {
            if (!OnMainThread) { Post(CheckPages); return; }
            if (checking) { again = true; return; }
            checking = true;
            try { do { again = false; Guard(Sync); } while (again); }
            finally { checking = false; }
        }

        void Sync()
        {
            if (App == null) return;
            Hook(App);
            if (App.MainPage == null) return;
            var top = Root();
            if (top != root)
            {
                var old = root;
                root = top;
                old?.SendDisappearing();
                top.SendAppearing();
            }
            var seen = new Dictionary<Page, Page[]>();
            void Visit(Page page)
            {
                Hook(page);
                var kids = seen[page] = Kids(page);
                shownKids.TryGetValue(page, out var before);
                foreach (var gone in (before ?? kids).Except(kids)) gone.SendDisappearing();
                foreach (var kid in kids.Except(before ?? new Page[0])) kid.SendAppearing();
                foreach (var kid in kids) Visit(kid);
            }
            Visit(App.MainPage);
            foreach (var modal in App.NavigationProxy.ModalStack) Visit(modal);
            shownKids = seen;
            var now = TopPage();
            if (now != null) HookDates(now);
            if (now != shownTop) { shownTop = now; dateDialog = null; Print("--> " + Name(now)); }
        }

        // Navigation changes raise these synchronously, so pages appear before the app's awaits resume, as on a phone.
        void Hook(BindableObject item)
        {
            if (hooked.TryGetValue(item, out _)) return;
            hooked.Add(item, null);
            item.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName is "MainPage" or "CurrentPage" or "Detail" or "Flyout" or "IsPresented") CheckPages();
            };
            if (item is Application app)
            {
                app.ModalPushed += (s, e) => CheckPages();
                app.ModalPopped += (s, e) => CheckPages();
            }
        }

        static string Name(Page page) => page == null ? "(no page)"
            : string.IsNullOrEmpty(page.Title) ? page.GetType().Name : $"{page.GetType().Name}: {page.Title}";
    }
}

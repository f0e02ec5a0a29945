// Stands in for Xamarin.Forms' Android platform layer (what Forms.Init and the Android head provide):
// platform services over one main-thread queue, device info, system resources, the Properties store
// and the isolated store, all kept in the phone's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    class PlatformServices : IPlatformServices
    {
        readonly Phone phone;
        public PlatformServices(Phone phone) { this.phone = phone; }

        public bool IsInvokeRequired => !phone.OnMainThread;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;
        public void BeginInvokeOnMainThread(Action action) => phone.Post(action);
        public Ticker CreateTicker() => new MainTicker(phone);
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        public Color GetNamedColor(string name) => Color.Default;
        // Images are never drawn here, so nothing is fetched.
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);
        public IIsolatedStorageFile GetUserStoreForApplication() => new FolderStore(Path.Combine(phone.DataDir, "isostore"));
        public void OpenUriAction(Uri uri) => phone.Print("OPEN " + uri);
        public void QuitApplication() => phone.Print("QUIT");
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);

        // Android's sizes in sp.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
            NamedSize.Body => 16, NamedSize.Header => 96, NamedSize.Title => 24, NamedSize.Subtitle => 16,
            NamedSize.Caption => 12, _ => 14,
        };

        // Each tick re-arms the timer only after the callback ran on the main thread and asked for more.
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => phone.Post(() =>
            {
                if (callback()) timer.Change(interval, Timeout.InfiniteTimeSpan);
                else lock (phone.Timers) phone.Timers.Remove(timer);
            }), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            lock (phone.Timers) phone.Timers.Add(timer);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }
    }

    // Animation frames, 60 a second, delivered through the main queue.
    class MainTicker : Ticker
    {
        readonly Phone phone;
        Timer timer;
        public MainTicker(Phone phone) { this.phone = phone; }
        protected override void EnableTimer() => timer = new Timer(_ => phone.Post(() => SendSignals()), null, 16, 16);
        protected override void DisableTimer() { timer?.Dispose(); timer = null; }
    }

    // A phone-sized screen: 360x640 dp at 3x.
    class PhoneInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    // Application.Properties, kept in <data>/PropertyStore.forms like the Android head keeps it.
    public class PropertiesStore : IDeserializer
    {
        readonly string FilePath;
        public PropertiesStore(string dataDir) { FilePath = Path.Combine(dataDir, "PropertyStore.forms"); }
        static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            if (!File.Exists(FilePath)) return Task.FromResult<IDictionary<string, object>>(null);
            using (var stream = File.OpenRead(FilePath))
                return Task.FromResult<IDictionary<string, object>>((Dictionary<string, object>)Serializer.ReadObject(stream));
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            using (var stream = File.Create(FilePath))
                Serializer.WriteObject(stream, new Dictionary<string, object>(properties));
            return Task.CompletedTask;
        }
    }

    // The app's isolated store as a plain folder.
    class FolderStore : IIsolatedStorageFile
    {
        readonly string root;
        public FolderStore(string root) { this.root = root; Directory.CreateDirectory(root); }
        string Full(string path) => Path.Combine(root, path);

        public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(Full(path)); return Task.CompletedTask; }
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }

    // The main looper's context: async code started on the main thread resumes there, and the
    // async-void operations it starts are counted, so the phone knows when the app is at rest.
    class MainContext : SynchronizationContext
    {
        readonly Phone phone;
        public MainContext(Phone phone) { this.phone = phone; }
        public override void Post(SendOrPostCallback d, object state) => phone.Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state) => phone.Invoke(() => d(state));
        public override void OperationStarted() => Interlocked.Increment(ref phone.Operations);
        public override void OperationCompleted() => Interlocked.Decrement(ref phone.Operations);
        public override SynchronizationContext CreateCopy() => this;
    }
}

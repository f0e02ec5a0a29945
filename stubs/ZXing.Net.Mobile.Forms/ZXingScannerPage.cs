// Stand-in for ZXing.Net.Mobile: ZXing.Mobile.MobileBarcodeScanningOptions and the Forms
// ZXingScannerPage / ZXingDefaultOverlay. There is no camera: the host hands the page a scanned
// code with Scan(text), which raises OnScanResult with a real ZXing.Result (ZXing.Net) while
// IsScanning is on.
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public bool? UseFrontCameraIfAvailable { get; set; }
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    public class ZXingScannerPage : ContentPage
    {
        public ZXingScannerPage(MobileBarcodeScanningOptions options = null, View customOverlay = null)
        {
            Content = customOverlay;
        }

        public bool IsScanning { get; set; } = true;

        public event ScanResultDelegate OnScanResult;

        /// <summary>For the host: the camera read <paramref name="text"/>. Ignored when not scanning.</summary>
        public void Scan(string text, BarcodeFormat format = BarcodeFormat.EAN_13)
        {
            if (IsScanning) OnScanResult?.Invoke(new Result(text, null, null, format));
        }
    }

    public class ZXingDefaultOverlay : Grid
    {
        readonly Label top = new Label();

        public ZXingDefaultOverlay() { Children.Add(top); }

        public string TopText
        {
            get => top.Text;
            set => top.Text = value;
        }
    }
}

using System.Threading.Tasks;
using Com.Adjust.Sdk;
using RepeatsApp.Models;

[assembly: Xamarin.Forms.Dependency(typeof(RepeatsApp.Droid.NativeCode.AdjustTracking))]
namespace RepeatsApp.Droid.NativeCode
{
    /// <summary>
    /// Adjust on Android. Android has no app-tracking permission prompt (that is iOS's), so tracking
    /// counts as authorised and asking for permission goes straight on to the next page.
    /// </summary>
    public class AdjustTracking : IAdjustTracking
    {
        public void TrackEvent(string eventToken)
        {
            Adjust.TrackEvent(new AdjustEvent(eventToken));
        }

        public void TrackSession(int patientId)
        {
            Adjust.AddSessionCallbackParameter("patient_id", patientId.ToString());
        }

        public void SetPushkey(string key)
        {
            Adjust.SetPushToken(key);
        }

        public string GetAdjustId()
        {
            return Adjust.Adid;
        }

        /// <summary>
        /// Goes on from the consent page as that page does when no permission is asked.
        /// </summary>
        public async Task RequestTrackingPermission(NextPage page)
        {
            if (page.PageType == typeof(UI.Views.Dashboard))
            {
                await MyNav.PushNewRootAsync(new UI.Views.Dashboard());
                return;
            }
            await MyNav.Pop();
            await MyNav.Push(page, false, false);
        }

        public Tracking.Tracking.TrackingStatus GetTrackingStatus()
        {
            return Tracking.Tracking.TrackingStatus.Authorised;
        }
    }
}

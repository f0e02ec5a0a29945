/*
 * Contract for tracking: events by token and sessions by patient id. It also covers setting the
 * push key, reading the tracking id, requesting permission and reading the status.
 */
using RepeatsApp.Tracking;
using System.Threading.Tasks;

namespace RepeatsApp.Models
{
    public interface IAdjustTracking
    {
        void TrackEvent(string eventToken);

        void TrackSession(int patientId);

        void SetPushkey(string key);

        string GetAdjustId();

        Task RequestTrackingPermission(NextPage page);

        RepeatsApp.Tracking.Tracking.TrackingStatus GetTrackingStatus();
    }
}

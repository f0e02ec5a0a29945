// Stand-in for Plugin.StoreReview: there is no app store here, so a review request only raises
// ReviewRequested (the host may show it) and completes.
using System;
using System.Threading.Tasks;

namespace Plugin.StoreReview
{
    public class CrossStoreReview
    {
        public static CrossStoreReview Current { get; } = new CrossStoreReview();

        public static event Action<bool> ReviewRequested;

        public Task RequestReview(bool testMode)
        {
            ReviewRequested?.Invoke(testMode);
            return Task.CompletedTask;
        }
    }
}

// Stand-in for the rewarded-video ad SDK (Wind.Advertisements): no ads are served. LoadRequest
// loads at once and calls the load-success listener; Ready is true while a video is loaded;
// PlayAd unloads the video and calls the play, play-end and closed listeners in that order.
using System.Collections.Generic;

namespace Wind.Advertisements
{
    public static class Advertisement
    {
        public static void RequestPermission() { }
        public static void Init(string appId, string appKey) { }
    }

    public class Error { }

    public class RewardInfo { }

    public class WindRewardVideoAdvertisement
    {
        public delegate void OnAdLoadSuccess_Delegate(string placementId);
        public delegate void OnAdLoadFailed_Delegate(string placementId, Error error);
        public delegate void OnAdPlay_Delegate(string placementId);
        public delegate void OnAdClicked_Delegate(string placementId);
        public delegate void OnAdClosed_Delegate(string placementId, RewardInfo info);
        public delegate void OnAdVideoPlayEnd_Delegate(string placementId);
        public delegate void OnAdPlayFailed_Delegate(string placementId, Error error);

        static readonly WindRewardVideoAdvertisement instance = new WindRewardVideoAdvertisement();
        readonly HashSet<string> loaded = new HashSet<string>();
        OnAdLoadSuccess_Delegate loadSuccess;
        OnAdPlay_Delegate play;
        OnAdClosed_Delegate closed;
        OnAdVideoPlayEnd_Delegate playEnd;

        public static WindRewardVideoAdvertisement Instance() => instance;

        public void SetAdLoadSuccessListener(OnAdLoadSuccess_Delegate listener) { loadSuccess = listener; }
        /// <summary>
        /// The listener is dropped, so no failure is ever reported, unlike the SDK, which calls it
        /// on a failed load.
        /// </summary>
        public void SetAdLoadFailedListener(OnAdLoadFailed_Delegate listener) { }
        public void SetAdPlayListener(OnAdPlay_Delegate listener) { play = listener; }
        public void SetAdClickedListener(OnAdClicked_Delegate listener) { }
        public void SetAdClosedListener(OnAdClosed_Delegate listener) { closed = listener; }
        public void SetAdVideoPlayEndListener(OnAdVideoPlayEnd_Delegate listener) { playEnd = listener; }
        public void SetAdPlayFailedListener(OnAdPlayFailed_Delegate listener) { }

        public bool Ready(string placementId) => loaded.Contains(placementId);

        public void LoadRequest(string placementId)
        {
            loaded.Add(placementId);
            loadSuccess?.Invoke(placementId);
        }

        public void PlayAd(string placementId)
        {
            loaded.Remove(placementId);
            play?.Invoke(placementId);
            playEnd?.Invoke(placementId);
            closed?.Invoke(placementId, new RewardInfo());
        }
    }
}

// Stand-in for the Wind ad SDK (Wind.Advertisements), an ad service that is not rebuilt. There is no
// ad network here: a load request is answered through the load-failed listener, and no ad ever
// plays, so no reward comes through it. Only a test sets fill: loads then succeed, and a loaded ad
// plays to its end at once when shown.
using System.Collections.Generic;

namespace Wind.Advertisements
{
    public static class Advertisement
    {
        public static void RequestPermission() { }
        public static void Init(string appId, string appKey, bool debug) { }
    }

    public class Error
    {
        readonly string message;
        public Error(string message) { this.message = message; }
        public override string ToString() { return message; }
    }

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
        OnAdLoadSuccess_Delegate loadSuccess;
        OnAdLoadFailed_Delegate loadFailed;
        OnAdPlay_Delegate play;
        OnAdClosed_Delegate closed;
        OnAdVideoPlayEnd_Delegate playEnd;
        OnAdPlayFailed_Delegate playFailed;
        readonly HashSet<string> loaded = new HashSet<string>();
        public bool fill;

        public static WindRewardVideoAdvertisement Instance() { return instance; }

        public void SetAdLoadSuccessListener(OnAdLoadSuccess_Delegate listener) { loadSuccess = listener; }
        public void SetAdLoadFailedListener(OnAdLoadFailed_Delegate listener) { loadFailed = listener; }
        public void SetAdPlayListener(OnAdPlay_Delegate listener) { play = listener; }
        public void SetAdClickedListener(OnAdClicked_Delegate listener) { }
        public void SetAdClosedListener(OnAdClosed_Delegate listener) { closed = listener; }
        public void SetAdVideoPlayEndListener(OnAdVideoPlayEnd_Delegate listener) { playEnd = listener; }
        public void SetAdPlayFailedListener(OnAdPlayFailed_Delegate listener) { playFailed = listener; }

        public void LoadRequest(string placementId)
        {
            if (!fill)
            {
                loadFailed?.Invoke(placementId, new Error("no ad network"));
                return;
            }
            loaded.Add(placementId);
            loadSuccess?.Invoke(placementId);
        }

        public void Show(string placementId)
        {
            if (!loaded.Remove(placementId))
            {
                playFailed?.Invoke(placementId, new Error("no ad loaded"));
                return;
            }
            play?.Invoke(placementId);
            playEnd?.Invoke(placementId);
            closed?.Invoke(placementId, new RewardInfo());
        }
    }
}

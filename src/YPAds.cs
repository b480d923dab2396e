/*
 * Sets up a rewarded video ad, registers callbacks for its load and play events, and requests the
 * first load at Start. onVideoReady fires when an ad has loaded and onVideoComplete when one plays
 * to the end. The other callbacks only log.
 */
using UnityEngine;
using Wind.Advertisements;
using UnityEngine.UI;
using UnityEngine.Events;

public class YPAds : MonoBehaviour {
    public string sigmob_appId = "YOUR_SIGMOB_APP_ID";
    public string sigmob_apiKey = "YOUR_SIGMOB_API_KEY";

    public string sigmob_placementId = "YOUR_SIGMOB_PLACEMENT_ID";


    public UnityEvent onVideoComplete;
    public UnityEvent onVideoReady;
    // Start is called before the first frame update
    void Start() {
        // 广告初始化
        Advertisement.RequestPermission();
        // The SDK is initialised before any listener is set or any load is requested.
        Advertisement.Init(sigmob_appId, sigmob_apiKey);

        //广告加载成功
        WindRewardVideoAdvertisement.Instance().SetAdLoadSuccessListener(OnAdLoadSuccessCallback);
        //广告加载失败
        WindRewardVideoAdvertisement.Instance().SetAdLoadFailedListener(OnAdErrorCallback);
        //广告播放开始
        WindRewardVideoAdvertisement.Instance().SetAdPlayListener(OnAdPlayStartCallback);
        //广告点击
        WindRewardVideoAdvertisement.Instance().SetAdClickedListener(OnAdClickedCallback);
        //广告关闭
        WindRewardVideoAdvertisement.Instance().SetAdClosedListener(OnAdClosedCallback);
        //广告播放成功
        WindRewardVideoAdvertisement.Instance().SetAdVideoPlayEndListener(OnAdPlayEndCallback);
        //广告播放失败
        WindRewardVideoAdvertisement.Instance().SetAdPlayFailedListener(OnAdPlayErrorCallback);

        loadRewardedVideo();
    }


    public void ShowRewardedVideo() {
        // If no ad is ready, the call does nothing and no event fires.
        if (WindRewardVideoAdvertisement.Instance().Ready(sigmob_placementId)) {
            WindRewardVideoAdvertisement.Instance().PlayAd(sigmob_placementId);
        }
    }

    public void loadRewardedVideo() {
        // Skips the request while an ad is already loaded for this placement.
        if (WindRewardVideoAdvertisement.Instance().Ready(sigmob_placementId)) {
            return;
        }
        WindRewardVideoAdvertisement.Instance().LoadRequest(sigmob_placementId);
    }

    /// <summary>
    /// 广告服务器请求成功
    /// </summary>
    /// <param name="placementId">广告位ID</param>
    private void OnAdServerDidSuccessCallback(string placementId) {
        Debug.Log("C# [OnAdServerDidSuccessCallback:]" + placementId);
    }

    /// <summary>
    /// 广告服务器请求失败
    /// </summary>
    /// <param name="placementId">广告位ID</param>
    private void OnAdServerDidFailsCallback(string placementId) {
        Debug.Log("C# [OnAdServerDidFailsCallback:]" + placementId);
    }

    /// <summary>
    /// 广告加载成功
    /// </summary>
    /// <param name="placementId">广告位ID</param>
    private void OnAdLoadSuccessCallback(string placementId) {
        // Fires before logging, so listeners can enable a "watch ad" button as soon as a load
        // succeeds.
        onVideoReady.Invoke();
        Debug.Log("C# [OnAdLoadSuccessCallback:]" + placementId);
    }

    /// <summary>
    /// 广告开始播放
    /// </summary>
    /// <param name="placementId">广告位ID</param>
    private void OnAdPlayStartCallback(string placementId) {
        Debug.Log("C# [OnAdPlayStartCallback:]" + placementId);
    }

    /// <summary>
    /// 广告播放失败
    /// </summary>
    /// <param name="placementId">广告位ID</param>
    private void OnAdPlayErrorCallback(string placementId, Error error) {
        Debug.Log("C# [OnAdPlayErrorCallback:]" + placementId);
    }

    /// <summary>
    /// 广告播放完成
    /// </summary>
    /// <param name="placementId">广告位ID</param>
    private void OnAdPlayEndCallback(string placementId) {
        // Playing to the end fires onVideoComplete, so reward listeners go here, not on close.
        onVideoComplete.Invoke();
        Debug.Log("C# [OnAdPlayEndCallback:]" + placementId);
    }

    /// <summary>
    /// 广告被点击
    /// </summary>
    /// <param name="placementId">广告位ID</param>
    private void OnAdClickedCallback(string placementId) {
        Debug.Log("C# [OnAdClickedCallback:]" + placementId);
    }

    /// <summary>
    /// 广告被关闭
    /// </summary>
    /// <param name="placementId">广告位ID</param>
    private void OnAdClosedCallback(string placementId, RewardInfo info) {
        Debug.Log("C# [OnAdClosedCallback:]" + placementId + ", info = " + info.ToString());
    }

    /// <summary>
    /// 广告加载失败
    /// </summary>
    /// <param name="placementId">广告位ID</param>
    private void OnAdErrorCallback(string placementId, Error error) {
        Debug.Log("C# [OnAdErrorCallback:]" + placementId + ", error = " + error.ToString());
    }

    // Update is called once per frame
    void Update() {

    }
}

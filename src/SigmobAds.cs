/*
 * Wraps the Sigmob rewarded-video SDK in a Unity component that game code drives through two
 * public methods and two UnityEvents. Start asks for permission, initialises the SDK, registers
 * seven callbacks on the WindRewardVideoAdvertisement singleton and then requests the first ad.
 * Every SDK call here uses the single placementId field. A successful load raises onVideoReady,
 * and the end of playback raises onVideoComplete.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Wind.Advertisements;

public class SigmobAds : MonoBehaviour
{
    /// <summary>
    /// Raised from OnAdPlayEndCallback, so it fires when playback ends rather than when the ad is
    /// closed.
    /// </summary>
    public UnityEngine.Events.UnityEvent onVideoComplete;
    public UnityEngine.Events.UnityEvent onVideoReady;

    /// <summary>
    /// In the shown code, appId and apiKey are read only in Start, so they must be set in the
    /// Inspector before the first frame.
    /// </summary>
    public string appId = "YOUR_APP_ID";
    public string apiKey = "YOUR_API_KEY";
    /// <summary>
    /// Shared by Ready, LoadRequest and PlayAd, so loading and showing always target the same
    /// placement.
    /// </summary>
    public string placementId = "YOUR_PLACEMENT_ID";

    // Start is called before the first frame update
    void Start()
    {
        Advertisement.RequestPermission();
        Advertisement.Init(appId, apiKey);

        // Listeners are registered before loadRewardedVideo runs, so the result of the first load
        // reaches OnAdLoadSuccessCallback.
        WindRewardVideoAdvertisement.Instance().SetAdLoadSuccessListener(OnAdLoadSuccessCallback);
        WindRewardVideoAdvertisement.Instance().SetAdLoadFailedListener(OnAdErrorCallback);
        WindRewardVideoAdvertisement.Instance().SetAdPlayListener(OnAdPlayStartCallback);
        WindRewardVideoAdvertisement.Instance().SetAdClickedListener(OnAdClickedCallback);
        WindRewardVideoAdvertisement.Instance().SetAdClosedListener(OnAdClosedCallback);
        WindRewardVideoAdvertisement.Instance().SetAdVideoPlayEndListener(OnAdPlayEndCallback);
        WindRewardVideoAdvertisement.Instance().SetAdPlayFailedListener(OnAdPlayErrorCallback);
        loadRewardedVideo();
    }

    /// <summary>
    /// When no ad is ready this returns silently, so callers can wait for onVideoReady before
    /// offering the button.
    /// </summary>
    public void ShowRewardedVideo()
    {
        if(WindRewardVideoAdvertisement.Instance().Ready(placementId)) {

            WindRewardVideoAdvertisement.Instance().PlayAd(placementId);
        }
    }
    public void loadRewardedVideo()
    {
        // Skips a second LoadRequest while an ad is already loaded for this placement.
        if(WindRewardVideoAdvertisement.Instance().Ready(placementId)) {
            return;
        }
        WindRewardVideoAdvertisement.Instance().LoadRequest(placementId);
    }

    // MARK: - 接口回调广告类型
    /// <summary>
    /// 上传关联成功，目前关联控制在SDK内部处理，接入方和开发者可以无需关心,回调对应日志
    /// </summary>
    /// <param name="placementId"></param>
    private void OnAdServerDidSuccessCallback(string placementId)
    {
        Debug.Log("C# [OnAdServerDidSuccessCallback:]" + placementId);
    }

    /// <summary>
    /// 上传关联失败时，SDK内部会重试
    /// </summary>
    /// <param name="placementId"></param>
    private void OnAdServerDidFailsCallback(string placementId)
    {
        Debug.Log("C# [OnAdServerDidFailsCallback:]" + placementId);
    }

    /// <summary>
    /// 加载成功回调对应日志
    /// </summary>
    /// <param name="placementId"></param>
    private void OnAdLoadSuccessCallback(string placementId)
    {
        // Fires on every successful load, including later reloads.
        onVideoReady.Invoke();
        Debug.Log("C# [OnAdLoadSuccessCallback:]" + placementId);
    }
    
    /// <summary>
    /// 广告开始播放，回调时间对应开发者ID，
    /// 应该可以用来判断暂停音乐，关闭声音，显示开始播放等
    /// </summary>
    /// <param name="placementId"></param>
    private void OnAdPlayStartCallback(string placementId)
    {
        Debug.Log("C# [OnAdPlayStartCallback:]" + placementId);
    }

    private void OnAdPlayErrorCallback(string placementId, Error error)
    {
        Debug.Log("C# [OnAdPlayErrorCallback:]" + placementId);
    }

    private void OnAdPlayEndCallback(string placementId)
    {
        onVideoComplete.Invoke();
        Debug.Log("C# [OnAdPlayEndCallback:]" + placementId);
    }

    private void OnAdClickedCallback(string placementId)
    {
        Debug.Log("C# [OnAdClickedCallback:]" + placementId);
    }

    /// <summary>
    /// The RewardInfo is only logged here and is not passed on to game code.
    /// </summary>
    private void OnAdClosedCallback(string placementId, RewardInfo info)
    {
        Debug.Log("C# [OnAdClosedCallback:]" + placementId + ", info = " + info);
    }

    private void OnAdErrorCallback(string placementId, Error error)
    {
        Debug.Log("C# [OnAdErrorCallback:]" + placementId + ", error = " + error);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

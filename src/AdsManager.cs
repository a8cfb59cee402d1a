/*
 * Starts the Heyzap SDK and prefetches an incentivized ad when the object starts. ShowAds
 * registers the caller's display listener, then a coroutine waits for an ad to become available
 * while a loading panel is shown by moving it on screen. Once an ad is ready, the coroutine hides
 * the panel, sets the pause flag in PlayerPrefsManager and shows the ad.
 */
using UnityEngine;
using System.Collections;
using Heyzap;

public class AdsManager : SingletonMono<AdsManager> {
    [SerializeField]
    private RectTransform RectTransformLoading;

    // Use this for initialization
    void Start() {
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZIncentivizedAd.Fetch();
    }

    public bool IsAvailable() {
        return HZIncentivizedAd.IsAvailable();
    }
    public void ShowAds(HZIncentivizedAd.AdDisplayListener adDisplayListener) {
        HZIncentivizedAd.SetDisplayListener(adDisplayListener);
        StartCoroutine(CheckAvailable());
    }

    IEnumerator CheckAvailable() {
        WaitForSeconds delay = new WaitForSeconds(Time.deltaTime);
        float checkTimer = 0;
        // 設定 Loading 為顯示中
        RectTransformLoading.anchoredPosition = Vector2.zero;
        // Polls once per wait until an ad is ready, giving up after about five seconds of summed
        // frame time. On timeout the panel is hidden and no ad is shown.
        while (!HZIncentivizedAd.IsAvailable()) {
            if (checkTimer >= 5) {
                // 設定 Loading 為隱藏
                RectTransformLoading.anchoredPosition = Vector2.right * 10000f;
                yield break;
            }
            yield return delay;
            checkTimer += Time.deltaTime;
        }
        // 設定 Loading 為隱藏
        RectTransformLoading.anchoredPosition = Vector2.right * 10000f;
        PlayerPrefsManager.IsPauseSeeAds = true;
        HZIncentivizedAd.Show();
    }
}

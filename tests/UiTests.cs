/*
 * Checks the running total label and the ads flow in a fresh scene. AddSum amounts show only after
 * a delay and count up to a comma-grouped "+" total. DoubleSum pulses the label's scale and
 * doubles the total, and CleanText empties the label. Other tests cover the day/night hour
 * boundaries, the label's night color and ShowAds with and without a ready ad.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UiTests : SceneTest {
    /// <summary>
    /// Each access looks the singleton up again, so it follows the current scene.
    /// </summary>
    private static TotalTween TotalTween {
        get { return SingletonMono<TotalTween>.Instance; }
    }
    private static Text Label {
        get { return TotalTween.gameObject.GetComponent<Text>(); }
    }

    [Fact]
    public void AddSumCountsUpAfterItsDelayAndDoubleSumDoubles() {
        StartGame(0);
        TotalTween.SetTweenTime(1);
        TotalTween.AddSum(1000);
        RunSeconds(0.25f);
        TotalTween.AddSum(234);
        // The label is still empty 0.45 seconds after the first AddSum, so counting starts later
        // than that.
        RunSeconds(0.2f);
        Assert.True(string.IsNullOrEmpty(Label.text));
        RunSeconds(1.5f);
        Assert.Equal("+1,234", Label.text);

        TotalTween.DoubleSum();
        RunSeconds(0.5f);
        // Half a second after DoubleSum the scale is 1.5. One second later it is back to one, and
        // 1,234 doubled reads 2,468.
        Assert.Equal(Vector3.one * 1.5f, TotalTween.gameObject.GetComponent<RectTransform>().localScale);
        RunSeconds(1);
        Assert.Equal("+2,468", Label.text);
        Assert.Equal(Vector3.one, TotalTween.gameObject.GetComponent<RectTransform>().localScale);
    }

    [Fact]
    public void CleanTextClearsTheLabelAndStopsTheCount() {
        StartGame(0);
        TotalTween.SetTweenTime(1);
        TotalTween.AddSum(1000);
        RunSeconds(1);
        TotalTween.CleanText();
        RunSeconds(2);
        Assert.Equal(string.Empty, Label.text);
        Assert.Equal(Vector3.one, TotalTween.gameObject.GetComponent<RectTransform>().localScale);
    }

    [Fact]
    public void LabelTurnsWhiteAtNight() {
        // Night runs from 18:00 through 5:59.
        Assert.Equal(RealWorldTime.Day, BackgroundControl.PartOfDay(new DateTime(2026, 1, 1, 17, 59, 0)));
        Assert.Equal(RealWorldTime.Night, BackgroundControl.PartOfDay(new DateTime(2026, 1, 1, 18, 0, 0)));
        Assert.Equal(RealWorldTime.Night, BackgroundControl.PartOfDay(new DateTime(2026, 1, 1, 5, 59, 0)));
        Assert.Equal(RealWorldTime.Day, BackgroundControl.PartOfDay(new DateTime(2026, 1, 1, 6, 0, 0)));

        StartGame(0);
        SingletonMono<BackgroundControl>.Instance.Now = RealWorldTime.Day;
        // The color is set when AddSum runs, from the Now value at that moment.
        TotalTween.AddSum(1);
        Assert.NotEqual(Color.white, Label.color);
        SingletonMono<BackgroundControl>.Instance.Now = RealWorldTime.Night;
        TotalTween.AddSum(1);
        Assert.Equal(Color.white, Label.color);
    }

    [Fact]
    public void ShowAdsShowsAnAvailableAd() {
        StartGame(0);
        List<string> states = new List<string>();
        SingletonMono<AdsManager>.Instance.ShowAds((state, tag) => states.Add(state));
        Assert.Equal(new[] { "show", "complete" }, states);
        Assert.True(PlayerPrefsManager.IsPauseSeeAds);
        Assert.Equal(Vector2.right * 10000f, Loading().anchoredPosition);
    }

    [Fact]
    public void ShowAdsWithoutAnAdHidesTheLoadingAfterFiveSeconds() {
        StartGame(0);
        // The first call uses up the ready ad. The flag is then reset, so the second call finds no
        // ad.
        SingletonMono<AdsManager>.Instance.ShowAds((state, tag) => { });
        PlayerPrefsManager.IsPauseSeeAds = false;
        List<string> states = new List<string>();
        SingletonMono<AdsManager>.Instance.ShowAds((state, tag) => states.Add(state));
        RunSeconds(4.5f);
        // The loading panel waits at zero, then moves out to x 10000 by five seconds without any
        // callback.
        Assert.Equal(Vector2.zero, Loading().anchoredPosition);
        RunSeconds(1);
        Assert.Equal(Vector2.right * 10000f, Loading().anchoredPosition);
        Assert.Empty(states);
        Assert.False(PlayerPrefsManager.IsPauseSeeAds);
    }

    private static RectTransform Loading() {
        return (RectTransform)typeof(AdsManager).GetField("RectTransformLoading", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(SingletonMono<AdsManager>.Instance);
    }
}

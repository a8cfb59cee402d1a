/*
 * Shows a "+amount" counter. RealSum is the target total and Sum is the shown value, which
 * rewrites the text through DigitMoney on every set. AddSum raises the target at once, and half a
 * second later a DOTween moves Sum toward it over TweenTime while the text scales up to 1.5 and
 * back. DoubleSum does the same without the delay. CleanText stops pending delays and the tween
 * but keeps both sums; ResetSum zeroes them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TotalTween : SingletonMono<TotalTween> {
    [SerializeField]
    private Text TextTotalTween;
    [SerializeField]
    private RectTransform RectTransformTotalTween;
    private long realsum;
    private long sum;
    private float TweenTime;
    private Tweener ThisTweener;

    long RealSum {
        get { return realsum; }
        set { realsum = value; }
    }
    long Sum {
        get { return sum; }
        set {
            sum = value;
            TextTotalTween.text = "+" + SingletonMono<GameSystem>.Instance.DigitMoney(sum);
        }
    }

    void Start() {

    }

    public void CleanText() {
        StopAllCoroutines();
        if (ThisTweener != null)
            ThisTweener.Kill();
        RectTransformTotalTween.localScale = Vector3.one;
        TextTotalTween.text = string.Empty;
    }
    public void ResetSum() {
        RealSum = 0;
        Sum = 0;
    }
    public void SetTweenTime(float time) {
        TweenTime = time;
    }
    /// <summary>
    /// Each call starts its own delay. AddSum(10) then AddSum(5) 0.2 s later tweens toward 15 at
    /// 0.5 s, then kills that tween and starts toward 15 again from the current value at 0.7 s.
    /// </summary>
    public void AddSum(long addValue) {
        // Only night sets the color; at other times the existing color stays.
        if (SingletonMono<BackgroundControl>.Instance.Now == RealWorldTime.Night)
            TextTotalTween.color = Color.white;
        RealSum += addValue;
        StartCoroutine(DelayTween());
    }
    public void DoubleSum() {
        RealSum *= 2;
        RectTransformTotalTween.DOScale(Vector3.one * 1.5f, 0.25f);
        if (ThisTweener != null)
            ThisTweener.Kill();
        ThisTweener = DOTween.To(() => Sum,
            x => Sum = x,
            RealSum,
            TweenTime).OnComplete(delegate {
                RectTransformTotalTween.DOScale(Vector3.one, 0.25f);
            });
    }

    private IEnumerator DelayTween() {
        yield return new WaitForSeconds(0.5f);
        RectTransformTotalTween.DOScale(Vector3.one * 1.5f, 0.25f);
        // The earlier counter tween is killed first, so only one writes Sum and CleanText kills it.
        if (ThisTweener != null)
            ThisTweener.Kill();
        ThisTweener = DOTween.To(() => Sum,
            x => Sum = x,
            RealSum,
            TweenTime).OnComplete(delegate {
                RectTransformTotalTween.DOScale(Vector3.one, 0.25f);
            });
    }
}

/*
 * Wraps DOTween's generic getter/setter tween so callers can animate plain values, a CanvasGroup's
 * alpha or a RawImage's UV rect without writing the lambdas themselves. Most helpers fix the
 * getter to the start value they are given, so each tween runs from that value to the end value
 * however the setter maps it. The tween is returned unstarted-by-caller, so easing, callbacks or
 * killing can be chained on.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

public static class DoTweenExtends
{
    /// <summary>
    /// Snaps the RawImage's uvRect to the given start rect, then animates it back to the rect it
    /// had before the call, with OutBack easing so it overshoots slightly before settling.
    /// </summary>
    public static Tweener DORawImageRectPos(RawImage t, Vector2 startPos, Vector2 startWH, float time)
    {
        // The current uvRect is the target: these deltas are target minus start, e.g. current x
        // 0.5 and startPos.x 0 gives dx 0.5.
        float dx = t.uvRect.x - startPos.x;
        float dy = t.uvRect.y - startPos.y;
        float dw = t.uvRect.width - startWH.x;
        float dh = t.uvRect.height - startWH.y;
        t.uvRect = new Rect(startPos.x, startPos.y, startWH.x, startWH.y);
        float start = 0f;
        // The tween drives a 0→1 factor rather than the rect itself; each component is start plus
        // factor times delta, so with dx 0.5 a factor of 0.5 gives x 0.25.
        return DOTween.To(() => start, delegate (float a)
        {
            t.uvRect = new Rect(a * dx + startPos.x, a * dy + startPos.y, a * dw + startWH.x, a * dh + startWH.y);
        }, 1f, time).SetEase(Ease.OutBack);
    }

    public static Tweener DOUIWidgetFade(CanvasGroup widget, float end, float time)
    {
        // Unlike the other helpers, this reads the live alpha as the start, so the fade begins
        // from whatever the group shows when the tween starts.
        return DOTween.To(() => widget.alpha, delegate (float a)
        {
            widget.alpha = a;
        }, end, time);
    }

    public static Tweener DOFloat(float start, Action<float> setter, float end, float time)
    {
        // The getter returns the captured start, not a live value, so the setter's target is never
        // read back.
        return DOTween.To(() => start, delegate (float x)
        {
            setter(x);
        }, end, time);
    }

    public static Tweener DOInt(int start, Action<int> setter, int end, float time)
    {
        return DOTween.To(() => start, delegate (int x)
        {
            setter(x);
        }, end, time);
    }

    public static Tweener DOV3(Vector3 start, Action<Vector3> setter, Vector3 end, float time)
    {
        return DOTween.To(() => start, delegate (Vector3 x)
        {
            setter(x);
        }, end, time);
    }

    public static Tweener DOV2(Vector2 start, Action<Vector2> setter, Vector2 end, float time)
    {
        return DOTween.To(() => start, delegate (Vector2 x)
        {
            setter(x);
        }, end, time);
    }

    public static Tweener DOV4(Vector4 start, Action<Vector4> setter, Vector4 end, float time)
    {
        return DOTween.To(() => start, delegate (Vector4 x)
        {
            setter(x);
        }, end, time);
    }

    public static Tweener DOColor(Color start, Action<Color> setter, Color end, float time)
    {
        return DOTween.To(() => start, delegate (Color x)
        {
            setter(x);
        }, end, time);
    }

    public static Tweener DOLong(long start, Action<long> setter, long end, float time)
    {
        return DOTween.To(() => start, delegate (long x)
        {
            setter(x);
        }, end, time);
    }

    public static Tweener DOString(string start, Action<string> setter, string end, float time)
    {
        // Linear easing keeps the string plugin's change from start to end text at an even pace.
        return DOTween.To(() => start, delegate (string x)
        {
            setter(x);
        }, end, time).SetEase(Ease.Linear);
    }

    public static Tweener DODouble(double start, Action<double> setter, double end, float time)
    {
        return DOTween.To(() => start, delegate (double x)
        {
            setter(x);
        }, end, time);
    }

    public static void PlayBackwards(DOAnmBase anmBase)
    {
        // Does nothing when the animation has no tween yet.
        if (anmBase.tween != null)
        {
            anmBase.tween.PlayBackwards();
        }
    }
}

// Stand-in for the DOTween tweening library: the settings, control and shortcut extensions the game
// calls (see Tween.cs).
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve curve) where T : Tween
        {
            t.ease = Ease.INTERNAL_Custom;
            t.easeCurve = curve;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delayLeft = delay;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.independentUpdate = isIndependentUpdate;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            t.Kill(complete);
        }

        public static void PlayBackwards(this Tween t)
        {
            if (t.killed) return;
            t.backwards = true;
            t.playing = true;
        }
    }

    public static class ShortcutExtensions
    {
        static TweenerCore<Vector3, Vector3, VectorOptions> Vector3To(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration, bool snapping)
        {
            return DOTween.Make<Vector3, Vector3, VectorOptions>(target, getter, setter, endValue, duration, (a, b, p) => Snap(a + (b - a) * p, snapping));
        }

        static TweenerCore<Vector2, Vector2, VectorOptions> Vector2To(object target, DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return DOTween.Make<Vector2, Vector2, VectorOptions>(target, getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        }

        static Vector3 Snap(Vector3 v, bool snapping)
        {
            return snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v;
        }

        static TweenerCore<Color, Color, ColorOptions> ColorTo(object target, DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return DOTween.Make<Color, Color, ColorOptions>(target, getter, setter, endValue, duration, Interpolate.Color);
        }

        // Fades only the alpha, keeping the colour read at the start.
        static TweenerCore<Color, Color, ColorOptions> FadeTo(object target, DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return DOTween.Make<Color, Color, ColorOptions>(target, getter, setter, default(Color), duration, (a, b, p) => new Color(a.r, a.g, a.b, a.a + (endValue - a.a) * p));
        }

        static TweenerCore<float, float, FloatOptions> FloatTo(object target, DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return DOTween.Make<float, float, FloatOptions>(target, getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        }

        public static int DOKill(this Component target)
        {
            return DOTween.KillTarget(target, false);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Vector3To(target, () => target.position, v => target.position = v, endValue, duration, snapping);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Vector3To(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, snapping);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Vector3To(target, () => target.localScale, v => target.localScale = v, endValue, duration, false);
        }

        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return RotateTo(target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration, mode);
        }

        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return RotateTo(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration, mode);
        }

        // Tweens euler angles: Fast takes the shortest way to the end angles, FastBeyond360 turns by
        // the full difference, the AxisAdd modes add the end value to the start.
        static TweenerCore<Quaternion, Vector3, QuaternionOptions> RotateTo(Transform target, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration, RotateMode mode)
        {
            return DOTween.Add(new TweenerCore<Quaternion, Vector3, QuaternionOptions>(), target, duration, () =>
            {
                Vector3 start = getter();
                Vector3 change = mode == RotateMode.WorldAxisAdd || mode == RotateMode.LocalAxisAdd ? endValue : endValue - start;
                if (mode == RotateMode.Fast)
                    change = new Vector3(Shortest(change.x), Shortest(change.y), Shortest(change.z));
                return p => setter(start + change * p);
            });
        }

        static float Shortest(float angle)
        {
            angle %= 360f;
            if (angle > 180f) angle -= 360f;
            if (angle < -180f) angle += 360f;
            return angle;
        }

        /// <summary>
        /// pathMode is ignored in this stub; in DOTween it sets how a path tween orients the target
        /// when it looks ahead along the path.
        /// </summary>
        public static TweenerCore<Vector3, Path, PathOptions> DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10)
        {
            return PathTo(target, () => target.position, v => target.position = v, path, duration, pathType, resolution);
        }

        /// <summary>
        /// pathMode is ignored here too, as in DOPath.
        /// </summary>
        public static TweenerCore<Vector3, Path, PathOptions> DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10)
        {
            return PathTo(target, () => target.localPosition, v => target.localPosition = v, path, duration, pathType, resolution);
        }

        // The path starts at the position the target has when the tween starts.
        static TweenerCore<Vector3, Path, PathOptions> PathTo(Transform target, Func<Vector3> getter, Action<Vector3> setter, Vector3[] waypoints, float duration, PathType pathType, int resolution)
        {
            return DOTween.Add(new TweenerCore<Vector3, Path, PathOptions>(), target, duration, () =>
            {
                Path path = new Path(pathType, getter(), waypoints, resolution);
                return p => setter(path.GetPoint(p));
            });
        }

        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return ShakeTo(target, () => target.localPosition, v => target.localPosition = Snap(v, snapping), duration, strength, vibrato, randomness, fadeOut);
        }

        /// <summary>
        /// Only the x and y angles shake in this stub, since ShakeTo offsets in the XY plane;
        /// DOTween's rotation shake moves all three axes.
        /// </summary>
        public static Tweener DOShakeRotation(this Transform target, float duration, float strength = 90f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            return ShakeTo(target, () => target.localEulerAngles, v => target.localEulerAngles = v, duration, strength, vibrato, randomness, fadeOut);
        }

        /// <summary>
        /// Only the x and y scale shake in this stub, since ShakeTo offsets in the XY plane;
        /// DOTween's scale shake moves all three axes.
        /// </summary>
        public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            return ShakeTo(target, () => target.localScale, v => target.localScale = v, duration, strength, vibrato, randomness, fadeOut);
        }

        // vibrato offsets around the start value in the XY plane, each turned about half a circle
        // from the one before, give or take randomness degrees; their size fades to zero when
        // fadeOut is set, and the tween ends back on the start value.
        static Tweener ShakeTo(Transform target, Func<Vector3> getter, Action<Vector3> setter, float duration, float strength, int vibrato, float randomness, bool fadeOut)
        {
            return DOTween.Add(new TweenerCore<Vector3, Vector3[], VectorOptions>(), target, duration, () =>
            {
                Vector3 start = getter();
                int n = Math.Max(1, vibrato);
                Vector3[] points = new Vector3[n + 1];
                System.Random random = new System.Random();
                double angle = random.NextDouble() * 360;
                for (int i = 0; i < n; i++)
                {
                    float size = fadeOut ? strength * (n - i) / n : strength;
                    double rad = angle * Math.PI / 180;
                    points[i] = start + new Vector3((float)Math.Cos(rad), (float)Math.Sin(rad), 0) * size;
                    angle += 180 + (random.NextDouble() * 2 - 1) * randomness;
                }
                points[n] = start;
                return p =>
                {
                    float f = Mathf.Clamp01(p) * n;
                    int i = Math.Min((int)f, n - 1);
                    Vector3 from = i == 0 ? start : points[i - 1];
                    setter(from + (points[i] - from) * (f - i));
                    if (p >= 1) setter(start);
                };
            });
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            return Vector2To(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOAnchorPos3D(this RectTransform target, Vector3 endValue, float duration)
        {
            return Vector3To(target, () => target.anchoredPosition3D, v => target.anchoredPosition3D = v, endValue, duration, false);
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOSizeDelta(this RectTransform target, Vector2 endValue, float duration)
        {
            return Vector2To(target, () => target.sizeDelta, v => target.sizeDelta = v, endValue, duration);
        }

        public static TweenerCore<float, float, FloatOptions> DOOrthoSize(this Camera target, float endValue, float duration)
        {
            return FloatTo(target, () => target.orthographicSize, v => target.orthographicSize = v, endValue, duration);
        }

        public static TweenerCore<float, float, FloatOptions> DOFloat(this Material target, float endValue, string property, float duration)
        {
            return FloatTo(target, () => target.GetFloat(property), v => target.SetFloat(property, v), endValue, duration);
        }

        public static TweenerCore<float, float, FloatOptions> DOFillAmount(this Image target, float endValue, float duration)
        {
            return FloatTo(target, () => target.fillAmount, v => target.fillAmount = v, Mathf.Clamp01(endValue), duration);
        }

        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return FloatTo(target, () => target.alpha, v => target.alpha = v, endValue, duration);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Graphic target, Color endValue, float duration)
        {
            return ColorTo(target, () => target.color, v => target.color = v, endValue, duration);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Graphic target, float endValue, float duration)
        {
            return FadeTo(target, () => target.color, v => target.color = v, endValue, duration);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return ColorTo(target, () => target.color, v => target.color = v, endValue, duration);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return FadeTo(target, () => target.color, v => target.color = v, endValue, duration);
        }

        public static TweenerCore<string, string, StringOptions> DOText(this Text target, string endValue, float duration)
        {
            return DOTween.Make<string, string, StringOptions>(target, () => target.text, v => target.text = v, endValue, duration, Interpolate.Text);
        }
    }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    // The points a path tween runs through: straight lines, or a Catmull-Rom curve through them;
    // positions are spread by length so the speed along the path is even.
    public class Path
    {
        readonly List<Vector3> samples = new List<Vector3>();
        readonly List<float> lengths = new List<float>();

        internal Path(PathType type, Vector3 start, Vector3[] waypoints, int resolution)
        {
            List<Vector3> wps = new List<Vector3> { start };
            wps.AddRange(waypoints);
            int steps = type == PathType.Linear ? 1 : Math.Max(1, resolution);
            samples.Add(start);
            for (int i = 0; i < wps.Count - 1; i++)
            {
                Vector3 p0 = wps[Math.Max(i - 1, 0)], p1 = wps[i], p2 = wps[i + 1], p3 = wps[Math.Min(i + 2, wps.Count - 1)];
                for (int s = 1; s <= steps; s++)
                {
                    float t = (float)s / steps;
                    samples.Add(steps == 1 ? p2 : CatmullRom(p0, p1, p2, p3, t));
                }
            }
            float total = 0;
            lengths.Add(0);
            for (int i = 1; i < samples.Count; i++)
            {
                total += (samples[i] - samples[i - 1]).magnitude;
                lengths.Add(total);
            }
        }

        static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            float t2 = t * t, t3 = t2 * t;
            return (p1 * 2f + (p2 - p0) * t + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * t2 + (p1 * 3f - p0 - p2 * 3f + p3) * t3) * 0.5f;
        }

        internal Vector3 GetPoint(float p)
        {
            float total = lengths[lengths.Count - 1];
            if (samples.Count == 1 || total <= 0) return samples[samples.Count - 1];
            float d = Mathf.Clamp01(p) * total;
            int i = 1;
            while (i < lengths.Count - 1 && lengths[i] < d) i++;
            float seg = lengths[i] - lengths[i - 1];
            float f = seg > 0 ? (d - lengths[i - 1]) / seg : 1f;
            return samples[i - 1] + (samples[i] - samples[i - 1]) * f;
        }
    }
}

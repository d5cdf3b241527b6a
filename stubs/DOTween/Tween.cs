// Stand-in for the DOTween tweening library: tweens that really run over the engine stand-in's
// frames (one hook on UnityEngine.StandIn.Engine.OnFrame, stepping by Time.deltaTime), with
// delay, loops, easing and callbacks. Only the members the game calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    // Order as in the serialized data of the game's components (DOAnmBase.ease).
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack,
        InBounce, OutBounce, InOutBounce, Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero, INTERNAL_Custom
    }

    public enum LoopType { Restart, Yoyo, Incremental }

    public enum PathType { Linear, CatmullRom, CubicBezier }

    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    /// <summary>
    /// Has no members here; DOTween's ScrambleMode has values such as None and All, which pick the
    /// characters a text tween scrambles with.
    /// </summary>
    public enum ScrambleMode { }

    /// <summary>
    /// Has no members here; DOTween's AxisConstraint has None, X, Y, Z and W, which limit a tween
    /// to one axis.
    /// </summary>
    public enum AxisConstraint { }

    public abstract class Tween
    {
        internal object target;
        internal float duration, delayLeft, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal AnimationCurve easeCurve;
        internal bool autoKill = true, playing = true, backwards, independentUpdate, started, killed;
        internal TweenCallback onUpdate, onComplete;
        // Runs when the tween starts (after its delay): reads the start values and returns the
        // function that applies a progress (0..1, beyond 1 for incremental loops).
        internal Func<Action<float>> startup;
        Action<float> apply;

        internal void Step(float dt)
        {
            if (killed || !playing) return;
            if (delayLeft > 0)
            {
                delayLeft -= dt;
                if (delayLeft > 0) return;
                dt = -delayLeft;
                delayLeft = 0;
            }
            if (!started)
            {
                started = true;
                apply = startup();
            }
            float total = loops < 0 ? float.PositiveInfinity : duration * loops;
            elapsed += backwards ? -dt : dt;
            bool done = false;
            if (!backwards && elapsed >= total) { elapsed = total; done = true; }
            else if (backwards && elapsed <= 0) { elapsed = 0; done = true; }
            Goto(elapsed);
            onUpdate?.Invoke();
            if (!done) return;
            playing = false;
            if (!backwards)
            {
                onComplete?.Invoke();
                if (autoKill) Kill(false);
            }
        }

        void Goto(float position)
        {
            int loop = duration > 0 ? (int)(position / duration) : 0;
            if (loops > 0 && loop >= loops) loop = loops - 1;
            float t = duration > 0 ? Mathf.Clamp01((position - loop * duration) / duration) : 1f;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) t = 1f - t;
            float e = ease == Ease.INTERNAL_Custom && easeCurve != null ? easeCurve.Evaluate(t) : Easing.Evaluate(ease, t);
            apply(loopType == LoopType.Incremental ? loop + e : e);
        }

        internal void Kill(bool complete)
        {
            if (killed) return;
            if (complete && loops >= 0)
            {
                if (!started) { started = true; apply = startup(); }
                backwards = false;
                elapsed = duration * loops;
                Goto(elapsed);
                onComplete?.Invoke();
            }
            killed = true;
            playing = false;
            DOTween.tweens.Remove(this);
        }
    }

    public abstract class Tweener : Tween
    {
    }

    /// <summary>
    /// Has no members and no timeline of its own here; DOTween's Sequence plays the tweens added to
    /// it with Append, Join and Insert one after another or together.
    /// </summary>
    public sealed class Sequence : Tween
    {
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static bool hooked;

        internal static T Add<T>(T t, object target, float duration, Func<Action<float>> startup) where T : Tween
        {
            if (!hooked)
            {
                hooked = true;
                UnityEngine.StandIn.Engine.OnFrame += Update;
            }
            t.target = target;
            t.duration = duration;
            t.startup = startup;
            tweens.Add(t);
            return t;
        }

        // A tween whose target object was destroyed is killed instead of stepped; so is one whose
        // step throws (safe mode: a warning, then the tween is gone).
        static void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.target is UnityEngine.Object o && o == null)
                    t.Kill(false);
                else
                    try { t.Step((t.independentUpdate ? Time.unscaledDeltaTime : Time.deltaTime)); }
                    catch (Exception e) { UnityEngine.Debug.LogWarning("DOTween safe mode, tween killed: " + e.Message); t.Kill(false); }
            }
        }

        internal static int KillTarget(object target, bool complete)
        {
            int n = 0;
            foreach (Tween t in tweens.ToArray())
            {
                if (t.target != null && t.target.Equals(target)) { t.Kill(complete); n++; }
            }
            return n;
        }

        internal static Core.TweenerCore<T1, T2, TO> Make<T1, T2, TO>(object target, Core.DOGetter<T1> getter, Core.DOSetter<T1> setter,
            T2 endValue, float duration, Func<T1, T2, float, T1> lerp) where TO : struct
        {
            return Add(new Core.TweenerCore<T1, T2, TO>(), target, duration, () =>
            {
                T1 start = getter();
                return p => setter(lerp(start, endValue, p));
            });
        }

        public static Core.TweenerCore<float, float, Plugins.Options.FloatOptions> To(Core.DOGetter<float> getter, Core.DOSetter<float> setter, float endValue, float duration)
        {
            return Make<float, float, Plugins.Options.FloatOptions>(null, getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        }

        public static Core.TweenerCore<double, double, Plugins.Options.NoOptions> To(Core.DOGetter<double> getter, Core.DOSetter<double> setter, double endValue, float duration)
        {
            return Make<double, double, Plugins.Options.NoOptions>(null, getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        }

        public static Core.TweenerCore<int, int, Plugins.Options.NoOptions> To(Core.DOGetter<int> getter, Core.DOSetter<int> setter, int endValue, float duration)
        {
            return Make<int, int, Plugins.Options.NoOptions>(null, getter, setter, endValue, duration, (a, b, p) => (int)Math.Round(a + (b - a) * (double)p));
        }

        public static Core.TweenerCore<long, long, Plugins.Options.NoOptions> To(Core.DOGetter<long> getter, Core.DOSetter<long> setter, long endValue, float duration)
        {
            return Make<long, long, Plugins.Options.NoOptions>(null, getter, setter, endValue, duration, (a, b, p) => (long)Math.Round(a + (b - a) * (double)p));
        }

        public static Core.TweenerCore<string, string, Plugins.Options.StringOptions> To(Core.DOGetter<string> getter, Core.DOSetter<string> setter, string endValue, float duration)
        {
            return Make<string, string, Plugins.Options.StringOptions>(null, getter, setter, endValue, duration, Interpolate.Text);
        }

        public static Core.TweenerCore<Vector2, Vector2, Plugins.Options.VectorOptions> To(Core.DOGetter<Vector2> getter, Core.DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Make<Vector2, Vector2, Plugins.Options.VectorOptions>(null, getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        }

        public static Core.TweenerCore<Vector3, Vector3, Plugins.Options.VectorOptions> To(Core.DOGetter<Vector3> getter, Core.DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Make<Vector3, Vector3, Plugins.Options.VectorOptions>(null, getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        }

        public static Core.TweenerCore<Vector4, Vector4, Plugins.Options.VectorOptions> To(Core.DOGetter<Vector4> getter, Core.DOSetter<Vector4> setter, Vector4 endValue, float duration)
        {
            return Make<Vector4, Vector4, Plugins.Options.VectorOptions>(null, getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        }

        public static Core.TweenerCore<Color, Color, Plugins.Options.ColorOptions> To(Core.DOGetter<Color> getter, Core.DOSetter<Color> setter, Color endValue, float duration)
        {
            return Make<Color, Color, Plugins.Options.ColorOptions>(null, getter, setter, endValue, duration, Interpolate.Color);
        }
    }

    static class Interpolate
    {
        internal static Color Color(Color a, Color b, float p)
        {
            return new Color(a.r + (b.r - a.r) * p, a.g + (b.g - a.g) * p, a.b + (b.b - a.b) * p, a.a + (b.a - a.a) * p);
        }

        // Reveals the end text from the left, over what is left of the start text.
        internal static string Text(string a, string b, float p)
        {
            a = a ?? "";
            b = b ?? "";
            int n = (int)Math.Round(b.Length * Mathf.Clamp01(p));
            return b.Substring(0, n) + (a.Length > n ? a.Substring(n) : "");
        }
    }

    static class Easing
    {
        const float Back = 1.70158f;

        internal static float Evaluate(Ease ease, float t)
        {
            const float pi = (float)Math.PI;
            switch (ease)
            {
                case Ease.InSine: return 1f - (float)Math.Cos(t * pi / 2f);
                case Ease.OutSine: return (float)Math.Sin(t * pi / 2f);
                case Ease.InOutSine: return -((float)Math.Cos(pi * t) - 1f) / 2f;
                case Ease.InQuad: return t * t;
                case Ease.Unset:
                case Ease.OutQuad: return 1f - (1f - t) * (1f - t);
                case Ease.InOutQuad: return InOut(t, 2);
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1f - Pow(1f - t, 3);
                case Ease.InOutCubic: return InOut(t, 3);
                case Ease.InQuart: return Pow(t, 4);
                case Ease.OutQuart: return 1f - Pow(1f - t, 4);
                case Ease.InOutQuart: return InOut(t, 4);
                case Ease.InQuint: return Pow(t, 5);
                case Ease.OutQuint: return 1f - Pow(1f - t, 5);
                case Ease.InOutQuint: return InOut(t, 5);
                case Ease.InExpo: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * t - 10);
                case Ease.OutExpo: return t >= 1 ? 1 : 1f - (float)Math.Pow(2, -10 * t);
                case Ease.InOutExpo:
                    if (t <= 0 || t >= 1) return t;
                    return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2f : (2f - (float)Math.Pow(2, -20 * t + 10)) / 2f;
                case Ease.InCirc: return 1f - (float)Math.Sqrt(1 - t * t);
                case Ease.OutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
                case Ease.InOutCirc:
                    return t < 0.5f ? (1f - (float)Math.Sqrt(1 - 4 * t * t)) / 2f : ((float)Math.Sqrt(1 - Pow(-2 * t + 2, 2)) + 1f) / 2f;
                case Ease.InBack: return (Back + 1) * t * t * t - Back * t * t;
                case Ease.OutBack: return 1f + (Back + 1) * Pow(t - 1, 3) + Back * Pow(t - 1, 2);
                case Ease.InOutBack:
                    {
                        float c = Back * 1.525f;
                        return t < 0.5f
                            ? Pow(2 * t, 2) * ((c + 1) * 2 * t - c) / 2f
                            : (Pow(2 * t - 2, 2) * ((c + 1) * (t * 2 - 2) + c) + 2) / 2f;
                    }
                case Ease.InElastic: return 1f - Elastic(1f - t);
                case Ease.OutElastic: return Elastic(t);
                case Ease.InOutElastic: return t < 0.5f ? (1f - Elastic(1f - 2 * t)) / 2f : (1f + Elastic(2 * t - 1)) / 2f;
                case Ease.InBounce: return 1f - Bounce(1f - t);
                case Ease.OutBounce: return Bounce(t);
                case Ease.InOutBounce: return t < 0.5f ? (1f - Bounce(1f - 2 * t)) / 2f : (1f + Bounce(2 * t - 1)) / 2f;
                case Ease.INTERNAL_Zero: return 1f;
                // The Flash eases fall through to linear here, while in DOTween they flash back
                // and forth between the start and end values.
                default: return t; // Linear, the Flash eases and a custom ease without a curve
            }
        }

        static float Pow(float x, int n)
        {
            return (float)Math.Pow(x, n);
        }

        static float InOut(float t, int n)
        {
            return t < 0.5f ? Pow(2, n - 1) * Pow(t, n) : 1f - Pow(-2 * t + 2, n) / 2f;
        }

        static float Elastic(float t)
        {
            if (t <= 0 || t >= 1) return t;
            return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
        }

        static float Bounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1 / d) return n * t * t;
            if (t < 2 / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
            if (t < 2.5 / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions { }
    public struct NoOptions { }
    public struct StringOptions { }
    public struct VectorOptions { }
    public struct ColorOptions { }
    public struct QuaternionOptions { }
    public struct PathOptions { }
}

// Stand-in for the FairyGUI UI library: GTween/GTweener, interpolating values over the engine stand-in's frame time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    /// <summary>The running tweens, advanced once a frame by Timers.</summary>
    internal static class GTween
    {
        static readonly List<GTweener> _active = new List<GTweener>();

        static GTweener Start(Vector2 start, Vector2 end, double startD, double endD, float duration)
        {
            var t = new GTweener(start, end, startD, endD, duration);
            _active.Add(t);
            // Reading Timers.inst hooks Timers into Engine.OnFrame, since here tweens advance only
            // in that frame update, not in a tween manager of their own as in FairyGUI.
            var hook = Timers.inst;
            return t;
        }

        internal static GTweener To(Vector2 startValue, Vector2 endValue, float duration)
        {
            return Start(startValue, endValue, 0, 0, duration);
        }

        internal static GTweener ToDouble(double startValue, double endValue, float duration)
        {
            return Start(Vector2.zero, Vector2.zero, startValue, endValue, duration);
        }

        internal static GTweener GetTween(object target, TweenPropType propType)
        {
            foreach (var t in _active)
                if (!t._killed && t.target == target && t.propType == propType) return t;
            return null;
        }

        internal static void Kill(object target, TweenPropType propType)
        {
            foreach (var t in _active)
                if (!t._killed && t.target == target && (propType == TweenPropType.None || t.propType == propType))
                    t._killed = true;
        }

        internal static void Update(float dt)
        {
            foreach (var t in _active.ToArray())
                if (!t._killed)
                {
                    try { t.Update(dt); }
                    catch (Exception e) { t._killed = true; Debug.LogException(e); }
                }
            _active.RemoveAll(t => t._killed);
        }
    }

    /// <summary>Moves its target's property from the start to the end value in duration seconds (ease: quad out, linear for progress).</summary>
    public class GTweener
    {
        internal bool _killed;
        readonly Vector2 _start, _end;
        readonly double _startD, _endD;
        readonly float _duration;
        float _elapsed;
        internal bool linear;
        GTweenCallback _onComplete;
        GTweenCallback1 _onComplete1;

        internal Vector2 vec2;
        internal double d;

        public object target { get; private set; }
        public object userData { get; private set; }
        internal TweenPropType propType { get; private set; }

        internal GTweener(Vector2 start, Vector2 end, double startD, double endD, float duration)
        {
            _start = start;
            _end = end;
            _startD = startD;
            _endD = endD;
            _duration = duration;
            vec2 = start;
            d = startD;
        }

        internal GTweener SetTarget(object value, TweenPropType type)
        {
            target = value;
            propType = type;
            return this;
        }

        public GTweener SetUserData(object value) { userData = value; return this; }
        public GTweener OnComplete(GTweenCallback callback) { _onComplete = callback; return this; }
        public GTweener OnComplete(GTweenCallback1 callback) { _onComplete1 = callback; return this; }

        public void Kill() { Kill(false); }

        /// <summary>complete: jump to the end value and run the complete callback.</summary>
        public void Kill(bool complete)
        {
            if (_killed) return;
            _killed = true;
            if (complete)
            {
                _elapsed = _duration;
                Apply();
                CallComplete();
            }
        }

        internal void Update(float dt)
        {
            _elapsed += dt;
            Apply();
            if (_elapsed >= _duration && !_killed)
            {
                _killed = true;
                CallComplete();
            }
        }

        void CallComplete()
        {
            _onComplete?.Invoke();
            _onComplete1?.Invoke(this);
        }

        void Apply()
        {
            float t = _duration <= 0 ? 1 : Mathf.Clamp01(_elapsed / _duration);
            float r = linear ? t : 1 - (1 - t) * (1 - t);
            vec2 = _start + (_end - _start) * r;
            d = _startD + (_endD - _startD) * r;
            var g = target as GObject;
            if (g == null || g.isDisposed) return;
            // Only XY and Progress reach the target here; FairyGUI also sets the other property
            // types, such as size, scale, rotation and alpha, on a GObject target.
            switch (propType)
            {
                case TweenPropType.XY: g.xy = vec2; break;
                case TweenPropType.Progress: ((GProgressBar)g).Update(d); break;
            }
        }
    }
}

// Stand-in for the FairyGUI UI library: Timers, driven by the engine stand-in's frame loop (Engine.OnFrame).
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace FairyGUI
{
    /// <summary>Callbacks run by interval or every frame; also advances the tweens.</summary>
    internal class Timers
    {
        class Item
        {
            public float interval;
            public int repeat;
            public TimerCallback callback;
            public object param;
            public float elapsed;
            public bool removed;
        }

        static Timers _inst;
        readonly List<Item> _items = new List<Item>();

        public static Timers inst
        {
            get
            {
                if (_inst == null)
                {
                    _inst = new Timers();
                    Engine.OnFrame += _inst.Update;
                }
                return _inst;
            }
        }

        /// <summary>repeat 0 repeats forever; interval 0 calls every frame.</summary>
        public void Add(float interval, int repeat, TimerCallback callback) { Add(interval, repeat, callback, null); }

        public void Add(float interval, int repeat, TimerCallback callback, object callbackParam)
        {
            if (callback == null) return;
            foreach (var it in _items)
            {
                if (it.callback == callback && !it.removed)
                {
                    it.interval = interval;
                    it.repeat = repeat;
                    it.param = callbackParam;
                    it.elapsed = 0;
                    return;
                }
            }
            _items.Add(new Item { interval = interval, repeat = repeat, callback = callback, param = callbackParam });
        }

        public void AddUpdate(TimerCallback callback) { Add(0, 0, callback); }

        public void Remove(TimerCallback callback)
        {
            foreach (var it in _items)
                if (it.callback == callback) it.removed = true;
        }

        void Update()
        {
            float dt = Engine.FrameTime;
            foreach (var it in _items.ToArray())
            {
                if (it.removed) continue;
                it.elapsed += dt;
                if (it.elapsed < it.interval) continue;
                it.elapsed = it.interval > 0 ? it.elapsed - it.interval : 0;
                if (it.repeat > 0 && --it.repeat == 0) it.removed = true;
                try { it.callback(it.param); }
                catch (System.Exception e) { UnityEngine.Debug.LogException(e); }
            }
            _items.RemoveAll(it => it.removed);
            // Tweens move in the same frame update, after the timer callbacks, where FairyGUI runs
            // them from a separate tween manager.
            GTween.Update(dt);
        }
    }
}

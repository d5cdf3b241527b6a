// Stand-in for the FairyGUI UI library: Controller (named pages of a component) and Transition (timed animation, only its timing).
using System.Collections.Generic;

namespace FairyGUI
{
    /// <summary>
    /// A page change tells the component's children (radio buttons bound to the controller, objects
    /// shown only on some pages) before onChanged fires.
    /// </summary>
    public class Controller : EventDispatcher
    {
        public string name;
        public GComponent parent { get; internal set; }
        readonly List<string> _pages = new List<string>();
        int _selectedIndex = -1;

        public EventListener onChanged { get { return GetListener("onChanged"); } }

        public int selectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value) return;
                SetSelectedIndex(value);
                DispatchEvent("onChanged");
            }
        }

        /// <summary>Changes the page without firing onChanged.</summary>
        public void SetSelectedIndex(int value)
        {
            if (_selectedIndex == value) return;
            if (value > _pages.Count - 1) throw new System.IndexOutOfRangeException("" + value);
            _selectedIndex = value;
            if (parent != null) parent.ApplyController(this);
        }

        /// <summary>Page names; an unknown name selects page 0.</summary>
        internal string selectedPage
        {
            get { return _selectedIndex == -1 ? null : _pages[_selectedIndex]; }
            set
            {
                int i = _pages.IndexOf(value);
                selectedIndex = i == -1 ? 0 : i;
            }
        }

        internal int pageCount { get { return _pages.Count; } }
        internal bool HasPage(string aName) { return _pages.Contains(aName); }

        internal void AddPage(string name)
        {
            _pages.Add(name);
            if (_selectedIndex == -1) SetSelectedIndex(0);
        }
    }

    /// <summary>
    /// Plays nothing visible: a play lasts the transition's duration (times the play count) in
    /// frame time, then the complete callback runs. A zero duration completes on the next frame;
    /// a negative play count loops until Stop.
    /// </summary>
    public class Transition
    {
        public string name;
        internal bool autoPlay;
        internal float duration;
        public bool playing { get; private set; }

        PlayCompleteCallback _onComplete;
        int _times;
        float _elapsed;

        public void Play() { Play(1, 0, null); }
        public void Play(PlayCompleteCallback onComplete) { Play(1, 0, onComplete); }
        public void Play(int times) { Play(times, 0, null); }

        public void Play(int times, float delay, PlayCompleteCallback onComplete)
        {
            Stop(true, true);
            _times = times == 0 ? 1 : times;
            _onComplete = onComplete;
            playing = true;
            _elapsed = -delay;
            Timers.inst.AddUpdate(Tick);
        }

        public void Stop() { Stop(true, false); }

        public void Stop(bool setToComplete, bool processCallback)
        {
            if (!playing) return;
            playing = false;
            Timers.inst.Remove(Tick);
            var cb = _onComplete;
            _onComplete = null;
            if (processCallback && cb != null) cb();
        }

        void Tick(object param)
        {
            if (!playing) return;
            _elapsed += UnityEngine.StandIn.Engine.FrameTime;
            if (_elapsed < duration) return;
            if (_times > 0) _times--;
            if (_times != 0)
            {
                _elapsed = 0;
                return;
            }
            Stop(true, true);
        }
    }
}

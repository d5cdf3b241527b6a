// Stand-in for the FairyGUI UI library: simple elements (GImage, GGraph, GGroup, GLoader, GMovieClip).
using UnityEngine;

namespace FairyGUI
{
    public class GImage : GObject
    {
        public Color color { get; set; } = Color.white;
    }

    public class GGraph : GObject
    {
        public Color color { get; set; }

        /// <summary>
        /// This stub ignores lineSize and lineColor and keeps only the size and fill color, while
        /// FairyGUI draws the outlined, filled rectangle.
        /// </summary>
        public void DrawRect(float aWidth, float aHeight, int lineSize, Color lineColor, Color fillColor)
        {
            SetSize(aWidth, aHeight);
            color = fillColor;
        }

        /// <summary>
        /// Empty here, so nothing is shown; FairyGUI puts the given display object inside the
        /// graph.
        /// </summary>
        public void SetNativeObject(DisplayObject obj) { }
    }

    public class GGroup : GObject { }

    /// <summary>
    /// url "ui://..." takes the package item (a component becomes the loader's component);
    /// any other url goes to LoadExternal, which loads a Texture from Resources.
    /// </summary>
    public class GLoader : GObject
    {
        string _url;
        NTexture _texture;
        GComponent _component;

        public string url
        {
            get { return _url; }
            set
            {
                if (_url == value) return;
                ClearContent();
                _url = value;
                LoadContent();
            }
        }

        public override string icon { get { return _url; } set { url = value; } }

        public Color color { get; set; } = Color.white;
        public GComponent component { get { return _component; } }
        public DisplayObject image { get; } = new DisplayObject { drawn = true };

        public NTexture texture
        {
            get { return _texture; }
            set
            {
                url = null;
                _texture = value;
            }
        }

        void LoadContent()
        {
            if (string.IsNullOrEmpty(_url)) return;
            if (_url.StartsWith("ui://"))
            {
                var item = UIPackage.GetItemByURL(_url);
                if (item == null) return;
                _component = (GComponent)item.owner.CreateObject(item);
                _component.displayObject.parent = (Container)displayObject;
            }
            else
                LoadExternal();
        }

        protected virtual void LoadExternal()
        {
            Texture tex = Resources.Load<Texture>(_url);
            if (tex != null) onExternalLoadSuccess(new NTexture(tex));
            else onExternalLoadFailed();
        }

        protected void onExternalLoadSuccess(NTexture texture) { _texture = texture; }

        /// <summary>
        /// Empty here; FairyGUI shows the loader error sign when one is configured.
        /// </summary>
        protected void onExternalLoadFailed() { }

        void ClearContent()
        {
            _texture = null;
            if (_component != null)
            {
                _component.Dispose();
                _component = null;
            }
        }

        internal override DisplayObject CreateDisplayObject() { return new Container(); }

        public override void Dispose()
        {
            if (isDisposed) return;
            ClearContent();
            base.Dispose();
        }
    }

    /// <summary>
    /// Plays its frames in frame time: a play set by SetPlaySettings ends after the frames have
    /// passed at the clip's interval (0.1 s, frameCount frames from the package, default 1) and then
    /// fires onPlayEnd.
    /// </summary>
    public class GMovieClip : GObject
    {
        bool _playing = true;
        int _frame;
        int _start, _end, _times, _endAt;
        float _elapsed;

        internal float interval = 0.1f;
        internal int frameCount = 1;

        public EventListener onPlayEnd { get { return GetListener("onPlayEnd"); } }

        public bool playing
        {
            get { return _playing; }
            set
            {
                _playing = value;
                if (!value) Timers.inst.Remove(Tick);
                else if (_times > 0) Timers.inst.AddUpdate(Tick);
            }
        }

        /// <summary>end -1 is the last frame; times 0 loops; endAt -1 is the end frame.</summary>
        public void SetPlaySettings(int start, int end, int times, int endAt)
        {
            _start = start;
            _end = end < 0 || end >= frameCount ? frameCount - 1 : end;
            _times = times;
            _endAt = endAt < 0 ? _end : endAt;
            _frame = start;
            _elapsed = 0;
            // With times 0 no tick is added, so the clip stays on its start frame; FairyGUI loops
            // it endlessly.
            if (_playing && _times > 0) Timers.inst.AddUpdate(Tick);
        }

        void Tick(object param)
        {
            if (!_playing || isDisposed) { Timers.inst.Remove(Tick); return; }
            _elapsed += UnityEngine.StandIn.Engine.FrameTime;
            while (_elapsed >= interval)
            {
                _elapsed -= interval;
                _frame++;
                if (_frame > _end)
                {
                    _frame = _start;
                    if (--_times == 0)
                    {
                        _frame = _endAt;
                        Timers.inst.Remove(Tick);
                        DispatchEvent("onPlayEnd");
                        return;
                    }
                }
            }
        }
    }
}

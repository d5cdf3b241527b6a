// Stand-in for the FairyGUI UI library: the display layer (DisplayObject, Container, Stage, textures, fonts, scroll state, relations, gestures). Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public class UpdateContext { }

    public class VertexBuffer { }

    /// <summary>The game object is made on first use only (most UI objects never need one).</summary>
    public class DisplayObject : EventDispatcher
    {
        GameObject _gameObject;

        public GObject gOwner;
        public Container parent { get; internal set; }
        public bool touchable = true;
        public bool opaque;
        public bool isDisposed { get; private set; }
        internal bool drawn;   // an image drawn by a mesh: its GameObject has a MeshRenderer

        public GameObject gameObject
        {
            get
            {
                if (_gameObject == null && !isDisposed)
                {
                    _gameObject = new GameObject(gOwner != null ? gOwner.gameObjectName : "DisplayObject");
                    _gameObject.AddComponent<DisplayObjectInfo>().displayObject = this;
                    if (drawn) _gameObject.AddComponent<MeshRenderer>();
                }
                return _gameObject;
            }
        }

        public Stage stage
        {
            get
            {
                for (var d = this; d != null; d = d.parent)
                    if (d is Stage) return (Stage)d;
                if (gOwner != null && gOwner.onStage) return Stage.inst;
                return null;
            }
        }

        public EventListener onClick { get { return GetListener("onClick"); } }
        public EventListener onKeyDown { get { return GetListener("onKeyDown"); } }

        internal override EventDispatcher BubbleParent { get { return parent; } }

        public virtual void Dispose()
        {
            if (isDisposed) return;
            isDisposed = true;
            if (_gameObject != null) Object.Destroy(_gameObject);
            _gameObject = null;
        }
    }

    public class Container : DisplayObject { }

    /// <summary>Holds a game object inside the UI tree (effects, models).</summary>
    public class GoWrapper : DisplayObject
    {
        /// <summary>
        /// The given game object is ignored, so this wrapper shows nothing, unlike FairyGUI's
        /// GoWrapper, which takes go as the object it wraps and displays.
        /// </summary>
        public GoWrapper(GameObject go) { }
    }

    /// <summary>Component on a display object's game object pointing back at it.</summary>
    public class DisplayObjectInfo : MonoBehaviour
    {
        public DisplayObject displayObject;
    }

    /// <summary>
    /// The root of the display tree. touchPosition is where the last (simulated) touch was; a
    /// click bubbles up to here.
    /// </summary>
    public class Stage : Container
    {
        static Stage _inst;

        public static Stage inst
        {
            get
            {
                if (_inst == null) _inst = new Stage();
                return _inst;
            }
        }

        /// <summary>Like the library's stage, makes its UI camera: a game object named "Stage Camera".</summary>
        Stage()
        {
            new GameObject("Stage Camera").AddComponent<Camera>();
        }

        internal InputEvent lastInput = new InputEvent();
        internal bool clickCancelled;

        public Vector2 touchPosition;
        public DisplayObject touchTarget { get; internal set; }

        public Vector2 GetTouchPosition(int touchId) { return touchPosition; }

        /// <summary>Stops the click that follows the current touch.</summary>
        public void CancelClick(int touchId) { clickCancelled = true; }
    }

    public class NTexture
    {
        public Texture nativeTexture { get; private set; }
        public string name { get; private set; }
        public int width { get { return nativeTexture != null ? nativeTexture.width : 0; } }
        public int height { get { return nativeTexture != null ? nativeTexture.height : 0; } }
        public Vector2 originalSize { get { return new Vector2(width, height); } }

        public NTexture(Texture texture) { nativeTexture = texture; name = texture != null ? texture.name : null; }

        public NTexture(Sprite sprite)
        {
            nativeTexture = sprite != null ? sprite.texture : null;
            name = sprite != null ? sprite.name : null;
        }

        internal NTexture(string name) { this.name = name; }
    }

    public class DynamicFont
    {
        public string name;
        public bool keepCrisp;

        /// <summary>
        /// The Font argument is dropped and only the name is kept, whereas FairyGUI's DynamicFont
        /// renders its text with that native font.
        /// </summary>
        public DynamicFont(string name, Font font)
        {
            this.name = name;
        }
    }

    public static class FontManager
    {
        static readonly Dictionary<string, DynamicFont> _fonts = new Dictionary<string, DynamicFont>();

        public static void RegisterFont(DynamicFont font, string alias)
        {
            _fonts[font.name] = font;
            if (alias != null) _fonts[alias] = font;
        }
    }

    public static class UIConfig
    {
        public static string defaultFont = string.Empty;
    }

    public static class UIContentScaler
    {
        public enum ScreenMatchMode { MatchWidthOrHeight, MatchWidth, MatchHeight }

        public static float scaleFactor = 1;
    }

    /// <summary>Scroll state only: positions are clamped to the content size minus the view size.</summary>
    public class ScrollPane
    {
        readonly GComponent _owner;
        float _posX, _posY;
        float _contentWidth, _contentHeight;

        public ScrollType scrollType;
        public float scrollStep = 25;

        public ScrollPane(GComponent owner) { _owner = owner; }

        public float viewWidth { get { return _owner.width; } }
        public float viewHeight { get { return _owner.height; } }

        public float contentWidth
        {
            get
            {
                if (_contentWidth > 0) return _contentWidth;
                float w = 0;
                foreach (var c in _owner._children) w = Mathf.Max(w, c.x + c.width);
                return w;
            }
        }

        public float contentHeight
        {
            get
            {
                if (_contentHeight > 0) return _contentHeight;
                float h = 0;
                foreach (var c in _owner._children) h = Mathf.Max(h, c.y + c.height);
                return h;
            }
        }

        public void SetContentSize(float w, float h)
        {
            _contentWidth = w;
            _contentHeight = h;
        }

        float overlapWidth { get { return Mathf.Max(0, contentWidth - viewWidth); } }
        float overlapHeight { get { return Mathf.Max(0, contentHeight - viewHeight); } }

        public float posX { get { return _posX; } set { SetPosX(value, false); } }
        public float posY { get { return _posY; } set { SetPosY(value, false); } }

        /// <summary>
        /// The ani flag is ignored, so the position changes at once, where FairyGUI animates the
        /// scroll when ani is true.
        /// </summary>
        public void SetPosX(float value, bool ani) { _posX = Mathf.Clamp(value, 0, overlapWidth); }
        public void SetPosY(float value, bool ani) { _posY = Mathf.Clamp(value, 0, overlapHeight); }

        public float percX
        {
            get { return overlapWidth == 0 ? 0 : _posX / overlapWidth; }
            set { SetPosX(overlapWidth * Mathf.Clamp01(value), false); }
        }

        public float percY
        {
            get { return overlapHeight == 0 ? 0 : _posY / overlapHeight; }
            set { SetPosY(overlapHeight * Mathf.Clamp01(value), false); }
        }

        public void ScrollTop() { SetPosY(0, false); }
        public void ScrollBottom() { SetPosY(overlapHeight, false); }
        public void ScrollDown(float ratio = 1, bool ani = false) { SetPosY(_posY + scrollStep * ratio, ani); }

        /// <summary>
        /// Moves the position straight to the object's top left corner, which is then clamped,
        /// while FairyGUI scrolls only as far as needed to bring the object into view unless
        /// setFirst is set; ani and setFirst are ignored here.
        /// </summary>
        public void ScrollToView(GObject obj, bool ani, bool setFirst)
        {
            if (scrollType != ScrollType.Horizontal) SetPosY(obj.y, ani);
            if (scrollType != ScrollType.Vertical) SetPosX(obj.x, ani);
        }

        /// <summary>
        /// Does nothing in this stub, while FairyGUI stops a drag in progress on the pane.
        /// </summary>
        public void CancelDragging() { }
    }

    public enum RelationType
    {
        Bottom_Bottom, BottomExt_Bottom
    }

    /// <summary>
    /// onAction fires once a touch on the host has lasted trigger seconds; a simulated click is a
    /// touch of no duration, so it never does.
    /// </summary>
    public class LongPressGesture : EventDispatcher
    {
        public GObject host { get; private set; }
        public float trigger = 1.5f;
        public float interval = 1f;

        public EventListener onAction { get { return GetListener("onAction"); } }

        public LongPressGesture(GObject host) { this.host = host; }

        public void Dispose()
        {
            RemoveEventListeners();
            host = null;
        }
    }
}

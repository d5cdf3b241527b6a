// Stand-in for the FairyGUI UI library: GObject, the base of every UI element (state only, nothing is drawn).
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public class GObject : EventDispatcher
    {
        static uint _gInstanceCounter;

        public string id;
        public string name = string.Empty;
        public object data;
        internal PackageItem packageItem;
        public string gameObjectName { get { return _gameObjectName ?? name; } set { _gameObjectName = value; } }

        string _gameObjectName;
        float _x, _y, _z, _width, _height;
        float _scaleX = 1, _scaleY = 1, _pivotX, _pivotY, _rotation, _alpha = 1;
        bool _visible = true, _touchable = true, _grayed, _draggable;
        readonly List<KeyValuePair<GObject, RelationType>> _relations = new List<KeyValuePair<GObject, RelationType>>();
        int _sortingOrder;
        GGroup _group;
        internal Controller displayController;
        internal List<string> displayPages;

        public GComponent parent { get; internal set; }
        public DisplayObject displayObject { get; protected set; }
        public bool isDisposed { get; private set; }

        public GObject()
        {
            _hashCode = (int)_gInstanceCounter;
            id = "_n" + _gInstanceCounter++;
            displayObject = CreateDisplayObject();
            displayObject.gOwner = this;
        }

        // Unity's runtime gives each live object a hash code of its own, and FairyILRObject keys the
        // components it casts by hash code; .NET's default hash codes may repeat.
        readonly int _hashCode;
        public override int GetHashCode() { return _hashCode; }

        internal virtual DisplayObject CreateDisplayObject() { return new DisplayObject(); }

        internal override EventDispatcher BubbleParent
        {
            get
            {
                if (parent != null) return parent;
                var holder = displayObject.parent;
                if (holder is Stage) return holder;
                return holder != null ? holder.gOwner : null;
            }
        }

        public EventListener onClick { get { return GetListener("onClick"); } }
        public EventListener onTouchBegin { get { return GetListener("onTouchBegin"); } }
        public EventListener onTouchEnd { get { return GetListener("onTouchEnd"); } }
        public EventListener onDragStart { get { return GetListener("onDragStart"); } }
        public EventListener onDragEnd { get { return GetListener("onDragEnd"); } }
        public EventListener onFocusIn { get { return GetListener("onFocusIn"); } }

        public float x { get { return _x; } set { SetPosition(value, _y, _z); } }
        public float y { get { return _y; } set { SetPosition(_x, value, _z); } }
        public float z { get { return _z; } set { SetPosition(_x, _y, value); } }
        public Vector2 xy { get { return new Vector2(_x, _y); } set { SetPosition(value.x, value.y, _z); } }
        public Vector3 position { get { return new Vector3(_x, _y, _z); } set { SetPosition(value.x, value.y, value.z); } }

        public void SetXY(float xv, float yv) { SetPosition(xv, yv, _z); }

        /// <summary>
        /// Only the three values are stored; FairyGUI also moves the display object and updates
        /// relations and the group.
        /// </summary>
        public void SetPosition(float xv, float yv, float zv)
        {
            _x = xv; _y = yv; _z = zv;
        }

        public float width { get { return _width; } set { SetSize(value, _height); } }
        public float height { get { return _height; } set { SetSize(_width, value); } }
        public Vector2 size { get { return new Vector2(_width, _height); } set { SetSize(value.x, value.y); } }

        /// <summary>
        /// Any value is stored as given; FairyGUI clamps a negative width or height to zero and
        /// applies relations after the change.
        /// </summary>
        public void SetSize(float wv, float hv)
        {
            _width = wv;
            _height = hv;
        }

        public Vector2 scale { get { return new Vector2(_scaleX, _scaleY); } set { _scaleX = value.x; _scaleY = value.y; } }
        public void SetScale(float wv, float hv) { _scaleX = wv; _scaleY = hv; }
        public Vector2 pivot { get { return new Vector2(_pivotX, _pivotY); } set { _pivotX = value.x; _pivotY = value.y; } }
        public bool pivotAsAnchor { get; set; }
        public float rotation { get { return _rotation; } set { _rotation = value; } }
        public float alpha { get { return _alpha; } set { _alpha = value; } }

        public bool visible { get { return _visible; } set { _visible = value; } }

        /// <summary>False when the object, its group or its display controller page hides it.</summary>
        internal bool internalVisible
        {
            get
            {
                if (!_visible) return false;
                if (_group != null && !_group.internalVisible) return false;
                if (displayController != null && displayPages != null && !displayPages.Contains(displayController.selectedPage)) return false;
                return true;
            }
        }

        internal bool onStage
        {
            get
            {
                GObject o = this;
                while (o.parent != null) o = o.parent;
                return o is GRoot;
            }
        }

        public virtual bool touchable { get { return _touchable; } set { _touchable = value; } }
        public virtual bool grayed { get { return _grayed; } set { _grayed = value; } }
        public virtual bool enabled { get { return !_grayed && _touchable; } set { grayed = !value; touchable = value; } }
        /// <summary>
        /// Only stored: a touch on a draggable object never starts a drag in this stub, unlike
        /// FairyGUI, where dragging starts as the touch moves.
        /// </summary>
        public bool draggable { get { return _draggable; } set { _draggable = value; } }

        /// <summary>
        /// Drags the object with the touch until it is released. A simulated touch is already over,
        /// so the drag ends on the next frame (onDragEnd, the drop target is Stage.touchTarget).
        /// </summary>
        public void StartDrag(int touchId)
        {
            Timers.inst.Add(0, 1, EndDrag);
        }

        void EndDrag(object param) { DispatchEvent("onDragEnd"); }
        public int sortingOrder
        {
            get { return _sortingOrder; }
            set
            {
                if (value < 0) value = 0;
                if (_sortingOrder == value) return;
                _sortingOrder = value;
                if (parent != null) parent.ChildSortingOrderChanged(this);
            }
        }

        public GGroup group
        {
            get { return _group; }
            set { _group = value; }
        }

        public virtual string text { get { return null; } set { } }
        public virtual string icon { get { return null; } set { } }

        /// <summary>Remembered only; nothing is re-laid out.</summary>
        public void AddRelation(GObject target, RelationType relationType)
        {
            _relations.Add(new KeyValuePair<GObject, RelationType>(target, relationType));
        }

        internal string resourceURL { get { return packageItem != null ? "ui://" + packageItem.owner.id + packageItem.id : null; } }

        public void RemoveFromParent()
        {
            if (parent != null) parent.RemoveChild(this);
        }

        public virtual void Dispose()
        {
            if (isDisposed) return;
            isDisposed = true;
            RemoveFromParent();
            RemoveEventListeners();
            GTween.Kill(this, TweenPropType.None);
            displayObject.Dispose();
        }

        public GComponent asCom { get { return this as GComponent; } }
        public GButton asButton { get { return this as GButton; } }
        public GProgressBar asProgress { get { return this as GProgressBar; } }
        public GComboBox asComboBox { get { return this as GComboBox; } }
        public GTextField asTextField { get { return this as GTextField; } }
        public GTextInput asTextInput { get { return this as GTextInput; } }
        public GLoader asLoader { get { return this as GLoader; } }
        public GGraph asGraph { get { return this as GGraph; } }

        /// <summary>
        /// Only the scale and position of each ancestor below the GRoot are applied; FairyGUI's
        /// transform also includes rotation and pivot.
        /// </summary>
        internal Vector2 LocalToGlobal(Vector2 pt)
        {
            GObject o = this;
            while (o != null && !(o is GRoot))
            {
                pt = new Vector2(pt.x * o._scaleX + o._x, pt.y * o._scaleY + o._y);
                o = o.parent;
            }
            return pt;
        }

        /// <summary>
        /// Only this object's own scale is inverted around its global origin, whereas FairyGUI
        /// inverts the whole transform of every ancestor.
        /// </summary>
        public Vector2 GlobalToLocal(Vector2 pt)
        {
            var origin = LocalToGlobal(Vector2.zero);
            return new Vector2((pt.x - origin.x) / _scaleX, (pt.y - origin.y) / _scaleY);
        }

        public Vector2 TransformPoint(Vector2 pt, GObject targetSpace)
        {
            var g = LocalToGlobal(pt);
            return targetSpace != null ? targetSpace.GlobalToLocal(g) : g;
        }

        public GTweener TweenMove(Vector2 endValue, float duration)
        {
            return GTween.To(xy, endValue, duration).SetTarget(this, TweenPropType.XY);
        }


        /// <summary>
        /// The click a player makes on this object: touch begin, touch end and click, each bubbling
        /// up to the Stage. Buttons and lists react inside HandleClick first.
        /// </summary>
        internal void SimulateClick()
        {
            var g = LocalToGlobal(new Vector2(width / 2, height / 2));
            Stage.inst.lastInput = new InputEvent();
            Stage.inst.touchPosition = g;
            Stage.inst.touchTarget = displayObject;
            Stage.inst.clickCancelled = false;
            BubbleEvent("onTouchBegin", null);
            BubbleEvent("onTouchEnd", null);
            if (Stage.inst.clickCancelled) return;
            for (GObject o = this; o != null; o = o.parent)
                o.HandleClick(this);
            BubbleEvent("onClick", null);
        }

        /// <summary>Own reaction of the object to a click on it or on one of its descendants.</summary>
        internal virtual void HandleClick(GObject target) { }

        /// <summary>Reaction to a page change of a controller of the parent component.</summary>
        internal virtual void HandleControllerChanged(Controller c) { }

        internal virtual void ConstructFromResource() { }

        /// <summary>Applies the keys of a package description entry that every object shares.</summary>
        internal virtual void Setup(PackageChild desc)
        {
            if (desc.name != null) name = desc.name;
            if (desc.id != null) id = desc.id;
            SetXY(desc.x, desc.y);
            if (desc.width != null || desc.height != null)
                SetSize(desc.width ?? width, desc.height ?? height);
            if (desc.visible != null) visible = desc.visible.Value;
            if (desc.touchable != null) touchable = desc.touchable.Value;
            if (desc.grayed != null) grayed = desc.grayed.Value;
            if (desc.alpha != null) alpha = desc.alpha.Value;
            if (desc.data != null) data = desc.data;
        }

        /// <summary>Applies the keys that must wait until all siblings exist (text, icon, group, gear).</summary>
        internal virtual void SetupAfterAdd(PackageChild desc)
        {
            if (desc.text != null) text = desc.text;
            if (desc.icon != null) icon = desc.icon;
            if (desc.url != null) icon = desc.url;
            if (desc.group != null && parent != null) group = parent.GetChild(desc.group) as GGroup;
            if (desc.display != null && parent != null)
            {
                displayController = parent.GetController(desc.display.controller);
                displayPages = desc.display.pages;
            }
        }
    }
}

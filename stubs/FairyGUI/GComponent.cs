// Stand-in for the FairyGUI UI library: GComponent, the container of children, controllers and transitions.
using System.Collections.Generic;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public class GComponent : GObject
    {
        internal readonly List<GObject> _children = new List<GObject>();
        internal readonly List<Controller> _controllers = new List<Controller>();
        internal readonly List<Transition> _transitions = new List<Transition>();
        ScrollPane _scrollPane;

        public Container container { get; private set; }
        public bool opaque { get { return container.opaque; } set { container.opaque = value; } }

        public GComponent()
        {
            container = (Container)displayObject;
        }

        internal override DisplayObject CreateDisplayObject() { return new Container(); }

        public EventListener onDrop { get { return GetListener("onDrop"); } }

        public ScrollPane scrollPane
        {
            get { return _scrollPane; }
        }

        internal void SetupScroll(ScrollType type)
        {
            if (_scrollPane == null) _scrollPane = new ScrollPane(this);
            _scrollPane.scrollType = type;
        }


        public int numChildren { get { return _children.Count; } }

        public GObject AddChild(GObject child)
        {
            AddChildAt(child, _children.Count);
            return child;
        }

        public virtual GObject AddChildAt(GObject child, int index)
        {
            if (index < 0 || index > _children.Count)
                throw new System.ArgumentOutOfRangeException("Invalid child index: " + index + ">" + _children.Count);
            if (child.parent == this)
            {
                SetChildIndex(child, index);
                return child;
            }
            child.RemoveFromParent();
            child.parent = this;
            child.displayObject.parent = container;
            int cnt = _children.Count;
            if (child.sortingOrder != 0)
            {
                index = cnt;
                while (index > 0 && _children[index - 1].sortingOrder > child.sortingOrder) index--;
            }
            else
            {
                while (index > 0 && index <= cnt && _children[index - 1].sortingOrder > 0) index--;
            }
            _children.Insert(index, child);
            if (child.onStage) child.DispatchEvent("onAddedToStage");
            return child;
        }

        public GObject RemoveChild(GObject child) { return RemoveChild(child, false); }

        public GObject RemoveChild(GObject child, bool dispose)
        {
            int i = _children.IndexOf(child);
            if (i >= 0) RemoveChildAt(i, dispose);
            return child;
        }

        internal GObject RemoveChildAt(int index, bool dispose)
        {
            if (index < 0 || index >= _children.Count)
                throw new System.ArgumentOutOfRangeException("Invalid child index: " + index + ">" + _children.Count);
            GObject child = _children[index];
            bool wasOnStage = child.onStage;
            _children.RemoveAt(index);
            child.parent = null;
            child.displayObject.parent = null;
            if (wasOnStage) child.DispatchEvent("onRemovedFromStage");
            if (dispose) child.Dispose();
            return child;
        }

        public GObject GetChildAt(int index)
        {
            if (index < 0 || index >= _children.Count)
                throw new System.ArgumentOutOfRangeException("Invalid child index: " + index + ">" + _children.Count);
            return _children[index];
        }

        public GObject GetChild(string name)
        {
            foreach (var c in _children)
                if (c.name == name) return c;
            return null;
        }

        public GObject[] GetChildren() { return _children.ToArray(); }

        public int GetChildIndex(GObject child) { return _children.IndexOf(child); }

        /// <summary>
        /// Unlike FairyGUI, this stub moves a child even when its sortingOrder is not zero, and it
        /// does not keep the new index below the children that have a sortingOrder; FairyGUI
        /// ignores the call for such a child and clamps the index below them.
        /// </summary>
        public void SetChildIndex(GObject child, int index)
        {
            int old = _children.IndexOf(child);
            if (old < 0) throw new System.ArgumentException("Not a child of this container");
            _children.RemoveAt(old);
            if (index > _children.Count) index = _children.Count;
            if (index < 0) index = 0;
            _children.Insert(index, child);
        }


        internal void ChildSortingOrderChanged(GObject child)
        {
            if (!_children.Contains(child)) return;
            _children.Remove(child);
            int index = _children.Count;
            while (index > 0 && _children[index - 1].sortingOrder > child.sortingOrder) index--;
            _children.Insert(index, child);
        }

        void AddController(Controller controller)
        {
            _controllers.Add(controller);
            controller.parent = this;
        }

        public Controller GetControllerAt(int index) { return _controllers[index]; }

        public Controller GetController(string name)
        {
            foreach (var c in _controllers)
                if (c.name == name) return c;
            return null;
        }

        internal void ApplyController(Controller c)
        {
            foreach (var child in _children)
                child.HandleControllerChanged(c);
        }

        public Transition GetTransitionAt(int index) { return _transitions[index]; }

        public override void Dispose()
        {
            if (isDisposed) return;
            foreach (var t in _transitions) t.Stop(false, false);
            for (int i = _children.Count - 1; i >= 0; --i)
            {
                var c = _children[i];
                c.parent = null;
                c.Dispose();
            }
            _children.Clear();
            base.Dispose();
        }

        /// <summary>
        /// Called after the children, controllers and transitions of the package description exist.
        /// Bindings override it to pick their children.
        /// </summary>
        public virtual void ConstructFromXML(XML xml) { }

        /// <summary>Called after ConstructFromXML; bindings that pick children by name override it.</summary>
        protected virtual void OnConstruct() { }

        internal override void ConstructFromResource()
        {
            var desc = packageItem.component;
            if (desc.width != null || desc.height != null)
                SetSize(desc.width ?? 0, desc.height ?? 0);
            if (desc.overflow == "scroll")
                SetupScroll(desc.scroll == "horizontal" ? ScrollType.Horizontal : desc.scroll == "both" ? ScrollType.Both : ScrollType.Vertical);

            if (desc.controllers != null)
                foreach (var cd in desc.controllers)
                {
                    var c = new Controller();
                    c.name = cd.name;
                    if (cd.pages != null)
                        foreach (var p in cd.pages) c.AddPage(p);
                    AddController(c);
                    if (cd.selected > 0 && cd.selected < c.pageCount) c.SetSelectedIndex(cd.selected);
                }

            var created = new List<KeyValuePair<GObject, PackageChild>>();
            if (desc.children != null)
                foreach (var ch in desc.children)
                {
                    var obj = UIObjectFactory.NewObject(ch, packageItem.owner);
                    obj.Setup(ch);
                    AddChild(obj);
                    created.Add(new KeyValuePair<GObject, PackageChild>(obj, ch));
                }
            foreach (var kv in created)
                kv.Key.SetupAfterAdd(kv.Value);

            // Each transition takes only its name, duration and autoPlay from the description;
            // FairyGUI also builds the transition's timeline of items.
            if (desc.transitions != null)
                foreach (var td in desc.transitions)
                {
                    var t = new Transition();
                    t.name = td.name;
                    t.duration = td.duration;
                    t.autoPlay = td.autoPlay;
                    _transitions.Add(t);
                }

            ConstructExtension(desc);
            ConstructFromXML(new XML(desc));
            OnConstruct();
            foreach (var t in _transitions)
                if (t.autoPlay) t.Play();
        }

        /// <summary>Own setup of the component kinds (button, label, bars ...) before the bindings run.</summary>
        internal virtual void ConstructExtension(PackageComponent desc) { }
    }
}

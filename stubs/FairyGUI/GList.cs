// Stand-in for the FairyGUI UI library: GList (items from a pool, selection, onClickItem); virtual lists keep every item as a child.
using System.Collections.Generic;

namespace FairyGUI
{
    /// <summary>
    /// Items come from the pool or are created from defaultItem (package description key
    /// "defaultItem"). Selection is the selected state of the button items.
    /// </summary>
    public class GList : GComponent
    {
        internal string defaultItem;
        public ListItemRenderer itemRenderer;
        public int columnCount { get; set; }
        public ListSelectionMode selectionMode { get; set; }

        readonly Dictionary<string, Queue<GObject>> _pool = new Dictionary<string, Queue<GObject>>();
        bool _virtual;
        int _numItems;

        public EventListener onClickItem { get { return GetListener("onClickItem"); } }

        GObject GetFromPool(string url)
        {
            url = UIPackage.NormalizeURL(string.IsNullOrEmpty(url) ? defaultItem : url);
            Queue<GObject> q;
            GObject obj = url != null && _pool.TryGetValue(url, out q) && q.Count > 0 ? q.Dequeue() : UIPackage.CreateObjectFromURL(url);
            if (obj != null) obj.visible = true;
            return obj;
        }

        void ReturnToPool(GObject obj)
        {
            string url = obj.resourceURL;
            if (url == null) return;
            Queue<GObject> q;
            if (!_pool.TryGetValue(url, out q))
            {
                q = new Queue<GObject>();
                _pool[url] = q;
            }
            q.Enqueue(obj);
        }

        public GObject AddItemFromPool() { return AddItemFromPool(null); }

        public GObject AddItemFromPool(string url) { return AddChild(GetFromPool(url)); }

        /// <summary>Button items leave their selected state to the list.</summary>
        public override GObject AddChildAt(GObject child, int index)
        {
            base.AddChildAt(child, index);
            var button = child as GButton;
            if (button != null)
            {
                button.selected = false;
                button.changeStateOnClick = false;
            }
            return child;
        }

        public void RemoveChildToPool(GObject child)
        {
            RemoveChild(child);
            ReturnToPool(child);
        }

        public int selectedIndex
        {
            get
            {
                for (int i = 0; i < numChildren; i++)
                {
                    var b = _children[i] as GButton;
                    if (b != null && b.selected) return ChildIndexToItemIndex(i);
                }
                return -1;
            }
            set
            {
                if (value >= 0 && value < numItems)
                {
                    if (selectionMode != ListSelectionMode.Single) ClearSelection();
                    AddSelection(value, false);
                }
                else
                    ClearSelection();
            }
        }

        public List<int> GetSelection()
        {
            var result = new List<int>();
            for (int i = 0; i < numChildren; i++)
            {
                var b = _children[i] as GButton;
                if (b != null && b.selected) result.Add(ChildIndexToItemIndex(i));
            }
            return result;
        }

        public void AddSelection(int index, bool scrollItToView = false)
        {
            if (selectionMode == ListSelectionMode.None) return;
            if (selectionMode == ListSelectionMode.Single) ClearSelection();
            if (scrollItToView) ScrollToView(index);
            var b = index >= 0 && index < numChildren ? _children[index] as GButton : null;
            if (b != null) b.selected = true;
        }

        public void ClearSelection()
        {
            foreach (var c in _children)
            {
                var b = c as GButton;
                if (b != null) b.selected = false;
            }
        }

        public void SelectNone() { ClearSelection(); }

        /// <summary>Item selection and onClickItem, as a click on an item (or inside one) does.</summary>
        internal override void HandleClick(GObject target)
        {
            GObject item = target;
            while (item != null && item.parent != this) item = item.parent;
            if (item == null || !touchable) return;
            var button = item as GButton;
            if (button != null && selectionMode != ListSelectionMode.None)
            {
                if (selectionMode == ListSelectionMode.Single)
                {
                    if (!button.selected)
                    {
                        ClearSelection();
                        button.selected = true;
                    }
                }
                else
                    button.selected = !button.selected;
            }
            DispatchEvent("onClickItem", item);
        }

        /// <summary>
        /// Empty in this stub, so the list keeps its size; FairyGUI resizes the list to fit its
        /// items.
        /// </summary>
        public void ResizeToFit() { }

        public void ScrollToView(int index)
        {
            if (scrollPane != null && index >= 0 && index < numChildren)
                scrollPane.ScrollToView(_children[index], false, false);
        }

        public GObject GetItem(int index) { return GetChildAt(ItemIndexToChildIndex(index)); }
        /// <summary>
        /// Both mappings give the index unchanged here, even for a virtual list; FairyGUI offsets a
        /// virtual list's indices by its first shown item.
        /// </summary>
        public int ChildIndexToItemIndex(int index) { return index; }
        public int ItemIndexToChildIndex(int index) { return index; }

        public void SetVirtual() { _virtual = true; }
        public void RefreshVirtualList() { numItems = _numItems; }

        /// <summary>
        /// Makes the list hold this many items (taken from the pool or made from defaultItem) and
        /// calls itemRenderer for each of them.
        /// </summary>
        public int numItems
        {
            get { return _virtual ? _numItems : numChildren; }
            set
            {
                if (value < 0) value = 0;
                _numItems = value;
                for (int i = numChildren; i < value; i++)
                    AddItemFromPool();
                while (numChildren > value)
                    RemoveChildToPool(_children[numChildren - 1]);
                if (itemRenderer != null)
                    for (int i = 0; i < value; i++)
                        itemRenderer(i, GetChildAt(i));
            }
        }

        internal override void SetupAfterAdd(PackageChild desc)
        {
            base.SetupAfterAdd(desc);
            if (desc.defaultItem != null) defaultItem = desc.defaultItem;
            if (desc.selectionMode == "multiple") selectionMode = ListSelectionMode.Multiple;
            else if (desc.selectionMode == "none") selectionMode = ListSelectionMode.None;
            SetupScroll(ScrollType.Vertical);
            if (desc.items != null)
                for (int i = 0; i < desc.items.Count; i++)
                {
                    var item = AddItemFromPool(desc.items[i]);
                    if (desc.values != null && i < desc.values.Count) item.name = desc.values[i];
                }
        }

        public override void Dispose()
        {
            foreach (var q in _pool.Values)
                foreach (var obj in q) obj.Dispose();
            _pool.Clear();
            base.Dispose();
        }
    }
}

// Stand-in for the FairyGUI UI library: component kinds (GButton, GLabel, GProgressBar, GSlider, GComboBox).
using System.Collections.Generic;

namespace FairyGUI
{
    /// <summary>
    /// title and icon show in the children named "title" and "icon"; the selected state shows in
    /// the page "down"/"up" of the controller named "button" when the component has one. A button
    /// bound to a controller of its parent (package keys "controller"/"page") selects that page when
    /// clicked and is selected while the page is shown.
    /// </summary>
    public class GButton : GComponent
    {
        GObject _titleObject;
        GObject _iconObject;
        Controller _buttonController;
        Controller _relatedController;
        string _relatedPage;
        string _title;
        string _icon;
        string _selectedIcon;
        bool _selected;

        public ButtonMode mode = ButtonMode.Common;
        internal bool changeStateOnClick = true;
        public int _downEffect;
        public float _downEffectValue;

        public EventListener onChanged { get { return GetListener("onChanged"); } }

        public override string icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                ShowIcon();
            }
        }

        public string title
        {
            get { return _title; }
            set
            {
                _title = value;
                if (_titleObject != null) _titleObject.text = value;
            }
        }

        public override string text { get { return title; } set { title = value; } }

        public string selectedIcon { get { return _selectedIcon; } set { _selectedIcon = value; ShowIcon(); } }

        /// <summary>A Common button is never selected.</summary>
        public bool selected
        {
            get { return _selected; }
            set
            {
                // Setting selected in code leaves the related controller's page as it is here, so
                // only a click (HandleClick) moves it; in FairyGUI, selecting a button bound to a
                // controller also selects its page.
                if (mode == ButtonMode.Common || _selected == value) return;
                _selected = value;
                if (_buttonController != null && _buttonController.HasPage("down"))
                    _buttonController.selectedPage = _selected ? "down" : "up";
                if (_selectedIcon != null) ShowIcon();
            }
        }

        /// <summary>
        /// Runs the button's own reaction to a click (selected state per mode, related controller page,
        /// onChanged); clickCall also runs the click itself (onClick listeners, bubbling).
        /// </summary>
        public void FireClick(bool downEffect = true, bool clickCall = false)
        {
            // downEffect is ignored here; in FairyGUI it makes a Common button briefly show its
            // pressed state.
            if (clickCall) SimulateClick();
            else HandleClick(this);
        }

        void ShowIcon()
        {
            if (_iconObject != null) _iconObject.icon = _selected && _selectedIcon != null ? _selectedIcon : _icon;
        }

        internal override void HandleClick(GObject target)
        {
            if (!touchable) return;
            if (mode == ButtonMode.Check && changeStateOnClick)
            {
                selected = !_selected;
                DispatchEvent("onChanged");
            }
            else if (mode == ButtonMode.Radio && changeStateOnClick && !_selected)
            {
                selected = true;
                DispatchEvent("onChanged");
            }
            if (_relatedController != null && (mode == ButtonMode.Common || _selected))
                _relatedController.selectedPage = _relatedPage;
        }

        internal override void HandleControllerChanged(Controller c)
        {
            if (c == _relatedController)
                selected = _relatedPage == c.selectedPage;
        }

        internal override void ConstructExtension(PackageComponent desc)
        {
            if (desc.mode == "Check") mode = ButtonMode.Check;
            else if (desc.mode == "Radio") mode = ButtonMode.Radio;
            _buttonController = GetController("button");
            _titleObject = GetChild("title");
            _iconObject = GetChild("icon");
            if (_titleObject != null && _title == null) _title = _titleObject.text;
            if (_iconObject != null && _icon == null) _icon = _iconObject.icon;
        }

        internal override void SetupAfterAdd(PackageChild desc)
        {
            base.SetupAfterAdd(desc);
            if (desc.mode == "Check") mode = ButtonMode.Check;
            else if (desc.mode == "Radio") mode = ButtonMode.Radio;
            else if (desc.mode == "Common") mode = ButtonMode.Common;
            if (desc.title != null) title = desc.title;
            if (desc.selected != null) selected = desc.selected.Value;
            if (desc.controller != null && parent != null)
            {
                _relatedController = parent.GetController(desc.controller);
                _relatedPage = desc.page;
                if (_relatedController != null) HandleControllerChanged(_relatedController);
            }
        }
    }

    public class GLabel : GComponent
    {
        GObject _titleObject;
        GObject _iconObject;
        string _title;
        string _icon;

        public override string icon
        {
            get { return _iconObject != null ? _iconObject.icon : _icon; }
            set { _icon = value; if (_iconObject != null) _iconObject.icon = value; }
        }

        public string title
        {
            get { return _titleObject != null ? _titleObject.text : _title; }
            set { _title = value; if (_titleObject != null) _titleObject.text = value; }
        }

        public override string text { get { return title; } set { title = value; } }

        internal GTextInput input { get { return _titleObject as GTextInput; } }

        internal override void ConstructExtension(PackageComponent desc)
        {
            _titleObject = GetChild("title");
            _iconObject = GetChild("icon");
        }

        internal override void SetupAfterAdd(PackageChild desc)
        {
            base.SetupAfterAdd(desc);
            if (desc.title != null) title = desc.title;
        }
    }

    /// <summary>The child "title" shows the value as a percentage.</summary>
    public class GProgressBar : GComponent
    {
        double _max = 100, _value;
        GObject _titleObject;

        public double max { get { return _max; } set { _max = value; Update(_value); } }

        public double value
        {
            get { return _value; }
            set
            {
                GTween.Kill(this, TweenPropType.Progress);
                _value = value;
                Update(_value);
            }
        }

        /// <summary>value becomes the end value at once; the shown value moves there in duration seconds.</summary>
        public GTweener TweenValue(double value, float duration)
        {
            double oldValue = _value;
            var tweener = GTween.GetTween(this, TweenPropType.Progress);
            if (tweener != null)
            {
                oldValue = tweener.d;
                tweener.Kill(false);
            }
            _value = value;
            var t = GTween.ToDouble(oldValue, _value, duration).SetTarget(this, TweenPropType.Progress);
            t.linear = true;
            return t;
        }

        /// <summary>The shown value (a tween moves it; value is already the end value).</summary>
        internal double shownValue { get; private set; }

        /// <summary>
        /// Only the title changes here; FairyGUI's progress bar also resizes or fills its bar child
        /// to match the percentage.
        /// </summary>
        internal void Update(double newValue)
        {
            shownValue = newValue;
            if (_titleObject == null) return;
            double percent = _max > 0 ? System.Math.Min(1, System.Math.Max(0, newValue / _max)) : 0;
            _titleObject.text = System.Math.Floor(percent * 100) + "%";
        }

        internal override void ConstructExtension(PackageComponent desc)
        {
            _titleObject = GetChild("title");
            Update(_value);
        }

        internal override void SetupAfterAdd(PackageChild desc)
        {
            base.SetupAfterAdd(desc);
            if (desc.max != null) _max = desc.max.Value;
            if (desc.value != null) _value = desc.value.Value;
            Update(_value);
        }
    }

    public class GSlider : GComponent
    {
        double _min, _max = 100, _value;
        GObject _titleObject;

        public EventListener onChanged { get { return GetListener("onChanged"); } }

        public double min { get { return _min; } set { _min = value; Update(); } }
        public double max { get { return _max; } set { _max = value; Update(); } }
        public double value { get { return _value; } set { _value = value; Update(); } }

        void Update()
        {
            if (_titleObject != null) _titleObject.text = "" + System.Math.Floor(_value);
        }

        internal override void ConstructExtension(PackageComponent desc)
        {
            _titleObject = GetChild("title");
            Update();
        }

        internal override void SetupAfterAdd(PackageChild desc)
        {
            base.SetupAfterAdd(desc);
            if (desc.max != null) _max = desc.max.Value;
            if (desc.value != null) _value = desc.value.Value;
            Update();
        }

        /// <summary>What dragging the grip to a value does.</summary>
        internal void SimulateDrag(double newValue)
        {
            _value = System.Math.Max(_min, System.Math.Min(_max, newValue));
            Update();
            DispatchEvent("onChanged");
        }
    }

    /// <summary>The drop-down is not shown; the screen device picks an item directly.</summary>
    public class GComboBox : GComponent
    {
        GObject _titleObject;
        string _title;
        int _selectedIndex = -1;
        string[] _values = new string[0];
        Controller _selectionController;

        /// <summary>The item texts (items reads and replaces this list).</summary>
        public readonly List<string> itemList = new List<string>();

        public EventListener onChanged { get { return GetListener("onChanged"); } }

        public string title
        {
            get { return _titleObject != null ? _titleObject.text : _title; }
            set { _title = value; if (_titleObject != null) _titleObject.text = value; }
        }

        public override string text { get { return title; } set { title = value; } }

        public string[] items
        {
            get { return itemList.ToArray(); }
            set
            {
                itemList.Clear();
                if (value != null) itemList.AddRange(value);
                if (itemList.Count > 0)
                {
                    if (_selectedIndex >= itemList.Count) _selectedIndex = itemList.Count - 1;
                    else if (_selectedIndex == -1) _selectedIndex = 0;
                    text = itemList[_selectedIndex];
                }
                else
                {
                    text = string.Empty;
                    _selectedIndex = -1;
                }
            }
        }

        public string[] values { get { return _values; } set { _values = value ?? new string[0]; } }

        public int selectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value) return;
                // The selection controller keeps its page here, and only SimulateSelect moves it;
                // in FairyGUI, setting selectedIndex also updates that controller.
                _selectedIndex = value;
                text = _selectedIndex >= 0 && _selectedIndex < itemList.Count ? itemList[_selectedIndex] : string.Empty;
            }
        }

        public string value
        {
            get { return _selectedIndex >= 0 && _selectedIndex < _values.Length ? _values[_selectedIndex] : null; }
            set { selectedIndex = System.Array.IndexOf(_values, value); }
        }

        /// <summary>What picking an item in the drop-down does.</summary>
        internal void SimulateSelect(int index)
        {
            if (index < 0 || index >= itemList.Count) return;
            selectedIndex = index;
            if (_selectionController != null) _selectionController.selectedIndex = index;
            DispatchEvent("onChanged");
        }

        internal override void ConstructExtension(PackageComponent desc)
        {
            _titleObject = GetChild("title");
        }

        internal override void SetupAfterAdd(PackageChild desc)
        {
            base.SetupAfterAdd(desc);
            if (desc.values != null) values = desc.values.ToArray();
            if (desc.items != null) items = desc.items.ToArray();
            if (desc.controller != null && parent != null) _selectionController = parent.GetController(desc.controller);
        }
    }
}

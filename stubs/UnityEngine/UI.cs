// Stand-in for the Unity engine: UGUI (UnityEngine.UI) and UnityEngine.EventSystems — state only, nothing is drawn.
// UguiScreen is the text device for UGUI: it prints the active Canvas trees and clicks/types by path of names.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
    }

    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        internal PointerEventData() { }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Camera pressEventCamera { get; set; }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        [SerializeField] protected Color m_Color = Color.white;
        public virtual Color color { get => m_Color; set => m_Color = value; }
        public RectTransform rectTransform => transform as RectTransform;
        public virtual void SetNativeSize() { }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Text : Graphic
    {
        [SerializeField] protected string m_Text = "";
        [SerializeField] Font m_Font;
        [SerializeField] int m_FontSize = 14;
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public Font font { get => m_Font; set => m_Font = value; }
        public int fontSize { get => m_FontSize; set => m_FontSize = value; }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Image : Graphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        [SerializeField] Sprite m_Sprite;
        [SerializeField] Type m_Type;
        [SerializeField] float m_FillAmount = 1f;
        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public Type type { get => m_Type; set => m_Type = value; }
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
        public override void SetNativeSize()
        {
            if (m_Sprite != null && rectTransform != null) rectTransform.sizeDelta = m_Sprite.rect.size;
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class RawImage : Graphic
    {
        [SerializeField] Texture m_Texture;
        [SerializeField] Rect m_UVRect = new Rect(0, 0, 1, 1);
        public Texture texture { get => m_Texture; set => m_Texture = value; }
        public Rect uvRect { get => m_UVRect; set => m_UVRect = value; }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UIBehaviour
    {
        [SerializeField] bool m_Interactable = true;
        [SerializeField] Graphic m_TargetGraphic;
        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
        public Image image { get => m_TargetGraphic as Image; set => m_TargetGraphic = value; }
        /// <summary>
        /// The body is empty in this stub, so nothing becomes selected; Unity's Selectable.Select
        /// makes this object the current selection of the EventSystem.
        /// </summary>
        public virtual void Select() { }
        internal bool Clickable => isActiveAndEnabled && m_Interactable;
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // This stub ignores which pointer button was pressed and any CanvasGroup above the
            // button. Unity invokes onClick only for a left-button click, and only when parent
            // CanvasGroups also allow interaction.
            if (Clickable) m_OnClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        [SerializeField] bool m_IsOn;
        [SerializeField] ToggleGroup m_Group;
        [SerializeField] ToggleEvent m_OnValueChanged = new ToggleEvent();
        public ToggleEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public ToggleGroup group
        {
            get => m_Group;
            set
            {
                m_Group?.toggles.Remove(this);
                m_Group = value;
                m_Group?.Register(this);
                if (m_Group != null && m_IsOn) m_Group.TurnOthersOff(this);
            }
        }
        public bool isOn
        {
            get => m_IsOn;
            set
            {
                if (m_IsOn == value) return;
                // a group that may not be switched off keeps its last toggle on
                if (m_Group != null && !value && m_Group.toggles.TrueForAll(x => x == this || !x.isOn)) return;
                m_IsOn = value;
                if (m_Group != null && value) m_Group.TurnOthersOff(this);
                m_OnValueChanged.Invoke(value);
            }
        }
        protected override void Awake() { m_Group?.Register(this); }
        void OnDestroy() { m_Group?.toggles.Remove(this); }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (Clickable) isOn = !isOn;
        }
    }

    /// <summary>
    /// This stub has no allowSwitchOff, so a group always keeps its last toggle on, and it acts
    /// whether or not the group is active. Unity's ToggleGroup lets all toggles go off when
    /// allowSwitchOff is set.
    /// </summary>
    public class ToggleGroup : UIBehaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
        internal void Register(Toggle t) { if (!toggles.Contains(t)) toggles.Add(t); }
        internal void TurnOthersOff(Toggle t)
        {
            foreach (var x in toggles.ToArray())
                if (x != t && x.isOn) x.isOn = false;
        }
        public IEnumerable<Toggle> ActiveToggles() => toggles.FindAll(x => x.isOn);
    }

    public class InputField : Selectable
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [SerializeField] string m_Text = "";
        [SerializeField] ContentType m_ContentType;
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        public OnChangeEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public ContentType contentType { get => m_ContentType; set => m_ContentType = value; }
        public string text
        {
            get => m_Text;
            set
            {
                value ??= "";
                if (m_Text == value) return;
                // The value is stored as given, and contentType is never applied. Unity's
                // InputField filters the text by its content type and character limit before
                // storing it.
                m_Text = value;
                m_OnValueChanged.Invoke(value);
            }
        }
        // the text device typing into the field: the value changes
        internal void TypeText(string value)
        {
            text = value;
        }
    }

    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        [SerializeField] RectTransform m_Content;
        [SerializeField] bool m_Horizontal = true, m_Vertical = true;
        [SerializeField] MovementType m_MovementType = MovementType.Elastic;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        public RectTransform content { get => m_Content; set => m_Content = value; }
        public bool horizontal { get => m_Horizontal; set => m_Horizontal = value; }
        public bool vertical { get => m_Vertical; set => m_Vertical = value; }
        public MovementType movementType { get => m_MovementType; set => m_MovementType = value; }
        public ScrollRectEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        /// <summary>
        /// StopMovement and the drag handlers have empty bodies in this stub, so content never
        /// moves. Unity's ScrollRect scrolls its content on drag and raises onValueChanged.
        /// </summary>
        public void StopMovement() { }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
    }

    public class Mask : UIBehaviour { }

    public class Shadow : UIBehaviour
    {
        [SerializeField] Vector2 m_EffectDistance = new Vector2(1, -1);
        public Vector2 effectDistance { get => m_EffectDistance; set => m_EffectDistance = value; }
    }

    public class CanvasScaler : UIBehaviour
    {
        [SerializeField] Vector2 m_ReferenceResolution = new Vector2(800, 600);
        [SerializeField] float m_ScaleFactor = 1;
        public Vector2 referenceResolution { get => m_ReferenceResolution; set => m_ReferenceResolution = value; }
        public float scaleFactor { get => m_ScaleFactor; set => m_ScaleFactor = value; }
    }

    public class HorizontalOrVerticalLayoutGroup : UIBehaviour
    {
        [SerializeField] protected bool m_ChildForceExpandWidth = true, m_ChildForceExpandHeight = true, m_ChildControlWidth = true, m_ChildControlHeight = true;
        public bool childForceExpandWidth { get => m_ChildForceExpandWidth; set => m_ChildForceExpandWidth = value; }
        public bool childForceExpandHeight { get => m_ChildForceExpandHeight; set => m_ChildForceExpandHeight = value; }
        public bool childControlWidth { get => m_ChildControlWidth; set => m_ChildControlWidth = value; }
        public bool childControlHeight { get => m_ChildControlHeight; set => m_ChildControlHeight = value; }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }
        [SerializeField] FitMode m_HorizontalFit, m_VerticalFit;
        public FitMode horizontalFit { get => m_HorizontalFit; set => m_HorizontalFit = value; }
        public FitMode verticalFit { get => m_VerticalFit; set => m_VerticalFit = value; }
    }

    public static class LayoutRebuilder
    {
        /// <summary>
        /// The body is empty in this stub, so no layout is ever computed. Unity queues the rect's
        /// layout to be rebuilt before the next canvas update.
        /// </summary>
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }

    public class Dropdown : Selectable
    {
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
        [SerializeField] int m_Value;
        [SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();
        public DropdownEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        /// <summary>
        /// This stub has no option list and does not clamp the value. Unity's Dropdown clamps the
        /// value to the index range of its options, and ignores changes while it has no options.
        /// </summary>
        public int value { get => m_Value; set { if (m_Value == value) return; m_Value = value; m_OnValueChanged.Invoke(value); } }
    }

    // The text device for UGUI: active root objects holding UGUI components, as an indented tree.
    public class UguiScreen : IScreen
    {
        static bool IsUi(GameObject go)
        {
            foreach (var c in go.components)
                if (c is Canvas || c is Graphic || c is Selectable) return true;
            foreach (Transform ch in go.transform)
                if (IsUi(ch.gameObject)) return true;
            return false;
        }

        public void Print(StringBuilder sb)
        {
            foreach (var root in Engine.Roots())
                if (root.activeInHierarchy && IsUi(root)) PrintTree(sb, root, 0);
        }

        static void PrintTree(StringBuilder sb, GameObject go, int depth)
        {
            sb.Append(' ', depth * 2).Append(go.name);
            foreach (var c in go.components)
            {
                if (c.destroyed || !(c is UIBehaviour || c is Canvas) || (c is Behaviour b && !b.enabled)) continue;
                sb.Append(' ').Append(c.GetType().Name);
                if (c is Text t && t.text.Length > 0) sb.Append(" [").Append(t.text.Replace("\n", "\\n")).Append(']');
                if (c is InputField f) sb.Append(" [").Append(f.text).Append(']');
                if (c is Toggle tg && tg.isOn) sb.Append(" [selected]");
                if (c is Selectable s && !s.interactable) sb.Append(" [disabled]");
            }
            sb.Append('\n');
            foreach (Transform ch in go.transform)
                if (ch.gameObject.activeSelf) PrintTree(sb, ch.gameObject, depth + 1);
        }

        static GameObject Find(string path)
        {
            var parts = path.Trim('/').Split(new[] { '/' }, 2);
            foreach (var root in Engine.Roots())
                if (root.name == parts[0] && root.activeInHierarchy)
                {
                    if (parts.Length == 1) return root;
                    var t = FindPath(root.transform, parts[1]);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            return null;
        }

        // like Transform.Find, but a number that names no child picks the child at that index (list items)
        static Transform FindPath(Transform t, string path)
        {
            foreach (var name in path.Split('/'))
            {
                var next = t.Find(name);
                if (next == null && int.TryParse(name, out int i) && i >= 0 && i < t.childCount) next = t.GetChild(i);
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        // press, release and click go to the object's handlers, or to its nearest parent's that has some
        static void Send<T>(GameObject go, PointerEventData e, Action<T, PointerEventData> call) where T : IEventSystemHandler
        {
            for (var t = go.transform; t != null; t = t.parent)
            {
                bool any = false;
                foreach (var h in t.GetComponents<T>())
                    if (!(h is Behaviour b) || b.isActiveAndEnabled) { call(h, e); any = true; }
                if (any) return;
            }
        }

        public bool Click(string path)
        {
            var go = Find(path);
            if (go == null) return false;
            var e = new PointerEventData();
            Send<IPointerDownHandler>(go, e, (h, d) => h.OnPointerDown(d));
            Send<IPointerUpHandler>(go, e, (h, d) => h.OnPointerUp(d));
            Send<IPointerClickHandler>(go, e, (h, d) => h.OnPointerClick(d));
            return true;
        }

        public bool Type(string path, string text)
        {
            var go = Find(path);
            var f = go != null ? go.GetComponent<InputField>() : null;
            if (f == null || !f.isActiveAndEnabled) return false;
            f.TypeText(text);
            return true;
        }
    }
}

namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        [SerializeField] int m_SortingOrder, m_SortingLayerID;
        [SerializeField] string m_SortingLayerName = "Default";
        public int sortingOrder { get => m_SortingOrder; set => m_SortingOrder = value; }
        public string sortingLayerName { get => m_SortingLayerName; set => m_SortingLayerName = value; }
        public int sortingLayerID { get => m_SortingLayerID; set => m_SortingLayerID = value; }
        internal bool isRootCanvas => transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;
    }

    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] float m_Alpha = 1;
        public float alpha { get => m_Alpha; set => m_Alpha = Mathf.Clamp01(value); }
    }

    public class RectTransform : Transform
    {
        [SerializeField] Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f), m_AnchorMax = new Vector2(0.5f, 0.5f);
        [SerializeField] Vector2 m_SizeDelta = new Vector2(100, 100), m_Pivot = new Vector2(0.5f, 0.5f);

        public Vector2 sizeDelta { get => m_SizeDelta; set => m_SizeDelta = value; }
        public Vector2 pivot { get => m_Pivot; set => m_Pivot = value; }
        public Vector2 anchoredPosition
        {
            get => new Vector2(localPos.x, localPos.y) - AnchorReference();
            set { var r = AnchorReference(); localPos = new Vector3(value.x + r.x, value.y + r.y, localPos.z); }
        }
        public Vector3 anchoredPosition3D
        {
            get { var a = anchoredPosition; return new Vector3(a.x, a.y, localPos.z); }
            set { anchoredPosition = value; localPos.z = value.z; }
        }

        Vector2 ParentSize() => parentT is RectTransform p ? p.rect.size : new Vector2(Screen.width, Screen.height);

        // the local position of the anchor reference point inside the parent's rect
        Vector2 AnchorReference()
        {
            if (!(parentT is RectTransform p)) return Vector2.zero;
            var pr = p.rect;
            var size = pr.size;
            var anchorPoint = m_AnchorMin + Vector2.Scale(m_AnchorMax - m_AnchorMin, m_Pivot);
            return pr.position + Vector2.Scale(size, anchorPoint);
        }

        public Rect rect
        {
            get
            {
                // a root canvas covers the screen
                var size = GetComponent<Canvas>() is Canvas c && c.isRootCanvas ? new Vector2(Screen.width, Screen.height)
                    : Vector2.Scale(ParentSize(), m_AnchorMax - m_AnchorMin) + m_SizeDelta;
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        public Vector2 offsetMin
        {
            get => anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot);
            set
            {
                var d = value - offsetMin;
                m_SizeDelta -= d;
                anchoredPosition += Vector2.Scale(d, Vector2.one - m_Pivot);
            }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot);
            set
            {
                var d = value - offsetMax;
                m_SizeDelta += d;
                anchoredPosition += Vector2.Scale(d, m_Pivot);
            }
        }
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // The camera is ignored and the result is always true in this stub. Unity casts a ray
            // through the rect's plane using the camera, and returns false when the ray misses
            // that plane.
            localPoint = rect.InverseTransformPoint(screenPoint);
            return true;
        }
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => cam != null ? (Vector2)cam.WorldToScreenPoint(worldPoint) : (Vector2)worldPoint;
    }
}

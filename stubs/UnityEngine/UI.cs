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
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnRectTransformDimensionsChange() { }
        protected virtual void OnTransformParentChanged() { }
        protected virtual void OnCanvasGroupChanged() { }
        public virtual bool IsActive() => isActiveAndEnabled;
        public bool IsDestroyed() => destroyed;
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
    public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
    public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { currentInputModule = null; }
        public object currentInputModule { get; }
        public GameObject selectedObject { get; set; }
        public bool used { get; private set; }
        public void Use() => used = true;
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
        public float distance;
        public Vector2 screenPosition;
        public bool isValid => gameObject != null;
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left, Right, Middle }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public Vector2 scrollDelta { get; set; }
        public int pointerId { get; set; }
        public int clickCount { get; set; } = 1;
        public float clickTime { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }
        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public GameObject rawPointerPress { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public Camera pressEventCamera { get; set; }
        public Camera enterEventCamera { get; set; }
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
        public bool IsPointerOverGameObject() => false;
        public bool IsPointerOverGameObject(int pointerId) => false;
        public void RaycastAll(PointerEventData eventDataCurrentPosition, List<RaycastResult> raycastResults) => raycastResults.Clear();
        protected override void OnEnable() { if (current == null) current = this; }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
        public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, e) => h.OnPointerClick((PointerEventData)e);
        public static EventFunction<IPointerDownHandler> pointerDownHandler => (h, e) => h.OnPointerDown((PointerEventData)e);
        public static EventFunction<IPointerUpHandler> pointerUpHandler => (h, e) => h.OnPointerUp((PointerEventData)e);
        public static EventFunction<IBeginDragHandler> beginDragHandler => (h, e) => h.OnBeginDrag((PointerEventData)e);
        public static EventFunction<IDragHandler> dragHandler => (h, e) => h.OnDrag((PointerEventData)e);
        public static EventFunction<IEndDragHandler> endDragHandler => (h, e) => h.OnEndDrag((PointerEventData)e);
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            bool any = false;
            if (target == null) return false;
            foreach (var h in target.GetComponents<T>())
                if (!(h is Behaviour b) || b.isActiveAndEnabled) { functor(h, eventData); any = true; }
            return any;
        }
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            for (var t = root != null ? root.transform : null; t != null; t = t.parent)
                if (Execute(t.gameObject, eventData, callbackFunction)) return t.gameObject;
            return null;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        [SerializeField] protected Color m_Color = Color.white;
        [SerializeField] protected Material m_Material;
        [SerializeField] bool m_RaycastTarget = true;
        public virtual Color color { get => m_Color; set => m_Color = value; }
        public virtual Material material { get => m_Material; set => m_Material = value; }
        public virtual Material materialForRendering => m_Material;
        public virtual Texture mainTexture => null;
        public bool raycastTarget { get => m_RaycastTarget; set => m_RaycastTarget = value; }
        public RectTransform rectTransform => transform as RectTransform;
        public Canvas canvas => GetComponentInParent<Canvas>();
        public virtual void SetAllDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual void SetNativeSize() { }
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { var c = color; c.a = alpha; color = c; }
        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) => color = targetColor;
    }

    public class MaskableGraphic : Graphic
    {
        [SerializeField] bool m_Maskable = true;
        public bool maskable { get => m_Maskable; set => m_Maskable = value; }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Text : MaskableGraphic
    {
        [SerializeField] protected string m_Text = "";
        [SerializeField] Font m_Font;
        [SerializeField] int m_FontSize = 14;
        [SerializeField] TextAnchor m_Alignment;
        [SerializeField] bool m_SupportRichText = true;
        [SerializeField] float m_LineSpacing = 1;
        [SerializeField] HorizontalWrapMode m_HorizontalOverflow;
        [SerializeField] VerticalWrapMode m_VerticalOverflow;
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public Font font { get => m_Font; set => m_Font = value; }
        public int fontSize { get => m_FontSize; set => m_FontSize = value; }
        public TextAnchor alignment { get => m_Alignment; set => m_Alignment = value; }
        public bool supportRichText { get => m_SupportRichText; set => m_SupportRichText = value; }
        public float lineSpacing { get => m_LineSpacing; set => m_LineSpacing = value; }
        public HorizontalWrapMode horizontalOverflow { get => m_HorizontalOverflow; set => m_HorizontalOverflow = value; }
        public VerticalWrapMode verticalOverflow { get => m_VerticalOverflow; set => m_VerticalOverflow = value; }
        public float preferredWidth => (m_Text?.Length ?? 0) * m_FontSize;
        public float preferredHeight => m_FontSize * m_LineSpacing * (1 + (m_Text ?? "").Split('\n').Length - 1);
    }


    [RequireComponent(typeof(RectTransform))]
    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        [SerializeField] Sprite m_Sprite;
        [SerializeField] Type m_Type;
        [SerializeField] bool m_PreserveAspect;
        [SerializeField] FillMethod m_FillMethod = FillMethod.Radial360;
        [SerializeField] float m_FillAmount = 1f;
        [SerializeField] bool m_FillClockwise = true;
        [SerializeField] int m_FillOrigin;
        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public Sprite overrideSprite { get => m_Sprite; set => m_Sprite = value; }
        public Type type { get => m_Type; set => m_Type = value; }
        public bool preserveAspect { get => m_PreserveAspect; set => m_PreserveAspect = value; }
        public FillMethod fillMethod { get => m_FillMethod; set => m_FillMethod = value; }
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
        public bool fillClockwise { get => m_FillClockwise; set => m_FillClockwise = value; }
        public int fillOrigin { get => m_FillOrigin; set => m_FillOrigin = value; }
        public override Texture mainTexture => m_Sprite?.texture;
        public override void SetNativeSize()
        {
            if (m_Sprite != null && rectTransform != null) rectTransform.sizeDelta = m_Sprite.rect.size;
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        [SerializeField] Rect m_UVRect = new Rect(0, 0, 1, 1);
        public Texture texture { get => m_Texture; set => m_Texture = value; }
        public Rect uvRect { get => m_UVRect; set => m_UVRect = value; }
        public override Texture mainTexture => m_Texture;
    }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, selectedColor, disabledColor;
        public float colorMultiplier, fadeDuration;
        public static ColorBlock defaultColorBlock => new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = Color.gray, selectedColor = Color.white, disabledColor = Color.gray, colorMultiplier = 1, fadeDuration = 0.1f };
    }

    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UIBehaviour
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }
        [SerializeField] bool m_Interactable = true;
        [SerializeField] Graphic m_TargetGraphic;
        [SerializeField] Transition m_Transition = Transition.ColorTint;
        [SerializeField] ColorBlock m_Colors = ColorBlock.defaultColorBlock;
        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
        public Graphic targetGraphic { get => m_TargetGraphic; set => m_TargetGraphic = value; }
        public Image image { get => m_TargetGraphic as Image; set => m_TargetGraphic = value; }
        public Transition transition { get => m_Transition; set => m_Transition = value; }
        public ColorBlock colors { get => m_Colors; set => m_Colors = value; }
        public virtual bool IsInteractable() => m_Interactable;
        public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable()) m_OnClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        [SerializeField] bool m_IsOn;
        [SerializeField] ToggleGroup m_Group;
        [SerializeField] ToggleEvent m_OnValueChanged = new ToggleEvent();
        public Graphic graphic;
        public ToggleEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public ToggleGroup group
        {
            get => m_Group;
            set
            {
                m_Group?.UnregisterToggle(this);
                m_Group = value;
                m_Group?.RegisterToggle(this);
                if (m_Group != null && m_IsOn) m_Group.NotifyToggleOn(this);
            }
        }
        public bool isOn { get => m_IsOn; set => Set(value, true); }
        public void SetIsOnWithoutNotify(bool value) => Set(value, false);
        void Set(bool value, bool notify)
        {
            if (m_IsOn == value) return;
            if (m_Group != null && !value && !m_Group.allowSwitchOff && m_Group.IsOnlyOn(this)) return;
            m_IsOn = value;
            if (m_Group != null && value) m_Group.NotifyToggleOn(this, notify);
            if (graphic != null) graphic.enabled = value;
            if (notify) m_OnValueChanged.Invoke(value);
        }
        protected override void Awake() { m_Group?.RegisterToggle(this); }
        protected override void OnDestroy() { m_Group?.UnregisterToggle(this); }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable()) isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        [SerializeField] bool m_AllowSwitchOff;
        readonly List<Toggle> toggles = new List<Toggle>();
        public bool allowSwitchOff { get => m_AllowSwitchOff; set => m_AllowSwitchOff = value; }
        public void RegisterToggle(Toggle t) { if (!toggles.Contains(t)) toggles.Add(t); }
        public void UnregisterToggle(Toggle t) => toggles.Remove(t);
        internal bool IsOnlyOn(Toggle t) => toggles.TrueForAll(x => x == t || !x.isOn);
        public void NotifyToggleOn(Toggle t, bool sendCallback = true)
        {
            foreach (var x in toggles.ToArray())
                if (x != t && x.isOn) { if (sendCallback) x.isOn = false; else x.SetIsOnWithoutNotify(false); }
        }
        public bool AnyTogglesOn() => toggles.Exists(x => x.isOn);
        public IEnumerable<Toggle> ActiveToggles() => toggles.FindAll(x => x.isOn);
        public void SetAllTogglesOff(bool sendCallback = true)
        {
            bool old = m_AllowSwitchOff;
            m_AllowSwitchOff = true;
            foreach (var x in toggles.ToArray()) if (sendCallback) x.isOn = false; else x.SetIsOnWithoutNotify(false);
            m_AllowSwitchOff = old;
        }
    }

    public class InputField : Selectable
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
        public enum InputType { Standard, AutoCorrect, Password }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [SerializeField] string m_Text = "";
        [SerializeField] Text m_TextComponent;
        [SerializeField] Graphic m_Placeholder;
        [SerializeField] int m_CharacterLimit;
        [SerializeField] ContentType m_ContentType;
        [SerializeField] LineType m_LineType;
        [SerializeField] InputType m_InputType;
        [SerializeField] bool m_ReadOnly;
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();
        public OnChangeEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public SubmitEvent onEndEdit { get => m_OnEndEdit; set => m_OnEndEdit = value; }
        public Text textComponent { get => m_TextComponent; set => m_TextComponent = value; }
        public Graphic placeholder { get => m_Placeholder; set => m_Placeholder = value; }
        public int characterLimit { get => m_CharacterLimit; set => m_CharacterLimit = value; }
        public ContentType contentType { get => m_ContentType; set => m_ContentType = value; }
        public LineType lineType { get => m_LineType; set => m_LineType = value; }
        public InputType inputType { get => m_InputType; set => m_InputType = value; }
        public bool readOnly { get => m_ReadOnly; set => m_ReadOnly = value; }
        public bool isFocused { get; private set; }
        public string text { get => m_Text; set => SetText(value, true); }
        public void SetTextWithoutNotify(string value) => SetText(value, false);
        void SetText(string value, bool notify)
        {
            value ??= "";
            if (m_CharacterLimit > 0 && value.Length > m_CharacterLimit) value = value.Substring(0, m_CharacterLimit);
            if (m_Text == value) return;
            m_Text = value;
            if (m_TextComponent != null) m_TextComponent.text = value;
            if (m_Placeholder != null) m_Placeholder.enabled = value.Length == 0;
            if (notify) m_OnValueChanged.Invoke(value);
        }
        internal void TypeText(string value)
        {
            isFocused = true;
            text = value;
            isFocused = false;
            m_OnEndEdit.Invoke(m_Text);
        }
        public void ActivateInputField() => isFocused = true;
        public void DeactivateInputField() => isFocused = false;
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        [SerializeField] float m_MinValue, m_MaxValue = 1, m_Value;
        [SerializeField] bool m_WholeNumbers;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();
        public SliderEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public float minValue { get => m_MinValue; set => m_MinValue = value; }
        public float maxValue { get => m_MaxValue; set => m_MaxValue = value; }
        public bool wholeNumbers { get => m_WholeNumbers; set => m_WholeNumbers = value; }
        public float value
        {
            get => m_Value;
            set
            {
                var v = Mathf.Clamp(value, m_MinValue, m_MaxValue);
                if (m_WholeNumbers) v = Mathf.Round(v);
                if (v == m_Value) return;
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }
        public float normalizedValue { get => Mathf.InverseLerp(m_MinValue, m_MaxValue, m_Value); set => this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value); }
    }

    public class Scrollbar : Selectable
    {
        [Serializable] public class ScrollEvent : UnityEvent<float> { }
        [SerializeField] float m_Value, m_Size = 0.2f;
        [SerializeField] ScrollEvent m_OnValueChanged = new ScrollEvent();
        public ScrollEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public float size { get => m_Size; set => m_Size = Mathf.Clamp01(value); }
        public float value { get => m_Value; set { var v = Mathf.Clamp01(value); if (v == m_Value) return; m_Value = v; m_OnValueChanged.Invoke(v); } }
    }

    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        public enum ScrollbarVisibility { Permanent, AutoHide, AutoHideAndExpandViewport }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        [SerializeField] RectTransform m_Content, m_Viewport;
        [SerializeField] bool m_Horizontal = true, m_Vertical = true, m_Inertia = true;
        [SerializeField] MovementType m_MovementType = MovementType.Elastic;
        [SerializeField] float m_Elasticity = 0.1f, m_DecelerationRate = 0.135f, m_ScrollSensitivity = 1f;
        [SerializeField] Scrollbar m_HorizontalScrollbar, m_VerticalScrollbar;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        public RectTransform content { get => m_Content; set => m_Content = value; }
        public RectTransform viewport { get => m_Viewport; set => m_Viewport = value; }
        public bool horizontal { get => m_Horizontal; set => m_Horizontal = value; }
        public bool vertical { get => m_Vertical; set => m_Vertical = value; }
        public bool inertia { get => m_Inertia; set => m_Inertia = value; }
        public MovementType movementType { get => m_MovementType; set => m_MovementType = value; }
        public float elasticity { get => m_Elasticity; set => m_Elasticity = value; }
        public float decelerationRate { get => m_DecelerationRate; set => m_DecelerationRate = value; }
        public float scrollSensitivity { get => m_ScrollSensitivity; set => m_ScrollSensitivity = value; }
        public Scrollbar horizontalScrollbar { get => m_HorizontalScrollbar; set => m_HorizontalScrollbar = value; }
        public Scrollbar verticalScrollbar { get => m_VerticalScrollbar; set => m_VerticalScrollbar = value; }
        public ScrollRectEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public Vector2 velocity { get; set; }
        Vector2 normalized = new Vector2(0, 1);
        public Vector2 normalizedPosition
        {
            get => normalized;
            set { normalized = value; m_OnValueChanged.Invoke(value); }
        }
        public float horizontalNormalizedPosition { get => normalized.x; set => normalizedPosition = new Vector2(value, normalized.y); }
        public float verticalNormalizedPosition { get => normalized.y; set => normalizedPosition = new Vector2(normalized.x, value); }
        public void StopMovement() => velocity = Vector2.zero;
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnScroll(PointerEventData data) { }
    }

    public class Mask : UIBehaviour
    {
        [SerializeField] bool m_ShowMaskGraphic = true;
        public bool showMaskGraphic { get => m_ShowMaskGraphic; set => m_ShowMaskGraphic = value; }
    }

    public class RectMask2D : UIBehaviour { }

    public class BaseMeshEffect : UIBehaviour { }

    public class Shadow : BaseMeshEffect
    {
        [SerializeField] Color m_EffectColor = new Color(0, 0, 0, 0.5f);
        [SerializeField] Vector2 m_EffectDistance = new Vector2(1, -1);
        [SerializeField] bool m_UseGraphicAlpha = true;
        public Color effectColor { get => m_EffectColor; set => m_EffectColor = value; }
        public Vector2 effectDistance { get => m_EffectDistance; set => m_EffectDistance = value; }
        public bool useGraphicAlpha { get => m_UseGraphicAlpha; set => m_UseGraphicAlpha = value; }
    }

    public class Outline : Shadow { }

    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight, Expand, Shrink }
        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
        public float scaleFactor { get; set; } = 1;
    }

    public class GraphicRaycaster : UIBehaviour
    {
        public bool ignoreReversedGraphics { get; set; } = true;
    }

    public class LayoutGroup : UIBehaviour
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment;
        public RectOffset padding { get => m_Padding; set => m_Padding = value; }
        public TextAnchor childAlignment { get => m_ChildAlignment; set => m_ChildAlignment = value; }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }

    public class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing;
        [SerializeField] protected bool m_ChildForceExpandWidth = true, m_ChildForceExpandHeight = true, m_ChildControlWidth = true, m_ChildControlHeight = true;
        public float spacing { get => m_Spacing; set => m_Spacing = value; }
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
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }

    public static class LayoutRebuilder
    {
        public static void MarkLayoutForRebuild(RectTransform rect) { }
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
    }

    public class Dropdown : Selectable
    {
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
        [Serializable] public class OptionData
        {
            public string text;
            public Sprite image;
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }
        [SerializeField] int m_Value;
        [SerializeField] List<OptionData> m_Options = new List<OptionData>();
        [SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();
        public List<OptionData> options { get => m_Options; set => m_Options = value; }
        public DropdownEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public int value { get => m_Value; set { if (m_Value == value) return; m_Value = value; m_OnValueChanged.Invoke(value); } }
        public void AddOptions(List<string> opts) { foreach (var o in opts) m_Options.Add(new OptionData(o)); }
        public void ClearOptions() => m_Options.Clear();
        public void RefreshShownValue() { }
    }

    // text device for UGUI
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
                if (c is Graphic g && !(c is Text) && !(c is Image) && !(c is RawImage)) continue;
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
                    var t = root.transform.Find(parts[1]);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            return null;
        }

        public bool Click(string path)
        {
            var go = Find(path);
            if (go == null) return false;
            var e = new PointerEventData(EventSystem.current) { pointerPress = go, rawPointerPress = go, pointerEnter = go };
            ExecuteEvents.ExecuteHierarchy(go, e, ExecuteEvents.pointerDownHandler);
            ExecuteEvents.ExecuteHierarchy(go, e, ExecuteEvents.pointerUpHandler);
            ExecuteEvents.ExecuteHierarchy(go, e, ExecuteEvents.pointerClickHandler);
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
    [Serializable]
    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int horizontal => left + right;
        public int vertical => top + bottom;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100;
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public float scaleFactor { get; set; } = 1;
        public bool pixelPerfect { get; set; }
        public bool isRootCanvas => transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;
        public Canvas rootCanvas { get { Canvas r = this; for (var t = transform.parent; t != null; t = t.parent) { var c = t.GetComponent<Canvas>(); if (c != null) r = c; } return r; } }
        public static void ForceUpdateCanvases() { }
    }

    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] float m_Alpha = 1;
        [SerializeField] bool m_Interactable = true, m_BlocksRaycasts = true, m_IgnoreParentGroups;
        public float alpha { get => m_Alpha; set => m_Alpha = Mathf.Clamp01(value); }
        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
        public bool blocksRaycasts { get => m_BlocksRaycasts; set => m_BlocksRaycasts = value; }
        public bool ignoreParentGroups { get => m_IgnoreParentGroups; set => m_IgnoreParentGroups = value; }
    }

    public class RectTransform : Transform
    {
        [SerializeField] Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f), m_AnchorMax = new Vector2(0.5f, 0.5f);
        [SerializeField] Vector2 m_SizeDelta = new Vector2(100, 100), m_Pivot = new Vector2(0.5f, 0.5f);

        public enum Edge { Left, Right, Top, Bottom }
        public enum Axis { Horizontal, Vertical }

        public Vector2 anchorMin { get => m_AnchorMin; set => m_AnchorMin = value; }
        public Vector2 anchorMax { get => m_AnchorMax; set => m_AnchorMax = value; }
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
            var anchorPoint = Vector2.Lerp(m_AnchorMin, m_AnchorMax, 0) + Vector2.Scale(m_AnchorMax - m_AnchorMin, m_Pivot);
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

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            var parent = ParentSize();
            var s = m_SizeDelta;
            int i = (int)axis;
            s[i] = size - parent[i] * (m_AnchorMax[i] - m_AnchorMin[i]);
            m_SizeDelta = s;
        }

        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
        {
            int axis = edge == Edge.Top || edge == Edge.Bottom ? 1 : 0;
            bool end = edge == Edge.Top || edge == Edge.Right;
            var min = m_AnchorMin; var max = m_AnchorMax;
            min[axis] = max[axis] = end ? 1 : 0;
            m_AnchorMin = min; m_AnchorMax = max;
            var s = m_SizeDelta; s[axis] = size; m_SizeDelta = s;
            var a = anchoredPosition;
            a[axis] = end ? -inset - size * (1 - m_Pivot[axis]) : inset + size * m_Pivot[axis];
            anchoredPosition = a;
        }

        public void GetLocalCorners(Vector3[] corners)
        {
            var r = rect;
            corners[0] = new Vector3(r.xMin, r.yMin);
            corners[1] = new Vector3(r.xMin, r.yMax);
            corners[2] = new Vector3(r.xMax, r.yMax);
            corners[3] = new Vector3(r.xMax, r.yMin);
        }

        public void GetWorldCorners(Vector3[] corners)
        {
            GetLocalCorners(corners);
            for (int i = 0; i < 4; i++) corners[i] = TransformPoint(corners[i]);
        }

        public void ForceUpdateRectTransforms() { }
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = rect.InverseTransformPoint(screenPoint);
            return true;
        }
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
            => rect.rect.Contains((Vector2)rect.InverseTransformPoint(screenPoint));
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => cam != null ? (Vector2)cam.WorldToScreenPoint(worldPoint) : (Vector2)worldPoint;
    }
}

// Stand-in for UnityEngine.UI: Graphic/Image/RawImage/Text, Selectable/Button/Toggle/Slider/Scrollbar/Dropdown/InputField, ScrollRect, masks,
// layout groups, CanvasScaler and raycaster — plain holders of what is set; Button.onClick etc. fire when the matching pointer handler is called
// (e.g. through ExecuteEvents) or when a value setter changes the value.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface ICanvasElement { void Rebuild(CanvasUpdate executing); Transform transform { get; } bool IsDestroyed(); }
    public interface IClippable { }
    public interface IMaskable { void RecalculateMasking(); }
    public interface ILayoutElement { }
    public interface ILayoutController { }
    public interface ILayoutGroup : ILayoutController { }
    public interface ILayoutSelfController : ILayoutController { }
    public interface IMeshModifier { }
    public enum CanvasUpdate { Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4, MaxUpdateValue = 5 }

    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        public static Material defaultGraphicMaterial { get { return new Material(Shader.Find("UI/Default")); } }
        Material mat;
        public virtual Color color { get; set; } = Color.white;
        public virtual bool raycastTarget { get; set; } = true;
        public virtual Material material { get { return mat ?? defaultMaterial; } set { mat = value; } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material materialForRendering { get { return material; } }
        public virtual Texture mainTexture { get { return null; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); } }
        public int depth { get { return -1; } }
        public virtual void SetAllDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }
        public virtual void Rebuild(CanvasUpdate update) { }
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { color = targetColor; }
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { var c = color; c.a = alpha; color = c; }
        public virtual bool Raycast(Vector2 sp, Camera eventCamera) { return raycastTarget; }
        public Vector2 PixelAdjustPoint(Vector2 point) { return point; }
        public Rect GetPixelAdjustedRect() { return rectTransform.rect; }
    }
    public abstract class MaskableGraphic : Graphic, IMaskable, IClippable
    {
        [Serializable] public class CullStateChangedEvent : UnityEvent<bool> { }
        public CullStateChangedEvent onCullStateChanged { get; set; } = new CullStateChangedEvent();
        public bool maskable { get; set; } = true;
        public virtual void RecalculateMasking() { }
        public virtual void RecalculateClipping() { }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public enum FillMethod { Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4 }
        public enum OriginHorizontal { Left = 0, Right = 1 }
        public enum OriginVertical { Bottom = 0, Top = 1 }
        public enum Origin360 { Bottom = 0, Right = 1, Top = 2, Left = 3 }
        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get { return overrideValue ?? sprite; } set { overrideValue = value; } }
        Sprite overrideValue;
        public Type type { get; set; }
        public bool preserveAspect { get; set; }
        public bool fillCenter { get; set; } = true;
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
        float fill = 1;
        public bool fillClockwise { get; set; } = true;
        public int fillOrigin { get; set; }
        public float alphaHitTestMinimumThreshold { get; set; }
        public bool useSpriteMesh { get; set; }
        public float pixelsPerUnit { get { return sprite == null ? 100 : sprite.pixelsPerUnit; } }
        public override Texture mainTexture { get { return overrideSprite == null ? null : overrideSprite.texture; } }
        public bool hasBorder { get { return sprite != null && (sprite.border.x + sprite.border.y + sprite.border.z + sprite.border.w) != 0; } }
        public override void SetNativeSize() { if (overrideSprite != null) rectTransform.sizeDelta = new Vector2(overrideSprite.rect.width, overrideSprite.rect.height); }
    }
    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
        public override Texture mainTexture { get { return texture; } }
        public override void SetNativeSize() { if (texture != null) rectTransform.sizeDelta = new Vector2(texture.width * uvRect.width, texture.height * uvRect.height); }
    }
    public class Text : MaskableGraphic
    {
        string textValue = "";
        public virtual string text { get { return textValue; } set { textValue = value ?? ""; } }
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool alignByGeometry { get; set; }
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        public float lineSpacing { get; set; } = 1;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        public float preferredWidth { get { return textValue.Length * fontSize * 0.6f; } }
        public float preferredHeight { get { return fontSize * lineSpacing * (1 + textValue.Split('\n').Length - 1); } }
        public float pixelsPerUnit { get { return 1; } }
    }

    public class Outline : Shadow { }
    public class Shadow : UIBehaviour, IMeshModifier
    {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1, -1);
        public bool useGraphicAlpha { get; set; } = true;
    }
    public class PositionAsUV1 : UIBehaviour, IMeshModifier { }

    [Serializable] public struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, selectedColor, disabledColor;
        public float colorMultiplier, fadeDuration;
        public static ColorBlock defaultColorBlock
        {
            get { return new ColorBlock { normalColor = Color.white, highlightedColor = new Color(0.96f, 0.96f, 0.96f, 1), pressedColor = new Color(0.78f, 0.78f, 0.78f, 1), selectedColor = new Color(0.96f, 0.96f, 0.96f, 1), disabledColor = new Color(0.78f, 0.78f, 0.78f, 0.5f), colorMultiplier = 1, fadeDuration = 0.1f }; }
        }
    }
    [Serializable] public struct SpriteState { public Sprite highlightedSprite, pressedSprite, selectedSprite, disabledSprite; }
    [Serializable] public struct Navigation
    {
        public enum Mode { None = 0, Horizontal = 1, Vertical = 2, Automatic = 3, Explicit = 4 }
        public Mode mode { get; set; }
        public Selectable selectOnUp { get; set; }
        public Selectable selectOnDown { get; set; }
        public Selectable selectOnLeft { get; set; }
        public Selectable selectOnRight { get; set; }
        public static Navigation defaultNavigation { get { return new Navigation { mode = Mode.Automatic }; } }
    }
    public class AnimationTriggers
    {
        public string normalTrigger { get; set; } = "Normal";
        public string highlightedTrigger { get; set; } = "Highlighted";
        public string pressedTrigger { get; set; } = "Pressed";
        public string selectedTrigger { get; set; } = "Selected";
        public string disabledTrigger { get; set; } = "Disabled";
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler, IMoveHandler
    {
        public enum Transition { None = 0, ColorTint = 1, SpriteSwap = 2, Animation = 3 }
        public static List<Selectable> allSelectablesArray { get { return new List<Selectable>(Object.FindObjectsOfType<Selectable>()); } }
        public bool interactable { get; set; } = true;
        public Transition transition { get; set; } = Transition.ColorTint;
        public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
        public SpriteState spriteState { get; set; }
        public AnimationTriggers animationTriggers { get; set; } = new AnimationTriggers();
        public Navigation navigation { get; set; } = Navigation.defaultNavigation;
        public Graphic targetGraphic { get; set; }
        public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }
        public Animator animator { get { return GetComponent<Animator>(); } }
        public virtual bool IsInteractable()
        {
            if (!interactable) return false;
            for (var t = transform; t != null; t = t.parent) { var g = t.GetComponent<CanvasGroup>(); if (g != null && !g.interactable) return false; if (g != null && g.ignoreParentGroups) break; }
            return true;
        }
        public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
        public virtual void OnMove(AxisEventData eventData) { }
        public Selectable FindSelectableOnUp() { return navigation.selectOnUp; }
        public Selectable FindSelectableOnDown() { return navigation.selectOnDown; }
        public Selectable FindSelectableOnLeft() { return navigation.selectOnLeft; }
        public Selectable FindSelectableOnRight() { return navigation.selectOnRight; }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        void Press() { if (IsActive() && IsInteractable()) onClick.Invoke(); }
        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData == null || eventData.button == PointerEventData.InputButton.Left) Press(); }
        public virtual void OnSubmit(BaseEventData eventData) { Press(); }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ToggleTransition { None = 0, Fade = 1 }
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        bool isOnValue;
        ToggleGroup groupValue;
        public ToggleTransition toggleTransition { get; set; } = ToggleTransition.Fade;
        public Graphic graphic { get; set; }
        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        public ToggleGroup group
        {
            get { return groupValue; }
            set { if (groupValue != null) groupValue.UnregisterToggle(this); groupValue = value; if (value != null) { value.RegisterToggle(this); if (isOnValue) value.NotifyToggleOn(this); } }
        }
        public bool isOn { get { return isOnValue; } set { Set(value, true); } }
        public void SetIsOnWithoutNotify(bool value) { Set(value, false); }
        void Set(bool value, bool notify)
        {
            if (isOnValue == value) return;
            if (groupValue != null && !value && !groupValue.allowSwitchOff && groupValue.IsOnlyOn(this)) return;
            isOnValue = value;
            if (value && groupValue != null) groupValue.NotifyToggleOn(this);
            if (notify) onValueChanged.Invoke(value);
        }
        public virtual void OnPointerClick(PointerEventData eventData) { if (IsActive() && IsInteractable()) isOn = !isOn; }
        public virtual void OnSubmit(BaseEventData eventData) { if (IsActive() && IsInteractable()) isOn = !isOn; }
    }
    public class ToggleGroup : UIBehaviour
    {
        readonly List<Toggle> toggles = new List<Toggle>();
        public bool allowSwitchOff { get; set; }
        internal void RegisterToggle(Toggle t) { if (!toggles.Contains(t)) toggles.Add(t); }
        public void UnregisterToggle(Toggle t) { toggles.Remove(t); }
        internal bool IsOnlyOn(Toggle t) { foreach (var x in toggles) if (x != t && x.isOn) return false; return true; }
        public void NotifyToggleOn(Toggle t) { foreach (var x in toggles.ToArray()) if (x != t && x.isOn) x.isOn = false; }
        public bool AnyTogglesOn() { return toggles.Exists(t => t.isOn); }
        public IEnumerable<Toggle> ActiveToggles() { return toggles.FindAll(t => t.isOn); }
        public void SetAllTogglesOff() { bool o = allowSwitchOff; allowSwitchOff = true; foreach (var t in toggles.ToArray()) t.isOn = false; allowSwitchOff = o; }
    }

    public class Slider : Selectable, IDragHandler, IInitializePotentialDragHandler
    {
        public enum Direction { LeftToRight = 0, RightToLeft = 1, BottomToTop = 2, TopToBottom = 3 }
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        float valueField;
        public Direction direction { get; set; }
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public bool wholeNumbers { get; set; }
        public RectTransform fillRect { get; set; }
        public RectTransform handleRect { get; set; }
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float value { get { return valueField; } set { Set(value, true); } }
        public float normalizedValue { get { return Mathf.Approximately(minValue, maxValue) ? 0 : (valueField - minValue) / (maxValue - minValue); } set { value = Mathf.Lerp(minValue, maxValue, value); } }
        public void SetValueWithoutNotify(float v) { Set(v, false); }
        void Set(float v, bool notify)
        {
            v = Mathf.Clamp(v, Math.Min(minValue, maxValue), Math.Max(minValue, maxValue));
            if (wholeNumbers) v = Mathf.Round(v);
            if (valueField == v) return;
            valueField = v;
            if (notify) onValueChanged.Invoke(v);
        }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { }
    }
    public class Scrollbar : Selectable, IBeginDragHandler, IDragHandler, IInitializePotentialDragHandler
    {
        public enum Direction { LeftToRight = 0, RightToLeft = 1, BottomToTop = 2, TopToBottom = 3 }
        [Serializable] public class ScrollEvent : UnityEvent<float> { }
        float v;
        public RectTransform handleRect { get; set; }
        public Direction direction { get; set; }
        public float size { get; set; } = 0.2f;
        public int numberOfSteps { get; set; }
        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
        public float value { get { return v; } set { var n = Mathf.Clamp01(value); if (n == v) return; v = n; onValueChanged.Invoke(n); } }
        public void SetValueWithoutNotify(float input) { v = Mathf.Clamp01(input); }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { }
    }

    public class Dropdown : Selectable, IPointerClickHandler, ISubmitHandler, ICancelHandler
    {
        public class OptionData
        {
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
            public OptionData(Sprite image) { this.image = image; }
            public OptionData(string text, Sprite image) { this.text = text; this.image = image; }
            public string text { get; set; }
            public Sprite image { get; set; }
        }
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
        int valueField;
        public List<OptionData> options { get; set; } = new List<OptionData>();
        public Text captionText { get; set; }
        public Image captionImage { get; set; }
        public Text itemText { get; set; }
        public Image itemImage { get; set; }
        public RectTransform template { get; set; }
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        public int value { get { return valueField; } set { if (value == valueField || options.Count == 0) return; valueField = Mathf.Clamp(value, 0, options.Count - 1); RefreshShownValue(); onValueChanged.Invoke(valueField); } }
        public void SetValueWithoutNotify(int input) { valueField = input; RefreshShownValue(); }
        public void AddOptions(List<OptionData> o) { options.AddRange(o); }
        public void AddOptions(List<string> o) { foreach (var s in o) options.Add(new OptionData(s)); }
        public void AddOptions(List<Sprite> o) { foreach (var s in o) options.Add(new OptionData(s)); }
        public void ClearOptions() { options.Clear(); valueField = 0; }
        public void RefreshShownValue() { if (captionText != null) captionText.text = options.Count > valueField ? options[valueField].text : ""; }
        public void Show() { }
        public void Hide() { }
        public virtual void OnPointerClick(PointerEventData eventData) { }
        public virtual void OnSubmit(BaseEventData eventData) { }
        public virtual void OnCancel(BaseEventData eventData) { }
    }

    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IUpdateSelectedHandler
    {
        public enum ContentType { Standard = 0, Autocorrected = 1, IntegerNumber = 2, DecimalNumber = 3, Alphanumeric = 4, Name = 5, EmailAddress = 6, Password = 7, Pin = 8, Custom = 9 }
        public enum InputType { Standard = 0, AutoCorrect = 1, Password = 2 }
        public enum CharacterValidation { None = 0, Integer = 1, Decimal = 2, Alphanumeric = 3, Name = 4, EmailAddress = 5 }
        public enum LineType { SingleLine = 0, MultiLineSubmit = 1, MultiLineNewline = 2 }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        string textValue = "";
        public string text
        {
            get { return textValue; }
            set
            {
                var v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (v == textValue) return;
                textValue = v;
                if (textComponent != null) textComponent.text = v;
                onValueChanged.Invoke(v);
            }
        }
        public void SetTextWithoutNotify(string input) { textValue = input ?? ""; if (textComponent != null) textComponent.text = textValue; }
        public Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        public int characterLimit { get; set; }
        public ContentType contentType { get; set; }
        public InputType inputType { get; set; }
        public LineType lineType { get; set; }
        public CharacterValidation characterValidation { get; set; }
        public TouchScreenKeyboardType keyboardType { get; set; }
        public bool readOnly { get; set; }
        public bool shouldHideMobileInput { get; set; }
        public bool multiLine { get { return lineType != LineType.SingleLine; } }
        public char asteriskChar { get; set; } = '*';
        public bool isFocused { get; private set; }
        public int caretPosition { get; set; }
        public int selectionAnchorPosition { get; set; }
        public int selectionFocusPosition { get; set; }
        public Color caretColor { get; set; } = Color.black;
        public Color selectionColor { get; set; } = new Color(0.66f, 0.8f, 1f, 0.75f);
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public OnValidateInput onValidateInput { get; set; }
        public void ActivateInputField() { isFocused = true; }
        public void DeactivateInputField() { if (isFocused) { isFocused = false; onEndEdit.Invoke(textValue); } }
        public void ForceLabelUpdate() { }
        public void MoveTextEnd(bool shift) { caretPosition = textValue.Length; }
        public void MoveTextStart(bool shift) { caretPosition = 0; }
        public virtual void OnPointerClick(PointerEventData eventData) { ActivateInputField(); }
        public virtual void OnSubmit(BaseEventData eventData) { DeactivateInputField(); }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnUpdateSelected(BaseEventData eventData) { }
    }

    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
        public enum ScrollbarVisibility { Permanent = 0, AutoHide = 1, AutoHideAndExpandViewport = 2 }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        Vector2 normalized = new Vector2(0, 1);
        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; set; } = 0.1f;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public float scrollSensitivity { get; set; } = 1;
        public Vector2 velocity { get; set; }
        public Scrollbar horizontalScrollbar { get; set; }
        public Scrollbar verticalScrollbar { get; set; }
        public ScrollbarVisibility horizontalScrollbarVisibility { get; set; }
        public ScrollbarVisibility verticalScrollbarVisibility { get; set; }
        public float horizontalScrollbarSpacing { get; set; }
        public float verticalScrollbarSpacing { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
        public Vector2 normalizedPosition { get { return normalized; } set { SetNormalized(value); } }
        public float horizontalNormalizedPosition { get { return normalized.x; } set { SetNormalized(new Vector2(value, normalized.y)); } }
        public float verticalNormalizedPosition { get { return normalized.y; } set { SetNormalized(new Vector2(normalized.x, value)); } }
        protected virtual void SetNormalizedPosition(float value, int axis) { if (axis == 0) horizontalNormalizedPosition = value; else verticalNormalizedPosition = value; }
        void SetNormalized(Vector2 v) { if (v == normalized) return; normalized = v; onValueChanged.Invoke(v); }
        public void StopMovement() { velocity = Vector2.zero; }
        protected virtual void SetContentAnchoredPosition(Vector2 position) { if (content != null) content.anchoredPosition = position; }
        public virtual void Rebuild(CanvasUpdate executing) { }
        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { if (content != null) content.anchoredPosition += eventData.delta; }
        public virtual void OnScroll(PointerEventData data) { }
    }

    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
    }
    public class RectMask2D : UIBehaviour
    {
        public Rect canvasRect { get { var rt = transform as RectTransform; return rt == null ? new Rect() : rt.rect; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Vector4 padding { get; set; }
        public Vector2Int softness { get; set; }
    }

    public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
    {
        public RectOffset padding { get; set; } = new RectOffset();
        public TextAnchor childAlignment { get; set; }
        public float minWidth { get; set; }
        public float preferredWidth { get; set; }
        public float flexibleWidth { get; set; } = -1;
        public float minHeight { get; set; }
        public float preferredHeight { get; set; }
        public float flexibleHeight { get; set; } = -1;
        public int layoutPriority { get { return 0; } }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }
    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
        public bool childForceExpandWidth { get; set; } = true;
        public bool childForceExpandHeight { get; set; } = true;
        public bool childControlWidth { get; set; } = true;
        public bool childControlHeight { get; set; } = true;
        public bool childScaleWidth { get; set; }
        public bool childScaleHeight { get; set; }
        public bool reverseArrangement { get; set; }
    }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }
        public Corner startCorner { get; set; }
        public Axis startAxis { get; set; }
        public Vector2 cellSize { get; set; } = new Vector2(100, 100);
        public Vector2 spacing { get; set; }
        public Constraint constraint { get; set; }
        public int constraintCount { get; set; } = 2;
    }
    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        public bool ignoreLayout { get; set; }
        public float minWidth { get; set; } = -1;
        public float minHeight { get; set; } = -1;
        public float preferredWidth { get; set; } = -1;
        public float preferredHeight { get; set; } = -1;
        public float flexibleWidth { get; set; } = -1;
        public float flexibleHeight { get; set; } = -1;
        public int layoutPriority { get; set; } = 1;
    }
    public class ContentSizeFitter : UIBehaviour, ILayoutSelfController
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }
        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }
    public class AspectRatioFitter : UIBehaviour, ILayoutSelfController
    {
        public enum AspectMode { None = 0, WidthControlsHeight = 1, HeightControlsWidth = 2, FitInParent = 3, EnvelopeParent = 4 }
        public AspectMode aspectMode { get; set; }
        public float aspectRatio { get; set; } = 1;
    }
    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }
    public static class LayoutUtility
    {
        public static float GetPreferredWidth(RectTransform rect) { return rect.rect.width; }
        public static float GetPreferredHeight(RectTransform rect) { return rect.rect.height; }
    }

    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public enum Unit { Centimeters = 0, Millimeters = 1, Inches = 2, Points = 3, Picas = 4 }
        public ScaleMode uiScaleMode { get; set; }
        public float scaleFactor { get; set; } = 1;
        public float referencePixelsPerUnit { get; set; } = 100;
        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
        public Unit physicalUnit { get; set; } = Unit.Points;
        public float fallbackScreenDPI { get; set; } = 96;
        public float defaultSpriteDPI { get; set; } = 96;
        public float dynamicPixelsPerUnit { get; set; } = 1;
    }
    public class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }
        public bool ignoreReversedGraphics { get; set; } = true;
        public BlockingObjects blockingObjects { get; set; }
    }
    public static class CanvasUpdateRegistry
    {
        public static void RegisterCanvasElementForLayoutRebuild(ICanvasElement element) { }
        public static void RegisterCanvasElementForGraphicRebuild(ICanvasElement element) { }
        public static bool IsRebuildingLayout() { return false; }
    }
}

namespace UnityEngine
{
    [Serializable]
    public class RectOffset
    {
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
    }
    public struct Vector2Int
    {
        public int x, y;
        public Vector2Int(int x, int y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector2Int v) { return new Vector2(v.x, v.y); }
    }
    public enum TouchScreenKeyboardType { Default = 0, ASCIICapable = 1, NumbersAndPunctuation = 2, URL = 3, NumberPad = 4, PhonePad = 5, NamePhonePad = 6, EmailAddress = 7, NintendoNetworkAccount = 8, Social = 9, Search = 10 }
    public static class RectTransformUtility
    {
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) { return RectangleContainsScreenPoint(rect, screenPoint, null); }
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 local;
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local) && rect.rect.Contains(local);
        }
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            var w = cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0));
            localPoint = rect.InverseTransformPoint(w);
            return true;
        }
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0));
            return true;
        }
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) { return cam == null ? (Vector2)worldPoint : (Vector2)cam.WorldToScreenPoint(worldPoint); }
        public static Rect PixelAdjustRect(RectTransform rectTransform, Canvas canvas) { return rectTransform.rect; }
    }
}

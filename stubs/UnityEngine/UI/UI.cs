// Stand-in for UnityEngine.UI: Graphic/Text, Selectable/Button/InputField, ScrollRect and Mask — plain holders of what is set;
// Button.onClick etc. fire when the matching pointer handler is called (e.g. through ExecuteEvents) or when a value setter changes the value.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        /// <summary>
        /// Each read creates a new Material, unlike Unity, which returns one shared default UI
        /// material.
        /// </summary>
        public static Material defaultGraphicMaterial { get { return new Material(Shader.Find("UI/Default")); } }
        Material mat;
        public virtual Color color { get; set; } = Color.white;
        public virtual Material material { get { return mat ?? defaultMaterial; } set { mat = value; } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Texture mainTexture { get { return null; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
    }
    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        string textValue = "";
        public virtual string text { get { return textValue; } set { textValue = value ?? ""; } }
        public Font font { get; set; }
        public float lineSpacing { get; set; } = 1;
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler, IMoveHandler
    {
        public bool interactable { get; set; } = true;
        public virtual bool IsInteractable()
        {
            if (!interactable) return false;
            for (var t = transform; t != null; t = t.parent) { var g = t.GetComponent<CanvasGroup>(); if (g != null && !g.interactable) return false; if (g != null && g.ignoreParentGroups) break; }
            return true;
        }
        public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
        /// <summary>
        /// The pointer and selection handlers have empty bodies, so pressing does not select the
        /// object and no colour or sprite transitions run, unlike Unity's Selectable; OnMove does
        /// no navigation either.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
        public virtual void OnMove(AxisEventData eventData) { }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        void Press() { if (IsActive() && IsInteractable()) onClick.Invoke(); }
        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData == null || eventData.button == PointerEventData.InputButton.Left) Press(); }
        public virtual void OnSubmit(BaseEventData eventData) { Press(); }
    }

    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IUpdateSelectedHandler
    {
        public enum LineType { SingleLine = 0, MultiLineSubmit = 1, MultiLineNewline = 2 }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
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
        public Text textComponent { get; set; }
        public int characterLimit { get; set; }
        public LineType lineType { get; set; }
        public bool isFocused { get; private set; }
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public void ActivateInputField() { isFocused = true; }
        public void DeactivateInputField() { if (isFocused) { isFocused = false; onEndEdit.Invoke(textValue); } }
        public virtual void OnPointerClick(PointerEventData eventData) { ActivateInputField(); }
        public virtual void OnSubmit(BaseEventData eventData) { DeactivateInputField(); }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        /// <summary>
        /// OnUpdateSelected does nothing, so no typed characters reach text; in Unity this handler
        /// processes keyboard input while the field is focused.
        /// </summary>
        public virtual void OnUpdateSelected(BaseEventData eventData) { }
    }

    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IScrollHandler
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        Vector2 normalized = new Vector2(0, 1);
        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
        /// <summary>
        /// The normalized position setters only store the value and raise onValueChanged without
        /// moving content, unlike Unity's ScrollRect, which repositions the content.
        /// </summary>
        public float horizontalNormalizedPosition { get { return normalized.x; } set { SetNormalized(new Vector2(value, normalized.y)); } }
        public float verticalNormalizedPosition { get { return normalized.y; } set { SetNormalized(new Vector2(normalized.x, value)); } }
        void SetNormalized(Vector2 v) { if (v == normalized) return; normalized = v; onValueChanged.Invoke(v); }
        protected virtual void SetContentAnchoredPosition(Vector2 position) { if (content != null) content.anchoredPosition = position; }
        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        /// <summary>
        /// Dragging adds the raw pointer delta to content with no axis limits, elasticity or canvas
        /// scaling, and it neither updates the normalized position nor raises onValueChanged,
        /// unlike Unity.
        /// </summary>
        public virtual void OnDrag(PointerEventData eventData) { if (content != null) content.anchoredPosition += eventData.delta; }
        public virtual void OnScroll(PointerEventData data) { }
    }

    /// <summary>
    /// Only the rect and graphic are exposed; no clipping of child graphics happens, unlike Unity's
    /// Mask.
    /// </summary>
    public class Mask : UIBehaviour
    {
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
    }
}

// Stand-in for UnityEngine.UI.ScrollRect: holds its content, scrollbars and normalized position (0..1) and raises onValueChanged when the position changes.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        public enum ScrollbarVisibility { Permanent, AutoHide, AutoHideAndExpandViewport }

        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        Scrollbar m_HorizontalScrollbar;
        Scrollbar m_VerticalScrollbar;
        // an empty list sits at the top and reports 0, as in Unity when the content is not taller than the view
        float m_X, m_Y;

        RectTransform m_Content;
        RectTransform m_Viewport;

        // the prefab is not shipped: without one set, the content is the "Viewport/Content" child, as Unity's default Scroll View lays it out
        public RectTransform content
        {
            get { if (m_Content == null) m_Content = transform.Find("Viewport/Content") as RectTransform; return m_Content; }
            set { m_Content = value; }
        }

        public RectTransform viewport
        {
            get { if (m_Viewport == null) m_Viewport = transform.Find("Viewport") as RectTransform; return m_Viewport; }
            set { m_Viewport = value; }
        }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; set; } = 0.1f;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public float scrollSensitivity { get; set; } = 1f;
        public Vector2 velocity { get; set; }

        public ScrollRectEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public Scrollbar horizontalScrollbar
        {
            get { return m_HorizontalScrollbar; }
            set { m_HorizontalScrollbar = value; if (value != null) value.SetValueWithoutNotify(m_X); }
        }

        public Scrollbar verticalScrollbar
        {
            get { return m_VerticalScrollbar; }
            set { m_VerticalScrollbar = value; if (value != null) value.SetValueWithoutNotify(m_Y); }
        }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(m_X, m_Y); }
            set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
        }

        public float horizontalNormalizedPosition
        {
            get { return m_X; }
            set { SetNormalizedPosition(value, 0); }
        }

        public float verticalNormalizedPosition
        {
            get { return m_Y; }
            set { SetNormalizedPosition(value, 1); }
        }

        /// <summary>
        /// Unity moves the content to match and raises onValueChanged from a later update; this
        /// stub moves nothing and raises the event at once, after clamping to 0..1 and only when
        /// the value changes.
        /// </summary>
        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            value = value < 0f ? 0f : (value > 1f ? 1f : value);
            if ((axis == 0 ? m_X : m_Y) == value)
                return;
            if (axis == 0)
            {
                m_X = value;
                if (m_HorizontalScrollbar != null) m_HorizontalScrollbar.SetValueWithoutNotify(value);
            }
            else
            {
                m_Y = value;
                if (m_VerticalScrollbar != null) m_VerticalScrollbar.SetValueWithoutNotify(value);
            }
            m_OnValueChanged.Invoke(normalizedPosition);
        }

        public virtual void StopMovement()
        {
            velocity = Vector2.zero;
        }

        /// <summary>
        /// These are empty here: Unity drags and wheel-scrolls the content through them, but in
        /// this stub that input does nothing.
        /// </summary>
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnScroll(PointerEventData eventData) { }
    }
}

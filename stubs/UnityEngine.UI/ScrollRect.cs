// Stand-in for UnityEngine.UI.ScrollRect (Unity UI): holds the scroll settings and the normalized position of the
// content inside the viewport, moving the content when it is set; drags are taken but not turned into motion.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content;
        [SerializeField] RectTransform m_Viewport;
        [SerializeField] bool m_Horizontal = true;
        [SerializeField] bool m_Vertical = true;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public Vector2 velocity { get; set; }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        RectTransform View { get { return m_Viewport != null ? m_Viewport : transform as RectTransform; } }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalized(0, value.x); SetNormalized(1, value.y); }
        }

        public float horizontalNormalizedPosition { get { return GetNormalized(0); } set { SetNormalized(0, value); } }
        public float verticalNormalizedPosition { get { return GetNormalized(1); } set { SetNormalized(1, value); } }

        // The content's low edge relative to the view's low edge, over the room it has to move (in the view's local units).
        float GetNormalized(int axis)
        {
            if (m_Content == null || View == null) return 0f;
            Rect c = m_Content.rect, v = View.rect;
            float room = c.size[axis] - v.size[axis];
            float contentMin = m_Content.localPosition[axis] + c.min[axis];
            if (room <= 0f) return contentMin > v.min[axis] ? 1f : 0f;
            return (v.min[axis] - contentMin) / room;
        }

        void SetNormalized(int axis, float value)
        {
            if (m_Content == null || View == null) return;
            Rect c = m_Content.rect, v = View.rect;
            float room = c.size[axis] - v.size[axis];
            float contentMin = v.min[axis] - value * room;
            Vector3 p = m_Content.localPosition;
            float np = contentMin - c.min[axis];
            if (Mathf.Abs(p[axis] - np) < 0.01f) return;
            p[axis] = np;
            m_Content.localPosition = p;
            m_OnValueChanged.Invoke(normalizedPosition);
        }

        public void StopMovement() { velocity = Vector2.zero; }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { velocity = Vector2.zero; }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnScroll(PointerEventData data) { }
    }
}

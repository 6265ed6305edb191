// Stand-in for UnityEngine.UI ScrollRect and the layout components (LayoutGroup, GridLayoutGroup, ContentSizeFitter): settings holders; ScrollRect reports content moves.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content;
        [SerializeField] bool m_Horizontal = true, m_Vertical = true, m_Inertia = true;
        [SerializeField] MovementType m_MovementType = MovementType.Elastic;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        Vector2? lastPosition;

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public bool inertia { get { return m_Inertia; } set { m_Inertia = value; } }
        public MovementType movementType { get { return m_MovementType; } set { m_MovementType = value; } }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        /// <summary>As Unity, raises onValueChanged in LateUpdate when the content has moved since the last frame.</summary>
        void LateUpdate()
        {
            if (m_Content == null) return;
            Vector2 p = m_Content.anchoredPosition;
            if (lastPosition.HasValue && lastPosition.Value != p) m_OnValueChanged.Invoke(NormalizedPosition(p));
            lastPosition = p;
        }

        /// <summary>0..1 per axis for content pinned at the view's top left (x 0 at the left, y 1 at the top).</summary>
        Vector2 NormalizedPosition(Vector2 p)
        {
            RectTransform view = transform as RectTransform;
            Vector2 hidden = view == null ? Vector2.zero : m_Content.rect.size - view.rect.size;
            return new Vector2(hidden.x > 0 ? Mathf.Clamp01(-p.x / hidden.x) : 0f, hidden.y > 0 ? 1f - Mathf.Clamp01(p.y / hidden.y) : 0f);
        }
    }

    public abstract class LayoutGroup : UIBehaviour { }

    public class GridLayoutGroup : LayoutGroup
    {
        [SerializeField] Vector2 m_CellSize = new Vector2(100, 100), m_Spacing = Vector2.zero;

        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
    }

    public class ContentSizeFitter : UIBehaviour { }
}

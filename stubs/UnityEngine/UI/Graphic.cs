// Stand-in for UnityEngine.UI graphics (Graphic, MaskableGraphic, Image, Text, Mask, VertexHelper, GraphicRegistry, BaseMeshEffect): they hold their state and draw nothing.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;
        [SerializeField] Material m_Material;

        public virtual Color color
        {
            get { return m_Color; }
            set { if (m_Color.Equals(value)) return; m_Color = value; SetVerticesDirty(); }
        }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public virtual Material material { get { return m_Material; } set { if (m_Material == value) return; m_Material = value; SetMaterialDirty(); } }

        public RectTransform rectTransform { get { return transform as RectTransform; } }
        /// <summary>The nearest Canvas on this object or its parents.</summary>
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

        public virtual void SetAllDirty() { SetVerticesDirty(); SetMaterialDirty(); }
        /// <summary>
        /// Both dirty calls do nothing in this stub, unlike Unity, where they queue the graphic's
        /// mesh or material for rebuild on the next canvas update, so here the setters only store
        /// their values.
        /// </summary>
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;

        public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite == value) return; m_Sprite = value; SetAllDirty(); } }
        /// <summary>Clamped to 0..1.</summary>
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        [SerializeField] Font m_Font;
        [SerializeField] int m_FontSize = 14;
        [SerializeField] TextAnchor m_Alignment = TextAnchor.UpperLeft;
        [SerializeField] float m_LineSpacing = 1f;
        [SerializeField] bool m_RichText = true;

        /// <summary>Never null: setting null gives "".</summary>
        public virtual string text
        {
            get { return m_Text; }
            set { value = value ?? ""; if (m_Text == value) return; m_Text = value; SetVerticesDirty(); }
        }
        public Font font { get { return m_Font; } set { m_Font = value; SetAllDirty(); } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; SetVerticesDirty(); } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; SetVerticesDirty(); } }
        public float lineSpacing { get { return m_LineSpacing; } set { m_LineSpacing = value; SetVerticesDirty(); } }
        public bool supportRichText { get { return m_RichText; } set { m_RichText = value; SetVerticesDirty(); } }
    }

    public class Mask : UIBehaviour
    {
        [SerializeField] bool m_ShowMaskGraphic = true;
        public bool showMaskGraphic { get { return m_ShowMaskGraphic; } set { m_ShowMaskGraphic = value; } }
    }

    public class VertexHelper
    {
        readonly List<Vector3> positions = new List<Vector3>();
        readonly List<Color32> colors = new List<Color32>();
        readonly List<Vector2> uvs = new List<Vector2>();

        public void Clear() { positions.Clear(); colors.Clear(); uvs.Clear(); }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { positions.Add(position); colors.Add(color); uvs.Add(uv0); }
    }

    public static class GraphicRegistry
    {
        static readonly Dictionary<Canvas, List<Graphic>> byCanvas = new Dictionary<Canvas, List<Graphic>>();

        public static void RegisterGraphicForCanvas(Canvas c, Graphic graphic)
        {
            if (c == null) return;
            List<Graphic> list;
            if (!byCanvas.TryGetValue(c, out list)) byCanvas[c] = list = new List<Graphic>();
            if (!list.Contains(graphic)) list.Add(graphic);
        }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public virtual void ModifyMesh(Mesh mesh) { }
        public abstract void ModifyMesh(VertexHelper vh);
    }
}

/*
 * The same invisible Graphic without event forwarding: it registers with its canvas in Awake,
 * emits an empty mesh and skips the enable, disable and dirty hooks, so it can be hit by raycasts
 * without drawing.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoDrawingImage : Graphic
{
    protected override void Awake()
    {
        base.Awake();

        if (canvas != null)
        {
            GraphicRegistry.RegisterGraphicForCanvas(canvas, this);
        }
    }

    protected override void Start()
    {
        base.Start();
    }

    protected override void OnEnable() { }
    protected override void OnDisable() { }
    public override void SetMaterialDirty() { }
    public override void SetVerticesDirty() { }
    protected override void OnPopulateMesh(VertexHelper vh)
    {
        vh.Clear();
    }
}

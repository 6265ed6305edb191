/*
 * Tints a UI mesh vertically through the Mesh overload of ModifyMesh, blending each vertex from
 * bottomColor at the lowest y to topColor at the highest. The VertexHelper overload does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
[AddComponentMenu("UI/Effects/Gradient")]
public class Gradient_ : BaseMeshEffect
{
    [SerializeField]
    private Color32 topColor = Color.white;
    [SerializeField]
    private Color32 bottomColor = Color.black;

    public override void ModifyMesh(Mesh mesh)
    {
        if (!IsActive())
        {
            return;
        }
        var vertices = mesh.vertices;
        var count = mesh.vertexCount;
        if (count > 0)
        {
            // Both bounds start at the first vertex and widen over the rest.
            float bottomY = vertices[0].y;
            float topY = vertices[0].y;
            for (int i = 1; i < count; i++)
            {
                float y = vertices[i].y;
                if (y > topY)
                {
                    topY = y;
                }
                else if (y < bottomY)
                {
                    bottomY = y;
                }
            }
            var colors = new List<Color32>();
            float uiElementHeight = topY - bottomY;
            for (int i = 0; i < count; i++)
            {
                // Blend factor is the vertex's height within the range: y 10 in a range of -10 to
                // 30 gives 0.5.
                colors.Add(Color32.Lerp(bottomColor, topColor, (vertices[i].y - bottomY) / uiElementHeight));
            }
            mesh.SetColors(colors);
        }
    }

    public override void ModifyMesh(VertexHelper vh)
    {
    }
}

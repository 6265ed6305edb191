/*
 * Draws a radar-style polygon whose mesh is built by a Lua table, with this Graphic supplying the
 * vertex data and an AddVert helper. Init binds the Lua table, hooks UIRoot's destroy event and
 * reads the centre point; InitPoints must run before points are set. SetPointPoss places each
 * vertex between the centre and its maximum point, and ReRefresh marks the graphic dirty so
 * OnPopulateMesh asks Lua to fill the mesh again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RadarImage : Graphic
{
    private LuaObject luaObject;

    private List<RectTransform> maxPoints;
    private Vector3[] points;

    private Vector3 center;

    public void Init()
    {
        // Requires the RaderImage module, then binds its csharpCallLuaRaderImage table and calls
        // start with this image; if the table is missing, luaObject stays null.
        LuaManager.Instance.InitLuaTable("RaderImage", "RaderImage", this, out luaObject);
        if (UIRoot.Instance)
        {
            UIRoot.Instance.onDestroy += ONDestroy;
        }
        // The centre is read from a child named center, so that child must exist.
        center = (Vector3)transform.Find("center").GetComponent<RectTransform>().anchoredPosition;
        if (luaObject != null)
        {
            luaObject.executeFunction(this, "start");
        }

    }
    /// <summary>
    /// 初始化顶点数量
    /// </summary>
    public void InitPoints(int length)
    {
        points = new Vector3[length];
    }
    /// <summary>
    /// 重新绘制
    /// </summary>
    public void ReRefresh()
    {

        // Marks layout, vertices and material dirty; Unity then calls OnPopulateMesh on the next
        // canvas rebuild.
        SetAllDirty();
    }

    /// <summary>
    /// 设置顶点位置
    /// </summary>
    private void SetPointPos(int index, float rate)
    {
        if (index >= points.Length)
        {
            Debug.Log(index + " 超过数组长度:" + points.Length);
            return;
        }
        // rate 0 puts the vertex at the centre, 1 at its maximum point and 0.5 halfway between
        // them.
        points[index] = Vector3.Lerp(center, maxPoints[index].anchoredPosition, rate);
    }

    /// <summary>
    /// 设置顶点位置
    /// </summary>
    public void SetPointPoss(float[] rate)
    {
        // An array whose length differs from points is ignored as a whole, so InitPoints must run
        // first with the matching count.
        if (rate.Length != points.Length)
        {
            return;
        }
        for (int i = 0; i < rate.Length; i++)
        {
            SetPointPos(i, rate[i]);
        }
    }


    public void SetVert(VertexHelper toFill, Vector3 pos, Color32 color, Vector2 uv0)
    {
        toFill.AddVert(pos, color, uv0);

    }
    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        // The mesh is cleared first, so if there is no Lua table, nothing is drawn.
        toFill.Clear();
        if (luaObject != null)
        {
            luaObject.executeFunction(this, "onPopulateMesh", toFill);
        }



    }


    public void ONDestroy()
    {
        if (luaObject != null)
        {
            luaObject.onDestroy(this);
            // Clearing the table makes a second call do nothing and leaves later mesh builds
            // empty.
            luaObject = null;
        }
    }


}

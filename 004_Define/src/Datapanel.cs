/*
 * Keeps a rolling window of up to ShowLimit float samples and passes them as normalised heights to
 * a per-instance copy of a UI material through _List, _LC and _RBR. Samples arrive through Add, or
 * through Temp, which Update consumes. Each sample drops the oldest one when the window is full,
 * recomputes Max, redraws and writes the value as whole-number text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Datapanel : MonoBehaviour
{
    public bool redTop = true;

    public List<float> table = new List<float>();
    public int ShowLimit = 64;
    public float[] Trtable;
    public Vector4 RBR;
    public RenderTexture z;
    public Material mat;
    public float Max;
    public float TopPixel;
    public float BluePoint;
    public float RedPoint = 0xff;
    public float Point;
    public float ColorP;
    public Text data;

    public float? Temp;

    private Material Mat;
	private void Start()
	{
        TopPixel = 0.85f;
        // Copies the material so this panel's shader parameters don't change other Images that
        // share mat.
        Mat = new Material(mat);
        this.GetComponent<Image>().material = Mat;
	}

    //设置最大值
	public void SetMax()
    {
        Max = 0;
        for (int a = 0; a < table.Count; a++)
        {
            if(table[a] > Max)
            {
                Max = table[a];
            }
        }
        // In blue-top mode the scale never drops below BluePoint, so that threshold line stays
        // inside the graph.
        if(!redTop)
        {
            Max = System.Math.Max(Max, BluePoint);
        }
    }

    public void Add(float Data)
    {
        if(table.Count >= ShowLimit)
        {
            table.RemoveAt(0);
        }
        table.Add(Data);
        SetMax();
        Draw();
        data.text = Data.ToString("0");

    }

    public void Draw()
    {
        // The array is always ShowLimit long, and slots past table.Count stay 0.
        Trtable = new float[ShowLimit];
        RBR.z = redTop ? 1 : -1;
        // Sets the marker heights in the same scale as the samples. With TopPixel 0.85, RedPoint
        // 255 and Max 510, RBR.x is 0.425.
        RBR.x = TopPixel * (redTop ? RedPoint : BluePoint) / Max;
        RBR.y = TopPixel * (!redTop ? RedPoint : BluePoint) / Max;
        float TTT = (redTop ? RedPoint : BluePoint) / Max;
        for (int a = 0; a < table.Count; a++)
        {
            // A sample of 255 with Max 510 gives 0.425. Blue-top mode stores it flipped, as 0.575.
            Point = TopPixel * table[a] / Max;
            if (redTop)
            { //红色在上 蓝色在下
                Trtable[a] =(Point);
            }
            else
            { //蓝色在上 红色在下
                Trtable[a] = (1 - Point);
            }
        }
        Mat.SetVector("_RBR",RBR);
        Mat.SetInt("_LC", ShowLimit);
        Mat.SetFloatArray("_List",Trtable);
    }

    private void Update()
    {
        // Temp is nullable so that "no new sample" differs from a sample of 0. Only the value last
        // set before this frame is added.
        if (Temp != null)
        {
            Add((float)Temp);
            Temp = null;
        }
    }
}

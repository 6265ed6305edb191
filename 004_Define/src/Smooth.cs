/*
 * Fades img from opaque to transparent along an S-shaped curve, then destroys this object 0.2 s
 * later. Start_, or releasing Q, starts the fade. t drops by timeSpeed per frame rather than per
 * second, so at 0.03 the fade takes about 34 frames.
 */
using UnityEngine;
using UnityEngine.UI;
public class Smooth : MonoBehaviour {
    public Image img;
    Color color;
    int stage;
    bool running;
    public float timeSpeed = 0.03f;
    float t = 1 ;
	void Awake () {
        t = 1;
        color = img.color;
        running = false;
    }
	void Start () {
        img.color = new Color(color.r, color.g, color.b, 1);
	}
	
	void Update () {
        if (Input.GetKeyUp(KeyCode.Q))
        {
            Start_();
        }
        if (!running)
            return;
        t -= timeSpeed ;
        // Clamping at 0 lets the t == 0 branch run, and the stage check makes it run only once.
        if (t < 0)
            t = 0; ;
        if (t > 0)
        {
            img.color = new Color(color.r, color.g, color.b, S(t));
        }else if (t == 0 && stage != 1)
        {
            stage = 1;
            img.color = new Color(color.r, color.g, color.b,0);
            running = false;
            Destroy(this.gameObject, 0.2f);
        }
	}
    /// <summary>
    /// Maps t in [0, 1] to alpha, with S(1) = 1, S(0.5) = 0.5 and S(0) = 0, rising steepest around
    /// 0.5. For example, S(0.75) = (√0.5 + 1)/2 ≈ 0.85.
    /// </summary>
    float S(float x)            //我写的一个平滑函数，写的不好，本来应该是一段半椭圆加一段抛物线，但是没有计算出抛物线对称轴
    {
        float alpha = 0;
        if (x >= 0.5f)
        {
            alpha = (Mathf.Sqrt(x * 2 - 1) + 1) / 2;
        }else
        {
            alpha = (-Mathf.Sqrt(1 - x * 2) + 1) / 2;
        }
        return alpha;
    }
    /// <summary>
    /// 调用的初始化函数
    /// </summary>
    public void Start_()
    {
        t = 1;
        stage = 0;
        running = true;
    }
}

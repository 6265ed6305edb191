/*
 * Animates pooled floating text: Show resets it, Update moves and scales it, and it hands itself
 * back to GenericityPool.
 */
using UnityEngine;
using UnityEngine.UI;

public class DataShowText : MonoBehaviour {
    private Text dataText; //显示的文本
    private Vector3 Speed; //速度矢量
    private Vector3 local; //局部坐标
    private float startTime; //计时开始时间
	void Awake () {
		dataText = GetComponent<Text>();
		Speed = new Vector3(-1.2f,8f,0);
		local = new Vector3(0.6f,0.6f,0.6f);
	}

    /// <summary>
    /// Speed.y drops by 0.5 each frame, not each second. When it first reaches zero (local.x is
    /// still 0.6), the scale rate grows by 1.3 and the horizontal speed by 1.4; after that the
    /// negative Speed.y makes the scale shrink. The text returns to the pool when its scale reaches
    /// 0 or 0.8 s after Show.
    /// </summary>
    void Update () {
        //上升一段距离后轨迹发生变化
        Speed.y -= 0.5f;	
        if(Speed.y <=0 && local.x == 0.6f) {
            local *= 1.3f;
            Speed.x *=1.4f;
        }
        //两种效果的叠加
        transform.position += Speed*Time.deltaTime;
        transform.localScale += local * Mathf.Sign(Speed.y) * Time.deltaTime;
        if(transform.localScale.x<=0 || Time.time-startTime >0.8f) {
            Destroy();
        }
    }

    public void Show(bool isleft,string data) {
        dataText.alignment = isleft ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
		dataText.text = data;
        dataText.color = Color.red;
        // Drifts away from the world origin horizontally: right when x is zero or positive, left
        // otherwise.
        Speed = new Vector3(1.2f*Mathf.Sign(transform.position.x),8f,0);
        transform.localScale = Vector3.one;
        startTime = Time.time;
        local = new Vector3(0.6f,0.6f,0.6f);
    }

    private void Destroy() {
        GenericityPool<DataShowText>.SaveGameObject(this);
    }
}

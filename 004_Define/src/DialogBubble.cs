/*
 * Shows a speech bubble that follows a target Transform at a fixed offset, pulses its scale
 * between 1 and 1.2 twice, and destroys itself after two seconds. Whoever spawns it sets words,
 * parent, offset and left before Start runs. Start writes the text and flips the bubble image when
 * left is false, and Update moves and pulses it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DialogBubble : MonoBehaviour
{
    private Text text;
    [HideInInspector]
    public string words;
    [HideInInspector]
    public Transform parent;
    [HideInInspector]
    public Vector3 offset;
    [HideInInspector]
    public bool left;
    private float maxScale = 1.2f;
    private float tarScale;
    private float curScale;
    private float smooth = 13f;
    private bool up;
    private int times;
    private bool key;

    void Awake()
    {
        // Child index 1 must hold the Text, and child 0 must hold the bubble Image that Start
        // flips.
        text = transform.GetChild(1).GetComponent<Text>();
    }

    void Start()
    {
        curScale = 1f;
        tarScale = maxScale;
        up = true;
        text.text = words;      
        Destroy(gameObject, 2f);

        if (!left)
        {
            //图片左右翻转
            transform.GetChild(0).GetComponent<Image>().rectTransform.localScale = new Vector3(-1, 1, 1);        
        }

    }

    void Update()
    {
        //跟随目标移动，同时处理相对偏移
        transform.position = parent.position + offset;
        if (key)
        {
            return;
        }
        //平滑由小变大
        curScale = Mathf.Lerp(curScale, tarScale, smooth*Time.deltaTime);       
        transform.localScale = new Vector3(curScale, curScale, 1);
   
        //平滑循环
        if (up)
        {
            // The code snaps once it is within 3% of the target, because Lerp alone only
            // approaches it. For example, heading to 1.2, any value above 1.164 snaps to 1.2 and
            // the target drops to 1.
            if (curScale > tarScale * 0.97f)
            {
                curScale = tarScale;
                tarScale = 1;
                up = false;
            }
        }
        else
        {
            if (curScale < tarScale * 1.03f)
            {
                curScale = tarScale;
                tarScale = maxScale;
                up = true;
                // One full big-then-small cycle is completed here. After two cycles, key freezes
                // the scale at 1.
                times++;
            }
        }
        //随次数结束
        if (times >= 2)
        {
            key = true;
        }

    }



}

/*
 * Floating text that fades in and out while drifting upward, then tells fU to reset its side's
 * slot counter and destroys itself. Init sets the content, slot index, side and owner. Start_,
 * called from Start or on W, resets alpha, scale and drift and places the text by slot. TwoJ
 * drives alpha up toward range[1], then down toward range[0], and calls End once it falls below
 * nears[0].
 */
using UnityEngine;
using UnityEngine.UI;
public class TextUp : MonoBehaviour {
    [HideInInspector]
    public FightUI fU;
    Text text;
    public float[] range = { 0, 1 };
    public float[] nears = {0.03f , 0.99f };
    public float[] smooths = { 5, 6 };
    public Vector2 upSpeed = new Vector2(0.1f, 0.5f);
    CanvasGroup cg;
    RectTransform rt;
    int index;
    bool left;
    bool up = true;
    bool running = false;
    float jV;
    float num;
    void Awake()
    {
        text = GetComponent<Text>();
        cg = GetComponent<CanvasGroup>();
        rt = GetComponent<RectTransform>();
        jV = range[0];
    }
    void Start()
    {
        
        
        Start_();
    }
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.W))
        {
            Start_();
        }
        if (running)
        {
            TwoJ();
            cg.alpha = jV;
            // num eases from 0 toward 1, so the drift starts slowly and approaches upSpeed per
            // frame.
            num = Mathf.Lerp(num, 1, 3 * Time.deltaTime);
            rt.anchoredPosition += num * upSpeed;
        }
    }
    public void Init( string content , int index,bool left, FightUI fU)
    {
        text.text = content;
        this.index = index;
        this.left = left;
        this.fU = fU;
    }
    public void Start_()
    {
        jV = range[0];
        running = true;
        up = true;
        transform.localScale = new Vector3(1, 1, 1);
        // Slots cycle every 5: index 0 sits at y = -40, index 3 at 80, and index 5 back at -40.
        float y = -40 + 40 * ( index % 5);
        rt.anchoredPosition = new Vector2(0, y);
        num = 0;
    }
    void End()
    {
        jV = range[0];
        running = false;
        if(left)
        {
            // Only the text at or past the last slot handed out resets the counter, so fU reuses
            // slots from 0 once the newest text is gone.
            if( index >= (fU.upIndexL-1))
            {
               fU.upIndexL = 0;
            }
        }else
        {
            if (index >= (fU.upIndexR - 1))
            {
                fU.upIndexR = 0;
            }
        }
        
        Destroy(gameObject);
    }
    //private
    void TwoJ()
    {
        if (up)
        {
            jV = Mathf.Lerp(jV, range[1], smooths[0] * Time.deltaTime);
            // The fade-in turns around above 0.99, because Lerp toward 1 never reaches it.
            if (jV > nears[1])
            {
                up = false;
            }
        }
        else
        {
            jV = Mathf.Lerp(jV, range[0], smooths[1] * Time.deltaTime);
            if (jV < nears[0])
            {
                End();
            }
        }
    }
    

}

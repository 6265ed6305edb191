/*
 * Animates a floating info popup through a chain of stages selected by the stage field. It rises
 * and fades in, holds for half a second, rises while shrinking to 0.75 scale, rises for 0.6
 * seconds, then rises while fading out. Init resets position, scale, alpha and timer and starts at
 * stage 0; pressing Q calls it. Stage 5 and the initial -1 match no branch, so the popup stays
 * still in those stages.
 */
using UnityEngine;
using UnityEngine.UI;
public class InfoUp : MonoBehaviour {
    static bool scrolling = false;
    static int lastStage;
    static int maxIndex;
    
    /// <summary>
    /// Shared by every popup. Init calls ToStage3 on the popup stored here when lastStage is 1,
    /// pushing that popup ahead to the plain rising stage.
    /// </summary>
    static InfoUp laster;
    int index;
    RectTransform rt;
    CanvasGroup cg;
    float x = 0;
    public float y = 0;
    public float speedY = 1.8f;
    public float speed2Y = 1;
    public float s = 0;
    public float aUp = 5;
    public float aDown = 5;
    public float sDown = 5;
    public float timer;
    int stage = -1;
	void Awake () {
        rt = GetComponent<RectTransform>();
        cg = GetComponent<CanvasGroup>();
    }
	void Start () {
        print("Game Start");
	}
	
	void Update () {
        
        if (Input.GetKeyDown(KeyCode.Q))
        {
            Init();
        }
        if(stage == 0) { Stage0(); }
        else if (stage == 1) { Stage1(); }
        else if (stage == 2) { Stage2(); }
        else if (stage == 3) { Stage3(); }
        else if (stage == 4) { Stage4(); }
    }
    void Stage0_()
    {
        y += speedY;
        rt.anchoredPosition = new Vector2(x, y);
        if ( y >= 0){ stage = 0; }
    }
    void Stage0()
    {
        //关键上升
        y += speedY;
        rt.anchoredPosition = new Vector2(x, y);
        //关键渐变
        cg.alpha = Mathf.Lerp(cg.alpha, 1, aUp * Time.deltaTime);
        //关键判断
        if( cg.alpha > 0.95f)
        {
            stage = 1;
            // Alpha is snapped to exactly 1 because Lerp would only keep approaching it.
            cg.alpha = 1;
        }
    }
    void Stage1()
    {
        timer += Time.deltaTime;
        // The timer counts in seconds and was zeroed by Init, so the hold lasts about half a
        // second.
        if (timer >= 0.5)
        {
            stage = 2;
            timer = 0;
            print("Stage1");
        }
    }
    void Stage2()
    {
        y += speed2Y;
        rt.anchoredPosition = new Vector2(x, y);
        s = Mathf.Lerp(s, 0.75f, sDown * Time.deltaTime);
        rt.localScale = new Vector3(s, s, 1);
        // Lerp toward 0.75 never quite reaches it, so any scale under 0.76 ends the shrink and the
        // scale is snapped to 0.75.
        if( s < 0.76f)
        {
            stage = 3;
            s = 0.75f;
            rt.localScale = new Vector3(s, s, 1);
        }
    }
    void Stage3()
    {
        y += speedY;
        rt.anchoredPosition = new Vector2(x, y);
        timer += Time.deltaTime;
        if(timer >= 0.6)
        {
            stage = 4;
            timer = 0;
        }
    }
    void Stage4()
    {
        y += speedY;
        rt.anchoredPosition = new Vector2(x, y);
        cg.alpha = Mathf.Lerp(cg.alpha, 0, aDown * Time.deltaTime);
        // Once alpha drops below 0.05 it is forced to 0, and stage 5 stops all movement.
        if (cg.alpha <0.05f)
        {
            stage = 5;
            cg.alpha = 0;
        }
    }
    public void Init()
    {
        if(lastStage == 0)
        {
            stage = -1;
        }else if ( lastStage == 1)
        {
            laster.ToStage3();
            stage = 0;
        }
        print("StartUp22");
        // Whatever the branches above chose, stage is set to 0 here, so the animation always
        // restarts from the fade-in.
        stage = 0;
        timer = 0;
        cg.alpha = 0;
        s = 1;
        rt.localScale = new Vector3(s, s, 1);
        y = 0;
        rt.anchoredPosition = new Vector2(x, y);
    }
   public void ToStage3()
    {
        stage = 3;
    }
}

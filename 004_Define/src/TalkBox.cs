/*
 * Shows a speech bubble that follows parent at offset, types out words one more character every
 * 0.02 s, and destroys itself 2.5 s after Start. Callers set words, parent, offset and left before
 * Start runs. For a right-side speaker, the pivot, text padding and background are mirrored.
 */
using UnityEngine;
using UnityEngine.UI;
public class TalkBox : MonoBehaviour {                  //喊话特效
    RectTransform rt ;
    Text text;
    RectTransform bgRT;
    [HideInInspector]
    public string words;
    [HideInInspector]
    public Transform parent;
    [HideInInspector]
    public Vector3 offset;
    float interval = 0.02f;
    float timer = 0;
    int maxLength;
    int curLength;
    bool key;
    [HideInInspector]
    public bool left = true;
    void Awake()
    {
        rt = GetComponent<RectTransform>();
        bgRT = transform.GetChild(0).GetComponent<RectTransform>();
        text = transform.GetChild(1).GetComponent<Text>();
    }
    void Start()
    {
        maxLength = words.Length;
        if(!left)                   //如果角色在右边
        {
            rt.pivot = new Vector2(1, 0);                                                           //先设置一下三个组件信息，锚点，留白，反转
            text.GetComponent<RectTransform>().offsetMin = new Vector2(10, 10);
            text.GetComponent<RectTransform>().offsetMax = new Vector2(-25, -10);
            bgRT.localScale = new Vector3(-1, 1, 1);
        }
        // Height grows by 40 for each full 10 characters on top of a base, and width is 35 plus 30
        // per character, capped at 320. For example, 12 characters give a height of (12/10 + 1)·40
        // + 20 = 100 and a width of 395, capped to 320.
        float height = ((maxLength / 10) + 1) * 40 + 20;
        int width = 35;
        int length = words.Length;
        width += 30 * length;
        if (width > 320)
        {
            width = 320;
        }
        rt.sizeDelta = new Vector2(width, height);
        curLength = 1;
        Destroy(gameObject, 2.5f);
    }
    void Update()
    {
        transform.position = parent.position + offset;
        if (key)
            return;
        timer += Time.deltaTime;
        if (timer >= interval)
        {
            // With empty words Substring(0, 1) would fail, so typing simply stops.
            if(words != string.Empty)
            {
                // curLength starts at 1 and typing stops once it passes maxLength, so Substring
                // never reads past the end.
                string curWords = words.Substring(0, curLength);
                ShowCurWords(curWords);
                curLength++;
                if (curLength > maxLength)
                {
                    key = true;
                }
                timer = 0;
            }else
            {
                key = true;
            }

        }
    }
    void ShowCurWords(string curWords)
    {
        text.text = curWords;
    }
}

/*
 * Pulses the alpha of this object's image between a low and a high bound while the image follows
 * groupT at a level-dependent offset and scale. Start_ resets alpha to 0.47, places the image and
 * starts the pulse. End lowers the floor to 0.04 and arms a stop, so the next low point ends the
 * loop and hides the image.
 */
using UnityEngine;
using UnityEngine.UI;
public class HeroView : MonoBehaviour
{
    public float[] range = {0.8f, 1};
    public float smooth = 2;
    public float near = 0.03f;
    Image view;
    public Transform groupT;
    Vector3 offset = new Vector3(0.8f,0.8f,-0.8f);
    Color c;
    float curA = 0.47f;
    bool up = true;
    float rangeMin;
    bool running = false;
    bool tOStop = false;
    void Awake()
    {
        view = GetComponent<Image>();
        c = view.color;
        rangeMin = range[0];
    }
    void Update()
    {
        if (running)
        {
            if (up)
            {
                curA = Mathf.Lerp(curA, range[1], smooth * Time.deltaTime);
                view.color = new Color(c.r, c.g, c.b, curA);
                // Lerp only approaches its target, so the turn uses a band: with range[1] = 1 and
                // near = 0.03, any alpha above 0.97 counts as reaching the top.
                if (curA > range[1] * (1 - near))
                {
                    up = false;
                }
            }
            else
            {
                curA = Mathf.Lerp(curA, rangeMin, smooth * Time.deltaTime);
                view.color = new Color(c.r, c.g, c.b, curA);
                // The same band is used on the low side. With rangeMin 0.8 the turn happens below
                // 0.824; after End sets the floor to 0.04, it happens below 0.0412.
                if (curA < rangeMin * (1 + near))
                {
                    if (tOStop)
                    {
                        running = false;
                        view.color = new Color(c.r, c.g, c.b, 0);
                    }else
                    {
                        up = true;
                    }
                }
            }
            view.transform.position = groupT.position + offset;
        }
    }
    /// <summary>
    /// Levels other than 1, 2 or 3 keep the previous offset and scale.
    /// </summary>
    public void Start_(int lv)
    {
        if (lv == 3)
        {
            offset = new Vector3(1.5f, 0.8f, -0.8f);
            view.transform.localScale = new Vector3(1.1f, 1.1f, 1);
        }else if ( lv == 2)
        {
            offset = new Vector3(4.6f, 0.8f, -0.8f);
            view.transform.localScale = new Vector3(2.2f, 2.2f, 1);
        }else if (lv == 1)
        {
            offset = new Vector3(8, 0.8f, -0.8f);
            view.transform.localScale = new Vector3(3.8f, 3.8f, 1);
        }
        curA = 0.47f;
        view.color = new Color(c.r, c.g, c.b, curA);
        view.transform.position = groupT.position + offset;
        up = true;
        running = true;
        tOStop = false;
        rangeMin = range[0];
    }
    public void End()
    {
        tOStop = true;
        // The stop takes effect only on a descending pass, when alpha next falls near this floor,
        // so running stays true until then.
        rangeMin = 0.04f;
    }
}

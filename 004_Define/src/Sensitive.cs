/*
 * Spreads two rows of 11 marks apart in proportion to a factor and fades them out with distance.
 * The rows are the children of child 0 and child 1. Showing skips all work when the factor equals
 * the last one applied.
 */
using UnityEngine;
using UnityEngine.UI;
public class Sensitive : MonoBehaviour {
    Image[] marksL;
    Image[] marksR;
    int sum = 11;
    Color color = new Color(0.43f , 0.96f , 0.07f );
    float lastFactor = -1;
    void Awake()
    {
       marksL = new Image[sum];
       marksR = new Image[sum];
        Transform groupL = transform.GetChild(0);
        Transform groupR = transform.GetChild(1);
        // Both groups need at least 11 children, each carrying an Image.
        for(int i = 0;i < sum; i++)
        {
            marksL[i] = groupL.GetChild(i).GetComponent<Image>();
            marksR[i] = groupR.GetChild(i).GetComponent<Image>();
        }

    }
    public void Showing(float factor)
    {
        if (factor == lastFactor)
            return;
        for(int i = 0; i < sum ; i++)
        {
            // Mark i sits at x = (i+1)·42·factor and becomes fully transparent past 260. For
            // example, factor 0.5 and i = 4 give x = 105, alpha1 ≈ 0.40 and a shown alpha of about
            // 0.60.
            float x = (i + 1) * 42 * factor;
            marksL[i].rectTransform.anchoredPosition = new Vector2(x, 0);
            marksR[i].rectTransform.anchoredPosition = new Vector2(x, 0);
            float alpha1 = 0;
            if (x > 260)
            {
                alpha1 = 1;
            }else
            {
                alpha1 = x/260;
            }
                
            float alpha2 = 1-alpha1;
            marksL[i].color = new Color(color.r,color.g,color.b,alpha2);
            marksR[i].color = new Color(color.r,color.g,color.b,alpha2);
        }
        lastFactor = factor;
    }
}

/*
 * Makes this object's image trail the linked hP image's fill amount, easing toward it each frame
 * at rate five.
 */
using UnityEngine;
using UnityEngine.UI;
public class HPSmooth : MonoBehaviour {
    public Image hP;
    Image hPBottom;
	void Awake () {
        hPBottom = GetComponent<Image>();
	}
	
	void Update () {
        if (hPBottom.fillAmount != hP.fillAmount)
        {
            hPBottom.fillAmount = Mathf.Lerp(hPBottom.fillAmount, hP.fillAmount, 5 * Time.deltaTime);
        }
	}
}

/*
 * Counts its Text label toward tarNum, easing 10% of the gap per frame until within 97% of the
 * target, then snapping to it exactly.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Gold : MonoBehaviour
{
  [HideInInspector]
  public int tarNum;
  private Text number;
  private float curNum;
  private void Awake()
  {
    tarNum = 0;
    number = transform.GetChild(0).GetComponent<Text>();
  }
  private void Update()
  {
    if (curNum < tarNum * 0.97f)
    {
      curNum = Mathf.Lerp(curNum, tarNum, 0.1f);
      number.text = ((int)curNum).ToString();
    }
    else if(curNum!=tarNum)
    {
      curNum = tarNum;
      number.text = tarNum.ToString();
    }
  }
}

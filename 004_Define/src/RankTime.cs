/*
 * Counts AllTime down in fixed steps and shows it as zero-padded hours, minutes and seconds in
 * Word, or as 00:00:00 once iffinished is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankTime : MonoBehaviour
{
    public float AllTime;
    public Text Word;
    //展示内容
    public bool iffinished;
    private Image watchmark;
    private string hour = string.Empty;
    private string minute = string.Empty;
    private string second = string.Empty;

    public void InitShopTime()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        Word = this.transform.GetComponent<Text>();
    }

    public void Awake()
    {
        // Default of 86400 seconds, which InitTime overwrites.
        AllTime = 86400;
    }

    private void FixedUpdate()
    {
        if (!iffinished)
        {
            // While the countdown runs, a value below zero restarts it at 1800 seconds.
            AllTime -= Time.fixedDeltaTime;
            if (AllTime >= 0)
            {
                // Each part under ten gets a leading zero, so 8400 seconds shows 02:20:00. Hours
                // do not wrap: 100000 seconds shows 27:46:40.
                if (((int)this.AllTime / 3600) <= 9)
                {
                    hour = "0" + ((int)this.AllTime / 3600).ToString();
                }
                else
                {
                    hour = ((int)this.AllTime / 3600).ToString();
                }

                if (((int)this.AllTime % 3600 / 60) <= 9)
                {
                    minute = "0" + ((int)this.AllTime % 3600 / 60).ToString();
                }
                else
                {
                    minute = ((int)this.AllTime % 3600 / 60).ToString();
                }

                if (((int)this.AllTime % 3600 % 60) <= 9)
                {
                    second = "0" + ((int)this.AllTime % 3600 % 60).ToString();
                }
                else
                {
                    second = ((int)this.AllTime % 3600 % 60).ToString();
                }

                Word.text = hour + ":" + minute + ":" + second;
            }
            else
            {
                AllTime = 1800;
                Word.text = "00:00:00";
            }
        }
        else
        {
            Word.text = "00:00:00";
        }
    }

}

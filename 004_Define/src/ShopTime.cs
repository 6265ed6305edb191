/*
 * Counts a timer down by the fixed time step and writes it into the Text as HH:MM:SS, with each
 * part padded to two digits. Awake starts the count at 86400 seconds. Once it drops below zero, it
 * records the flush time, sends a shop refresh request to the server and restarts at 14400
 * seconds. Word must be assigned, for example by InitShopTime, before the first FixedUpdate.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopTime : MonoBehaviour
{
    public float AllTime;

    public Text Word;

    Image watchmark;
    string hour = string.Empty;
    string minute = string.Empty;
    string second = string.Empty;

    public void InitShopTime()
    {
        Word = transform.GetComponent<Text>();

        LuaManager.Instance.InitLuaTable(GetType().Name);
    }

    public void Awake()
    {
        AllTime = 86400f;
    }

    private void FixedUpdate()
    {
        AllTime -= Time.fixedDeltaTime;

        if (AllTime >= 0)
        {
            // Each part uses the truncated whole seconds. For AllTime 3725.6, (int) gives 3725, so
            // hours are 1 and become "01", minutes are 125/60 = 2 and become "02", and seconds are
            // 5 and become "05", giving "01:02:05".
            if ((int)AllTime / 3600 <= 9)
            { hour = "0" + (int)AllTime / 3600; }
            else { hour = ((int)AllTime / 3600).ToString(); }

            if (((int)AllTime % 3600) / 60 <= 9)
            { minute = "0" + ((int)AllTime % 3600) / 60; }
            else { minute = (((int)AllTime % 3600) / 60).ToString(); }

            if (((int)AllTime % 3600) % 60 <= 9)
            { second = "0" + ((int)AllTime % 3600) % 60; }
            else { second = (((int)AllTime % 3600) % 60).ToString(); }

            Word.text = hour + ":" + minute + ":" + second;
        }
        else
        {
            Static.Shop.LastShopFlushedTime = XTime.Now;
            DataServerSend.ShopMessage(DataServerMessage.ShopRequestCode.ShopTimeFlush, 0, 0);//发送刷新数据
            // Later cycles restart at four hours rather than the initial 86400, and the label is
            // set at once to match.
            AllTime = 14400f;
            Word.text = "04:00:00";
        } 

    }

}

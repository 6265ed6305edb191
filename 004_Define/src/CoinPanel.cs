/*
 * Shows the player's gold and rolls the displayed number from its last value to
 * Static.Player.GoldCoin. Awake finds the text, starts a roll and registers the panel once in
 * Static.Coin.Manager. ChangeNum sets the endpoints and the duration, and Update moves TempCoin
 * along an exponential curve each frame, then snaps to the target when the time is up.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinPanel : MonoBehaviour
{
    [HideInInspector]
    public Text CoinText;

    [HideInInspector]
    public int TempCoin;
    [HideInInspector]
    public bool Rolling;
    [HideInInspector]
    public float RollingTime;
    [HideInInspector]
    public float RollingTimeLimit;
    [HideInInspector]
    public int StaNum;
    [HideInInspector]
    public int EndNum;

    private Button shop;


    public float PanelBase = 1.2f;
    public float TimeBase = 2.0f;
    public float TimeParam = 1.0f;

    void Awake()
    {
        if (CoinText == null)
        {
            CoinText = transform.Find("Coin/Text").GetComponent<Text>();
        }

        SetInit();
        if (!Static.Coin.Manager.Contains(this))
        {
            Static.Coin.Manager.Add(this);
        }

        if (transform.Find("Btn-Shop") != null)
        {
            shop = transform.Find("Btn-Shop").GetComponent<Button>();
            shop.onClick.AddListener(showshop);
        }
    }

    private void Update()
    {
        if (Rolling)
        {
            RollingTime += Time.deltaTime;
            // The PanelBase terms cancel, leaving an offset of TimeBase^(RollingTime/TimeParam);
            // with TimeBase 2 and TimeParam 1, after 5 s the shown value is 32 away from StaNum.
            TempCoin = StaNum+ ((StaNum<EndNum)?1:-1) * (int)System.Math.Pow(PanelBase, RollingTime* System.Math.Log(TimeBase, PanelBase)/TimeParam);
            CoinText.text = TempCoin.ToString();
            if (RollingTime >= RollingTimeLimit)
            {
                CoinText.text = EndNum.ToString();
                TempCoin = EndNum;
                Rolling = false;
            }
        }
    }



    public void ClickAdd()
    {
        int num = Random.Range(1, 99999);
        Static.Coin.Change(num);
        Toust.Pull("增加" + num + "金币", 1.0f, 0.5f, 1.0f);
    }

    public float GetRollingTime()
    {
        // Chosen so the offset reaches |EndNum - StaNum| exactly at the limit: a gap of 1000 gives
        // about 9.97 s. A gap of 0 gives negative infinity and a gap of 1 gives 0, so in both
        // cases the first Update snaps to EndNum.
        return (float)System.Math.Log(System.Math.Abs(EndNum - StaNum), TimeBase) * TimeParam;
    }

    public void ChangeNum()
    {
        // Starts from the value shown now, so a new change carries on from a roll that is still in
        // progress.
        StaNum = TempCoin;
        EndNum = Static.Player.GoldCoin;
        RollingTimeLimit = GetRollingTime();
        RollingTime = 0.0f;
        Rolling = true;
    }


    public void SetInit()
    {
        ChangeNum();
    }

    void showshop()
    {
        Debug.Log("打开商店");
    }


}

/*
 * Shows the end-of-battle panel: Start caches child widgets, wires the four buttons and hides the
 * panel, then a Show overload reopens it and WaitResult picks Win or Lose. Both paths update the
 * shown fame and Static.Player.Honor, and both set the look of the fourth button to share or
 * upgrade. Win also advances a shop counter and picks a slot for a new box. Two seconds later it
 * posts a settlement request, and the reply fills weaponInfoIcons. The main menu button blocks
 * input and calls GameController.Instance.Back only after ifbox is set: Lose sets it at once, the
 * win path when the reply arrives.
 */
using Proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FinishPanel : MonoBehaviour
{
    //进入游戏时的背景音
    public AudioSource audioSource;
  
    /// <summary>
    /// Last result shown; OnShareOrUpgradeBtnClick reads it to choose the button sprite.
    /// </summary>
    private bool isWin;
    private Button MainMenuBtn;
    private Button AgainBtn;
    private Button VideoBtn;
    private Button ShareOrUpgradeBtn;
    private Text mainMenuText;
    private Text againText;
    private Text videoText;
    private Text shareOrUpgradeText;
    private Image ShareOrUpgradeImage;
    private Image Box;
    private Image Box2;
    private Text Boxname;
    private Text Boxnone;
    private Text Reward;
    private Text Coin;
    private Text WinRenown;
    private Text LoseRenown;


     public Text weaponEXP;

    public Sprite shareSprite;
    public Sprite upgradeSprite;

    private GameObject win;

    private GameObject lose;


    public ParticleSystem winPs;
    public ParticleSystem losePs;
    /// <summary>
    /// Set to false when Win finds a slot index for a new box; otherwise it is only logged.
    /// </summary>
    bool flag = true;
    /// <summary>
    /// Gate polled by WaitBox; Lose sets it right away and FreshBox sets it once the server reply
    /// is in.
    /// </summary>
    bool ifbox=false;


    //宝箱数据保存
    [SerializeField]
    private WeaponInfoIcon[] weaponInfoIcons;
  /// <summary>
  /// Set once a result has been shown; the parameterless WaitResult returns early while it is true,
  /// and only Start clears it.
  /// </summary>
  public  bool resultShowed;
    void Start()
    {
        resultShowed = false;
        // Child lookups by path require the prefab to contain each of these names, since the
        // member access right after Find needs a found object.
        win = transform.Find("Win").gameObject;
        lose = transform.Find("Lose").gameObject;
        

        MainMenuBtn = transform.Find("Btn-MainMenu").GetComponent<Button>();
        AgainBtn = transform.Find("Btn-Again").GetComponent<Button>();
        VideoBtn = transform.Find("Btn-Video").GetComponent<Button>();
        ShareOrUpgradeBtn = transform.Find("Btn-ShareOrUpgrade").GetComponent<Button>();
        mainMenuText = transform.Find("Btn-MainMenu/Text").GetComponent<Text>();
        againText = transform.Find("Btn-Again/Text").GetComponent<Text>();
        videoText = transform.Find("Btn-Video/Text").GetComponent<Text>();
        shareOrUpgradeText= transform.Find("Btn-ShareOrUpgrade/Text").GetComponent<Text>();
        Box = transform.Find("Win/Box").GetComponent<Image>();
        // Box images and the no-box text start hidden by zero scale rather than deactivation, so
        // they stay active and are shown by setting scale back to one.
        Box.transform.localScale = Vector3.zero;
        Box2 = transform.Find("Win/Box2").GetComponent<Image>();
        Box2.transform.localScale = Vector3.zero;
        Boxname= transform.Find("Win/Boxname").GetComponent<Text>();
        Boxnone = transform.Find("Win/Boxnone").GetComponent<Text>();
        Boxnone.transform.localScale = Vector3.zero;
        ShareOrUpgradeImage = transform.Find("Btn-ShareOrUpgrade/Image").GetComponent<Image>();
        Reward = transform.Find("Win/Reward").GetComponent<Text>();
        Coin = transform.Find("Win/CoinIcon/Text").GetComponent<Text>();
        WinRenown= transform.Find("Win/RenownIcon/Text").GetComponent<Text>();
        LoseRenown= transform.Find("Lose/RenownIcon/Text").GetComponent<Text>();

        MainMenuBtn.onClick.AddListener(OnMainMenuBtnClick);
        AgainBtn.onClick.AddListener(OnAgainBtnClick);
        VideoBtn.onClick.AddListener(OnVideoBtnClick);
        ShareOrUpgradeBtn.onClick.AddListener(OnShareOrUpgradeBtnClick);

        win.SetActive(false);
        lose.SetActive(false);
        // The panel deactivates itself after setup; Start still finishes, so SetText runs, and
        // Show reactivates it later.
        gameObject.SetActive(false);
        SetText();
    }

    void SetText()
    {
        mainMenuText.text = Multilingual.GetLanguage("Btn_MainMenu");
        againText.text = Multilingual.GetLanguage("Btn_Again");
        videoText.text = Multilingual.GetLanguage("Btn_Video");
        Reward.text = string.Empty;
    }

    /// <summary>
    /// 打开这个UI并初始化
    /// </summary>
    void OpenPanel()
    {
        gameObject.SetActive(true);
        // Silences the background audio source for the result screen.
        audioSource.enabled = false;
    }

    public void Show(GGInfo gginfo)
    {
        // Opens only when the panel is not already showing, so repeated calls during the result
        // are ignored; the outcome comes from GameController.Instance.gginfo, not the argument.
        if (!gameObject.activeInHierarchy)
        {
            OpenPanel();
            WaitResult();

        }
    }
    public void Show(GGInfo gginfo,bool isWin)
    {
        // Always opens and shows the given outcome, with no activity or resultShowed check.
        OpenPanel();
        WaitResult(isWin);
    }
    void WaitResult()
    {
        if (resultShowed)
            return;
        // Winner holds a side index: 0 when the local player is on the left, 1 otherwise. Example:
        // isLeft false and Winner 1 leads to Win.
        if (GameController.Instance.gginfo.Winner == (Static.Battle.isLeft ? 0 : 1))
        {
            Win(GameController.Instance.gginfo);
        }
        else
        {
            Lose(GameController.Instance.gginfo);
        }
        resultShowed = true;
        // Clears the stored per-side battle data after the result, so HaemalStrand.Init falls back
        // to the player's Honor afterwards.
        Static.Battle.templeft = null;
        Static.Battle.tempright = null;
    }
    void WaitResult(bool isWIN)
    {
       
            // Unlike the parameterless overload this does not consult resultShowed, so each call
            // replays the sound and adds the fame to Honor again.
            if (isWIN)
            {
                Win(GameController.Instance.gginfo);
            }
            else
            {
                Lose(GameController.Instance.gginfo);
            }
            resultShowed = true;
        Static.Battle.templeft = null;
        Static.Battle.tempright = null;
    }
    void Win(GGInfo gginfo)
    {
       
        // Any exception is logged, and the steps after the throwing line, including starting the
        // box refresh, are skipped.
        try
        {
            Debug.Log("Win");
            isWin = true;
            SoundManager.instance.Play("55-win");
            winPs.gameObject.SetActive(true);
            winPs.Play();
            shareOrUpgradeText.text = Multilingual.GetLanguage("Btn_Share");
            ShareOrUpgradeImage.sprite = shareSprite;
            win.SetActive(true);

          

            // Win fame is always prefixed with a plus, e.g. Fame 10 shows "+10"; it is added to
            // Honor as is.
            WinRenown.text = "+"+gginfo.Win.Fame;
            Static.Player.Honor += gginfo.Win.Fame;


       // Boxlist entry 2 uses Cost as a counter: it advances only when already above zero, so 0 or
       // -1 stays as is; e.g. 3 becomes 4.
       int index = Static.Shop.Boxlist[2].Cost;
            if (index > 0)
            {
                Static.Shop.Boxlist[2].Cost++;
            }
            Debug.Log("今日胜场" + Static.Shop.Boxlist[2].Cost);

            // Picks the slot for a new box: with fewer than 7 entries it is the next index, Count
            // (5 entries give 5); otherwise the first of indices 3 to 6 whose Cost is -1. If none
            // matches, NewBox keeps its earlier value and flag is unchanged.
            if (Static.Shop.Boxlist.Count < 7)
            {
                Static.Shop.NewBox = Static.Shop.Boxlist.Count;
                flag = false;
                Debug.Log("检测战利品箱子空位" + flag + Static.Shop.NewBox);
            }
            else
            {
                for (int i = 3; i < 7; i++)
                {
                    if(Static.Shop.Boxlist[i].Cost == -1)
                    {
                        Static.Shop.NewBox = i;
                        flag = false;
                        break;
                    }
                }
            }
            StartCoroutine(wait());
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        StartCoroutine(FreshBox());
    }
       

    //刷新箱子
    IEnumerator FreshBox()
    {
        Debug.Log("FreshBox");
        // Builds the settlement request: a GameControl naming the player as winner, with the
        // device id, is serialized by DataZip into Request.bys, then turned into JSON and posted
        // as form field CONTROL.
        WWWForm form = new WWWForm();
        Define.GameControl control = new Define.GameControl();
        control.winer = Static.Player.OnlyCode;
       control.state = Define.ControlState.SETTLEMENT;
        control.DeviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
        Define.Request request = new Define.Request();
        request.bys = Define.DataZip.Serialize(control);
        form.AddField("CONTROL", JsonUtility.ToJson(request));


        WWW w = new WWW(UploadData.Server, form);
        // Waits for the reply; ifbox is set right after, so WaitBox can leave even when the
        // response code is not the settlement one.
        yield return w;
        ifbox = true;
        Define.Response response = new Define.Response();
        // The reply body is DataZip-serialized bytes, not JSON.
        response = Define.DataZip.DeSerialize<Define.Response>(w.bytes);
        switch (response.Code)
        {
            case Define.ResponseCode.GAMECONTROL_RESPONSE_SETTITLE:
                // Setting this lets WaitBox leave the panel; it is already set once the request
                // returns, whatever the response code.
                ifbox = true;
                {
                Define.Settlement set = Define.DataZip.DeSerialize<Define.Settlement>(response.bys);
                Dictionary<string, Dictionary<string, Dictionary<string, float>>> mileageData = new Dictionary<string, Dictionary<string, Dictionary<string, float>>>();

                Debug.Log("刷新宝箱");

                //武器
                Debug.Log("刷新宝箱");
                if (set.weaponlist != null)
                    {

                        int index = 0;
                        // Weapons fill weaponInfoIcons in the dictionary's enumeration order, one
                        // icon per entry from index 0, so the array needs at least as many icons
                        // as weapons.
                        foreach (KeyValuePair<long, Define.Weapon> weaponlist in set.weaponlist)
                        {
                            weaponInfoIcons[index++].SetWeaponInfo(weaponlist.Value);
                        }
                    }
                //成就
                Static.Achieve.Updated = true;
                // A positive NewBox means a slot was chosen; zero or less hides both box images
                // and the box name and shows the no-box text.
                if (Static.Shop.NewBox > 0)
                {
                        waitresult();

                }
                else
                {
                    Box.transform.localScale = Vector3.zero;
                    Box2.transform.localScale = Vector3.zero;
                    Boxname.text = string.Empty;
                    Boxnone.transform.localScale = Vector3.one;
                }
            }

                break;
            default:
                break;
        }
    }
    void waitresult()
    {
        Debug.Log(flag);
       
    }

    string inttoroma(int number)
    {
        switch (number)
        {
            case 1:
                return "Ⅰ";
            case 2:
                return "Ⅱ";
            case 3:
                return "Ⅲ";
            case 4:
                return  "Ⅳ";
            case 5:
                return "Ⅴ";
            case 6:
                return "Ⅵ";
            case 7:
                return "Ⅶ";
            case 8:
                return "Ⅷ";
            case 9:
                return "Ⅸ";
            case 10:
                return "Ⅹ";
            case 11:
                return "Ⅺ";
            default:
                return string.Empty;
                
        }
        
    }
    /// <summary>
    /// Handles a defeat with no box logic and sets ifbox at once, so the main menu button returns
    /// without waiting.
    /// </summary>
    void Lose(GGInfo gginfo)
    {
        SoundManager.instance.Play("45-lose");
        isWin = false;
            losePs.gameObject.SetActive(true);
            losePs.Play();
            ShareOrUpgradeImage.sprite = upgradeSprite;
        shareOrUpgradeText.text = Multilingual.GetLanguage("Btn_LiftingPower");
        lose.SetActive(true);
       

        // Lose fame keeps its sign: -5 shows "-5", 0 shows "0", 3 shows "+3"; the value is added
        // to Honor either way, so a negative value lowers it.
        if (gginfo.Lose.Fame <= 0)
        {
            LoseRenown.text =gginfo.Lose.Fame.ToString() ;
        }
        else
        {
            LoseRenown.text = "+" + gginfo.Lose.Fame;
        }
        Static.Player.Honor += gginfo.Lose.Fame;

        ifbox = true;


    }

    void OnMainMenuBtnClick()
    {

        StartCoroutine(WaitBox());


    }
    IEnumerator WaitBox()
    {
        // Turning off raycasts on all four buttons stops further clicks while waiting.
        MainMenuBtn.image.raycastTarget = false;
        AgainBtn.image.raycastTarget = false;
        VideoBtn.image.raycastTarget = false;
        ShareOrUpgradeBtn.image.raycastTarget = false;
        Debug.LogError("WaitBox()");
        // Polls once per frame until ifbox is set.
        while (!ifbox)
        {
            yield return null;
        }

        Debug.LogError("wait over ");
        GameController.Instance.Back();
    }
    void OnAgainBtnClick()
    {

    }

    void OnVideoBtnClick()
    {

    }

    void OnShareOrUpgradeBtnClick()
    {
        // Restores the sprite chosen in Win or Lose, based on isWin.
        if (isWin)
        {
            ShareOrUpgradeImage.sprite = shareSprite;
        }
        else
        {
            ShareOrUpgradeImage.sprite = upgradeSprite;
        }
    }
}

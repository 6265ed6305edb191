/*
 * Runs the accept-or-decline countdown for a match: a fill bar drains over ConfirmLimit seconds,
 * and Confirm or Cancel sends the match server a serialized Nums holding the confirming hash and
 * the player UID. Update also polls the shared Static.Match.Confirmingstate each frame and turns
 * "Cancel" or "Confirm" into on-screen reactions. OnEnable clears that state so each showing
 * starts fresh.
 */
using UnityEngine.UI;
using UnityEngine;
using Proto;

public class ConfirmingPanel : MonoBehaviour
{
    public Image ConfirmingCount;//进度条

    public GameObject Btn_Cancel;
    public GameObject Btn_Confirm;

    public float ConfirmingTime;
    public float ConfirmLimit=7.5f;
    public bool Confirmed;
    public bool JustCanceled;

    public Text Text;

    //Sound
    private static AudioClip clip;

    void Start()
    {
        clip = Resources.Load("AudioClip/ding") as AudioClip;
    }

    void OnEnable()
    {
        // ConfirmLimit is reset here because Confirm and BeCanceled change it during a showing.
        ConfirmLimit = 7.5f;
        Static.Match.Confirmingstate = null;
        Confirmed = false;
        JustCanceled = false;
        ConfirmingTime = ConfirmLimit;
        Btn_Cancel.SetActive(true);
        Btn_Confirm.SetActive(true);
        Text.text = "等待双方确认";
        Text.color = Color.white;
    }
    void Update()
    {
        ConfirmingTime -= Time.deltaTime;
        if (ConfirmingTime >= 0)
        {
            // esi is the remaining fraction, 1 when full and 0 at timeout; the colour runs from
            // green through yellow at 0.5 to red, e.g. esi 0.75 gives green plus half red.
            float esi = ConfirmingTime / ConfirmLimit;
            ConfirmingCount.fillAmount = esi;
            if (esi > 0.5)
                ConfirmingCount.color =Color.green + (Color.red) * (1 - esi)*2;
            else
                ConfirmingCount.color = Color.red + (Color.green) * (esi)*2;
        }
        else
        {
            // At timeout, a player who confirmed and whose opponent also confirmed gets five more
            // seconds (until -5) before Cancel; in every other case Cancel runs at once.
            if (Confirmed == true&& Static.Match.Confirmingstate=="Confirm")
            {
                if(ConfirmingTime<-5)
                    Cancel();
            }
            else
            {
                Cancel();
            }
        }

        CheckConfirmingstate();
    }
    /// <summary>
    /// 取消准备，返回匹配
    /// </summary>
    public void Cancel()
    {
        // The server hears of the cancel only if this player had not confirmed, the opponent had
        // not cancelled first, and the match is still confirming; the matching panel is hidden in
        // every case.
        if(Confirmed==false)
        {
            if(JustCanceled==false)
            {
                if (Static.Match.GameState == MatchState.Confirming)
                {
                    Nums bm = new Nums();
                    bm.Int = Static.Match.ConfirmingHash;
                    bm.Lon = Static.Player.UID;
                    byte[] bytes = ProtobufHelper.Instance.Serialize(bm);
                    Client.SendCorder_B(Static.Server.Match, Corder.CancelConfirm, bytes);
                }
            }
        }
        MatchManager.Instance.MatchingPanel.gameObject.SetActive(false);
    }
    /// <summary>
    /// 确认
    /// </summary>
    public void Confirm()
    {
        AudioSource.PlayClipAtPoint(clip, Vector3.zero);//Sound
        if (JustCanceled == false)
        {
            if (Static.Match.GameState == MatchState.Confirming)
            {
                Btn_Cancel.SetActive(false);
                Btn_Confirm.SetActive(false);
                Nums bo = new Nums();
                bo.Int = Static.Match.ConfirmingHash;
                bo.Lon = Static.Player.UID;
                byte[] bytes = ProtobufHelper.Instance.Serialize(bo);
                Client.SendCorder_B(Static.Server.Match, Corder.CheckBack, bytes);
                Confirmed = true;
                // Stretches ConfirmLimit so the bar keeps its fill while one second is added: 3 of
                // 7.5 s (0.4) becomes 4 of 10 s.
                float tempEsi = ConfirmingTime / ConfirmLimit;
                ConfirmingTime += 1;
                ConfirmLimit = ConfirmingTime / tempEsi;
                Text.text = "等待对方确认";
                Text.color = Color.yellow;
            }
            Debug.Log("匹配确认");
        }
        else
        {
            MatchManager.Instance.MatchingPanel.ReMatch();
        }
    }
    public void CheckConfirmingstate()
    {
        switch (Static.Match.Confirmingstate)
        {
            case "Cancel":
                {
                    BeCanceled();
                    break;
                }
            case "Confirm":
                {
                    BeConfirmed();
                    break;
                }
        }
    }
    public void BeCanceled()
    {
        if (JustCanceled == false)
        {
            // JustCanceled makes this run once per showing, giving the player five seconds to
            // choose a rematch through Confirm.
            ConfirmLimit = 5f;
            ConfirmingTime = 5f;
            JustCanceled = true;
            Text.text = "对方已取消，是否重新匹配？";
            Text.color = Color.red;
            Btn_Cancel.SetActive(true);
            Btn_Confirm.SetActive(true);

        }
    }
    public void BeConfirmed()
    {
        Text.text = "对方已准备完毕";
        Text.color = Color.green;
    }
}

/*
 * Drives matchmaking from the UI. Match sends a join request to the match server, StartMatch shows
 * a matching panel that is created once, and CancelMatch hides the panel and sends a leave
 * request. Update watches the shared Static.Match.GameState and, on Loading, plays a sound and
 * loads the "Loading" scene. Instance is set in Start so other code can reach the component
 * statically.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MatchManager : MonoBehaviour
{

    public static MatchManager Instance;
    public GameObject MP;
    public MatchingPanelManager MatchingPanel;
    private static AudioClip clip;
    void Start()
    {
        Instance = this;

    }

    void Update()
    {
        // A found match (the battle server's GameInfo) plays the clip and loads the fight's
        // loading scene. The clip is loaded lazily and shared across instances.
        if (Static.Match.GameState == MatchState.Loading)
        {
            // The clip is loaded from Resources only the first time; being static, it is shared by
            // every instance.
            if (clip == null)
                clip = Resources.Load("AudioClip/matchSuccess") as AudioClip;
            AudioSource.PlayClipAtPoint(clip,Vector3.zero);
            SceneManager.LoadScene("Loading");
        }
    }


    public void Match()
    {
        Debug.Log("Match");

        Proto.MatchReq Match = new Proto.MatchReq(Static.Player.UID, string.Empty, Static.Server.NetStateManager.NetState);
        // IsSingleTest chooses JoinSingleTest over JoinMatch_N. The payload is a
        // DataZip-serialized MatchReq holding the UID, an empty string and the per-region
        // net-state dictionary.
        Client.SendCorder_B(Static.Server.Match, Static.Match.IsSingleTest ? Corder.JoinSingleTest : Corder.JoinMatch_N,
            Define.DataZip.Serialize<Proto.MatchReq>(Match));
    }

    /// <summary>
    /// 开始匹配，显示匹配界面
    /// </summary>
    public void StartMatch()
    {
        Static.Match.OnlineCheckDelay = 99f;
        if (MatchingPanel == null)
        {
            // Created once under this transform and reused. It is centered, scaled to 1, sized
            // 1920 by 1080 and placed at z -150.
            MatchingPanel = Instantiate(MP, transform).GetComponent<MatchingPanelManager>();
            var rf = MatchingPanel.GetComponent<RectTransform>();
            rf.pivot=new Vector2(0.5f,0.5f);
            rf.anchorMin=new Vector2(0.5f,0.5f);
            rf.anchorMax=new Vector2(0.5f,0.5f);
            rf.localScale = Vector3.one;
            rf.localPosition =new Vector3(0f,0,-150);
            rf.sizeDelta = new Vector2(1920,1080);
        }
        MatchingPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// 取消匹配，并关闭匹配界面
    /// </summary>
    public void CancelMatch()
    {
        Static.Match.GameState = MatchState.Idle;
        MatchingPanel.gameObject.SetActive(false);
        // The leave payload is just the UID serialized through ProtobufHelper, not a DataZip
        // message like the join request.
        var bys = ProtobufHelper.Instance.Serialize(Static.Player.UID);
        Client.SendCorder_B(Static.Server.Match, Corder.LeaveMatch, bys);
    }

    void OnApplicationQuit()
    {
        Static.Game.Quit();
    }

}

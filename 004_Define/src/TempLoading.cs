/*
 * Sets up a local test battle and loads the Fight scene behind a short loading screen. Start
 * copies the two player setups from the inspector into Static.Battle and builds a single round
 * zero, giving each side a tower, a state and three heroes. It links each side back to its round,
 * marks the match as loading, fills in the names and hero portraits, and starts the async load.
 * Update then holds scene activation until at least three seconds have passed and the load reports
 * 0.8 progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
//临时加载
public class TempLoading : MonoBehaviour
{
    public ENUM_LANGUAGE Language = ENUM_LANGUAGE.SCN;

    public bool AiFight = false;
    public PlayerSet LeftPlayer;
    public PlayerSet RightPlayer;

    public Text LeftName;
    public Text RightName;
    public List<Image> LeftHeads;
    public List<Image> RightHeads;
    public List<Sprite> HeadList;
    public Dictionary<HeroType, Sprite> HeadDic;
    // Use this for initialization
    void Start()
    {
        Debug.LogError("--------------------------");
        Static.Battle.templeft = LeftPlayer.ServerMatchInfo;


        Static.Battle.tempright = RightPlayer.ServerMatchInfo;

        Static.Battle.AIFight = AiFight;
        Static.Battle.RoomID = 0;
        // This one timestamp feeds the game start, the round start and both sides' states, so they
        // all begin at the same instant.
        Static.Battle.GameStart = XTime.Now;

        Static.Battle.isLeft = true;
        Static.Battle.CurrentRoundIndex = 0;
        // Each side needs at least three entries in Heros, because indexes 0 to 2 are read here
        // and again for the portraits.
        Static.Battle.Roundlist = new List<Define.Round>()
        {
            new Define.Round()
            {
                ID=0,
                StartTime=Static.Battle.GameStart,
                Time=0,
                Left =new Define.BattleInfo()
                {
                    tower = new Define.Tower(350),
                    state = new Logic.State(Static.Battle.GameStart),
                    herolist=new List<Define.Shero>()
                    {
                         new Define.Shero(0, Static.Battle.templeft.Heros[0], Static.Battle.templeft.Fame),
                         new Define.Shero(1, Static.Battle.templeft.Heros[1], Static.Battle.templeft.Fame),
                         new Define.Shero(2, Static.Battle.templeft.Heros[2], Static.Battle.templeft.Fame),
                    }
                },
                Right = new Define.BattleInfo()
                {
                    tower = new Define.Tower(350),
                    state = new Logic.State(Static.Battle.GameStart),
                    herolist=new List<Define.Shero>()
                    {
                         new Define.Shero(0, Static.Battle.tempright.Heros[0], Static.Battle.tempright.Fame),
                         new Define.Shero(1, Static.Battle.tempright.Heros[1], Static.Battle.tempright.Fame),
                         new Define.Shero(2, Static.Battle.tempright.Heros[2], Static.Battle.tempright.Fame),
                    }
                },
            }
        };
        for (int i = 0; i < Static.Battle.Roundlist.Count; i++)
        {
            Static.Battle.Roundlist[i].Left.Round = Static.Battle.Roundlist[i];
            Static.Battle.Roundlist[i].Left.init();
            Static.Battle.Roundlist[i].Right.Round = Static.Battle.Roundlist[i];
            Static.Battle.Roundlist[i].Right.init();
        }
        Static.Match.GameState = MatchState.Loading;
        Net_in.EndedRound = -1;

        LeftName.text = Static.Battle.templeft.Name;
        RightName.text = Static.Battle.tempright.Name;

        HeadDic = new Dictionary<HeroType, Sprite>();
        for (int i = 0; i < HeadList.Count; i++)
        {
            // Portrait keys come from each sprite's name through Override.ToHero. A duplicate hero
            // makes Add throw, and a hero with no sprite throws on the lookup below.
            HeadDic.Add(Override.ToHero(HeadList[i].name), HeadList[i]);
        }

        for(int i = 0; i < 3; i++)
        {
            LeftHeads[i].sprite = HeadDic[(HeroType)Static.Battle.templeft.Heros[i].Type];

            RightHeads[i].sprite = HeadDic[(HeroType)Static.Battle.tempright.Heros[i].Type];
        }

        StartCoroutine(AsyncLoading());
    }
    private AsyncOperation Async;
    private float timer = 0;
    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= 3)
        {
            // With allowSceneActivation false, Unity stops the load at 0.9 progress, so 0.8 is
            // reached and activation waits only for the three-second timer.
            if (Async.progress >= .8f)
            {
                Async.allowSceneActivation = true;
            }
        }
        // Async is set by the coroutine started in Start, whose first step runs inside
        // StartCoroutine, so it is assigned before the first Update.
        print("progress:" + Async.progress);
    }
    IEnumerator AsyncLoading()
    {
        Async = SceneManager.LoadSceneAsync("Fight");
        Async.allowSceneActivation = false;
        yield return Async;
    }
}

/*
 * Drives a single-player test match screen. Start prepares shared Static state and the client
 * socket, maps hero sprites by name, and wires one button per hero so that Choose fills
 * LeftPlayer's three hero slots in order. TryMatch then sends the player's match info to a
 * randomly chosen match server. Update watches the shared match state and loads the Loading scene
 * for Fight once that state turns to Loading.
 */
using Proto;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TempMatch : MonoBehaviour
{
    public List<Image> Heads = new List<Image>();
    public PlayerSet LeftPlayer;
    public string Onlycode;
    public string MatchIP;
    public string SettlementServer;
    public List<Sprite> imgs;
    public Dictionary<HeroType, Sprite> imgdic = new Dictionary<HeroType, Sprite>();
    public List<Button> Buttons;
    public Toggle AI;
    private void Start()
    {
        Static.Game.IsEnd = false;
        // The AI toggle is remembered in PlayerPrefs under TempAI and defaults to on.
        AI.isOn = PlayerPrefs.GetInt("TempAI", 1) == 1;
        AI.onValueChanged.AddListener((bool on)=> {
            PlayerPrefs.SetInt("TempAI", on ? 1 : 0);
        });
        for (int i = 0; i < imgs.Count; i++)
        {
            // Keys each sprite by the hero its name converts to, so two sprites naming the same
            // hero make Add throw.
            imgdic.Add(imgs[i].name.ToHero(), imgs[i]);
        }
        Client.PingServer = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(MatchIP), 10000);
        Static.Game.Init();
        Client.InitSocket();
        Static.Match.IsSingleTest = true;
        Static.Match.GameState = MatchState.Matching;
        // The player's OnlyCode is a random number from 0 to 9999998.
        Static.Player.OnlyCode = Random.Range(0, 9999999) + "";
        Static.Player.Name = LeftPlayer.PlayerName;
        Static.Player.Honor = LeftPlayer.Fame;
        Static.Player.Title = new Define.Title
        {
            title = new List<int>()
        };
        Clear();

        for (int i = 0; i < Buttons.Count; i++)
        {
            // Button i picks hero i, so the Buttons list must follow HeroType order and each value
            // needs a sprite in imgdic; Type is a per-iteration copy that the lambda captures.
            HeroType Type = (HeroType)i;
            Buttons[i].image.sprite = imgdic[Type];
            Buttons[i].onClick.AddListener(() => { Choose(Type); });
        }

        var comps = GetComponents<Component>();
    }

    private void Update()
    {
        if(Static.Match.GameState == MatchState.Loading)
        {
            Loading.scene = "Fight";
            SceneManager.LoadScene("Loading");
        }
    }
    private void OnApplicationQuit()
    {
        Static.Game.Quit();
    }
    public void TryMatch()
    {
        if (LeftPlayer != null)
        {
            Match(LeftPlayer.ServerMatchInfo);
        }
    }
    /// <summary>
    /// 匹配
    /// </summary>
    /// <param name="info"></param>
    public void Match(ServerMatchInfo info)
    {
        // 255 marks an empty slot, so a team with a slot still empty fails this sum: heroes 0 and
        // 1 with an empty third give 256, and nothing is sent.
        if ((int)LeftPlayer.Hero1 + (int)LeftPlayer.Hero2 + (int)LeftPlayer.Hero3 >= 255)
        {
            return;
        }
        Static.Server.Match = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(MatchIP), 13000 + Random.Range(0, 10));   //  选择随机匹配服务器
        byte[] bts = ProtobufHelper.Instance.Serialize(info);
        Client.SendCorder_B(Static.Server.Match, Corder.JoinTestMatch, bts);
    }
    public void Choose(HeroType type)
    {
        try
        {
            // Fills the first empty slot; for slots 2 and 3, a hero already held in an earlier
            // slot is ignored.
            if (LeftPlayer.Hero1 == (HeroType)255)
            {
                LeftPlayer.Hero1 = type;
                Heads[0].sprite = imgdic[type];
            }
            else if (LeftPlayer.Hero2 == (HeroType)255)
            {
                if (type != LeftPlayer.Hero1)
                {
                    LeftPlayer.Hero2 = type;
                    Heads[1].sprite = imgdic[type];
                }
            }
            else if (LeftPlayer.Hero3 == (HeroType)255)
            {
                if (type != LeftPlayer.Hero1 && type != LeftPlayer.Hero2)
                {
                    LeftPlayer.Hero3 = type;

                    Heads[2].sprite = imgdic[type];
                }
            }
        }
        catch (System.Exception e)
        {
            // A hero with no sprite in imgdic, or a Heads list shorter than three, ends up here
            // and is only logged.
            Debug.Log(type);
            Debug.Log(e);
        }
    }

    public void Clear()
    {
        LeftPlayer.Hero1 = (HeroType)255;
        LeftPlayer.Hero2 = (HeroType)255;
        LeftPlayer.Hero3 = (HeroType)255;

        for (int i = 0; i < Heads.Count; i++)
        {
            Heads[i].sprite = null;
        }
    }
}

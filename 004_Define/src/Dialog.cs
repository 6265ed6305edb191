/*
 * Plays voice lines for a hero when combat events happen. Start reads the side from ShootBehaviour
 * and runs LoadSounds on the shared CoroutineManager. LoadSounds waits for the hero's sounds to
 * load before SetStart fills the clip and word lists. Mock, Dead, Headshoot, Pity and KillDialog
 * share one 3-second cooldown, DlgCD, which FixedUpdate counts down; a call made while it is clear
 * restarts it and passes its lists to Action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class Dialog : MonoBehaviour {
    #region API
    public IHeroType heroType;
    private HeroType hero;
    public bool isleft;
    public GameObject CB;

	void Start () {
        isleft = GetComponent<ShootBehaviour>().operation.isLeft;
        Singleton<CoroutineManager>.Instance.StartCoroutine(LoadSounds());
    }

    /// <summary>
    /// Checks once per frame until heroType reports its sounds loaded, because SetStart looks up
    /// clips in SoundManager.
    /// </summary>
    IEnumerator LoadSounds() {
        while(!heroType.loadSoundsFinish){
            yield return null;
        }
        hero = heroType.GetHero().HeroType;
        SetStart();
    }
    
    public float DlgCD;
    void FixedUpdate()
    {		
        if(DlgCD > 0)
            DlgCD -= Time.fixedDeltaTime;
    }

    #region 对话池

    public List<string> MockList = new List<string>();
    public List<string> PityList = new List<string>();
    public List<string> KillList = new List<string>();
    public List<string> HeadshootList = new List<string>();
    public List<string> DeadList = new List<string>();


    public List<AudioClip> MockSlist = new List<AudioClip>();
    public List<AudioClip> PitySlist = new List<AudioClip>();
    public List<AudioClip> KillSlist = new List<AudioClip>();
    public List<AudioClip> HeadshootSlist = new List<AudioClip>();
    public List<AudioClip> DeadSlist = new List<AudioClip>();




    public void Mock()
    {//嘲讽
        
        if(DlgCD <= 0)
        {       
            DlgCD = 3f;
            Action(MockList, MockSlist);
        }
    }

    public void Dead()
    {//死亡
        if (DlgCD <= 0)
        {
            DlgCD = 3f;
            Action(DeadList, DeadSlist);
        }
    }

    public void Headshoot()
    {//爆头
        
        if (DlgCD <= 0)
        {
            DlgCD = 3f;
            Action(HeadshootList, HeadshootSlist);
        }
    }

    public void Pity()
    {//怜悯
        
        if(DlgCD <= 0)
        {
            DlgCD = 3f;
            Action(PityList, PitySlist);
        }
    }

    public void KillDialog()
    {//击杀
        if (DlgCD <= 0)
        {
            DlgCD = 3f;
            Action(KillList, KillSlist);
        }
    }

    /// <summary>
    /// Shows MSG in a pooled bubble that follows this object on this hero's side. Any exception
    /// from the pool or from Set is caught and dropped, so the call never throws.
    /// </summary>
    public void CreateBubble(string MSG)
    {
        try
        {
            Bubble bubble = BubblePool.GetFree();
            bubble.Set(isleft, MSG, this.gameObject);
        }
        catch (Exception)
        {
        }
    }

    #endregion
    #endregion
    #region 音频播放

    /// <summary>
    /// Collects every clip whose key contains "Role_Act" anywhere, so longer keys such as
    /// Role_Act_2 also match. Returns an empty list when nothing matches.
    /// </summary>
    public List<AudioClip> GetAC(string Role, string Act)
    {
        
        List<AudioClip> ACList = new List<AudioClip>();
        foreach(string x in SoundManager.instance.audioDic.Keys)
        {
            if(x.Contains(Role + "_" +Act))
            {
                ACList.Add(SoundManager.instance.audioDic[x]);
            }
        }
        return ACList;
    }

    /// <summary>
    /// Picks one clip at random and plays it by name; an empty list plays nothing.
    /// </summary>
    public void Playsound(List<AudioClip> adl)
    {
        if (adl.Count != 0)
        {
            SoundManager.instance.Play(adl[UnityEngine.Random.Range(0, adl.Count)].name);
        }
    }
    #endregion

    #region 随机行为库
    public void Action(List<string> msg,List<AudioClip> adl)//减少判定
    {
        // The integer overload excludes the upper bound, so Select is 0. The first branch, which
        // plays a clip when adl has any, is the one taken.
        int Select = Random.Range(0, 1);
        if(Select == 0)
        {
            if (adl.Count > 0)
                Playsound(adl);
            if(msg.Count > 0)
            {
            }
        }
        if(Select == 1)
        {
            
        }
        if(Select == 2)
        {
            Playsound(adl);
        }
    }
    #endregion

    #region 起始设置
    /// <summary>
    /// Clips are matched with the keys "lol", "ouch" and "win". The word lists come from GetWord,
    /// which returns a new empty list.
    /// </summary>
    public void SetStart()
    {
        MockSlist = GetAC(hero.ToString() , "lol");
        PitySlist = GetAC(hero.ToString(), "ouch");
        KillSlist = GetAC(hero.ToString(), "win");
        MockList = GetWord(hero.ToString() , "Mock");
        PityList = GetWord(hero.ToString() , "Pity");
        KillList = GetWord(hero.ToString() , "Kill");
        HeadshootList = GetWord(hero.ToString() , "Headshoot");
        DeadList = GetWord(hero.ToString() , "Dead");
        
    }

    public List<string> GetWord(string role , string Action)
    {
        List<string> Words = new List<string>();
        
        return Words;
    }
    #endregion
}

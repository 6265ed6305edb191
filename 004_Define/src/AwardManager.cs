/*
 * Builds and shows a grid of fifteen reward slots, then handles the round settlement and audio
 * levels. Awake fills the id tables on the AwardPrefabs component and turns the static propList
 * into awardArray entries. Start then draws every entry through ShowAward and applies the saved
 * sound settings. GameEnd reads the static FightManager.settlement and passes totals and per-hero
 * weapon experience to the AwardUI. It then reports completion to the server and clears the
 * settlement.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;

public class AwardManager : MonoBehaviour {

    public AwardUI aU;

    public LocalPlayer player;

    /// <summary>
    /// Fifteen slots, one per award sprite; ShowAwardArray reads every slot, so awardSprs and
    /// awardLvs need at least this many entries.
    /// </summary>
    [HideInInspector]
    public AwardS[] awardArray = new AwardS[15];
    public AwardPrefabs p;
    public AudioSource hitAudio;

    public SpriteRenderer[] awardSprs;

    public SpriteRenderer[] awardLvs;

    /// <summary>
    /// Set once the first BOX entry is placed by ToAwarArray, so any later BOX entries in the same
    /// list become Null slots; nothing here resets it.
    /// </summary>
    [HideInInspector]
    public bool boxSet = false;

    /// <summary>
    /// Static input for ToAwarArray: entry j fills awardArray[j], and the list is set to null once
    /// consumed, so a later call falls back to the built-in sample set.
    /// </summary>
    public static List<AllInfoProto.ShopThing> propList;

	public AudioMixer mixer;

	void Awake()
	{
		// Must run before ToAwarArray, because the skin and weapon cases look up positions in the
		// skinIds and weaponIds tables that Awake_ fills.
		p.Awake_ ();

        ToAwarArray();
    }

	// Use this for initialization
	void Start () {
        // Awake has already filled awardArray, so every slot can be drawn here.
        ShowAwardArray();

		if (SoundManager.soundConfig != null) {
			float musicVolume = SoundManager.soundConfig.musicEffectVolume;
			float bgmVolume = SoundManager.soundConfig.bgmVolume;
			// A disabled channel is muted by passing 0, which SetVolume maps to -60.
			if (!SoundManager.soundConfig.isOpenMusicEffect)
				musicVolume = 0;
			if (!SoundManager.soundConfig.isOpenBgm)
				bgmVolume = 0;
			SetVolume (bgmVolume, musicVolume);
		} else {
			Debug.Log ("SoundManager.soundConfig is null!");
		}
    }

    /// <summary>
    /// Experience cost per weapon level, doubling from 100; GetWeaponMaxExp sums a prefix of it.
    /// </summary>
    int[] costExps = new int[] { 100, 200, 400, 800, 1600, 3200, 6400, 12800, 25600, 51200, 102400 };
    /// <param name="para">武器星级</param>
    public void ShowAward(int index, Award award, int spriteIndex,int para, int colorIndex)
    {
        // Default scale, kept for Null since that case does not change it.
        float scale = 0.4f;
        switch (award)
        {
            case Award.Box:
                scale = 0.35f;
                if (spriteIndex >= 3||spriteIndex<0)
                {
                    Debug.LogError("Box index is out of range! index:" + spriteIndex);
                    return;
                }
                awardSprs[index].sprite = p.boxSprs[spriteIndex];
                break;
            case Award.Tower:
                scale = 0.35f;
                if (spriteIndex >= 32 || spriteIndex < 0)
                {
                    Debug.LogError("Tower index is out of range! index:" + spriteIndex);
                    return;
                }
                awardSprs[index].sprite = p.towerSprs[spriteIndex];
                break;
            case Award.Skin:
                scale = 0.4f;
                if (spriteIndex >= 56 || spriteIndex < 0)
                {
                    Debug.LogError("Skin index is out of range! index:" + spriteIndex);
                    return;
                }
                awardSprs[index].sprite = p.skinSprs[spriteIndex];
                break;
            case Award.Weapon:
                scale = 0.4f;
                if (spriteIndex >= 50 || spriteIndex < 0)
                {
                    Debug.LogError("Weapon index is out of range! index:" + spriteIndex);
                    return;
                }
                // para is the star count minus one, so 0..2 picks one of three star sprites; only
                // the weapon case writes a sprite into awardLvs.
                if(para>=3 || para < 0)
                {
                    Debug.LogError("UI:Weapon star is out of range! star:" + para);
                    return;
                }
                awardSprs[index].sprite = p.weaponSprs[spriteIndex];
                awardLvs[index].sprite = p.starSprs[para];
                break;
            case Award.Prop:
                scale = 0.5f;
                if (spriteIndex >= 7 || spriteIndex < 0)
                {
                    Debug.LogError("Prop index is out of range! index:" + spriteIndex);
                    return;
                }
                awardSprs[index].sprite = p.propSprs[spriteIndex];
                break;
            case Award.Energy:
                scale = 0.6f;
                awardSprs[index].sprite = p.energySpr;
                break;
            case Award.Coin:
                scale = 0.5f;
                awardSprs[index].sprite = p.coinSpr;
                break;
            case Award.Ruby:
                scale = 0.5f;
                awardSprs[index].sprite = p.rubySpr;
                break;
            case Award.Null:
                awardSprs[index].sprite = p.nullSpr;
                break;
        }
        awardSprs[index].transform.localScale = new Vector3(scale, scale, 1);
        // -1 hides the level sprite by making it fully transparent; otherwise 0..5 picks from
        // aU.lvColor. Example: a weapon of quality 3 arrives with colorIndex 2 and gets
        // aU.lvColor[2].
        if (colorIndex == -1)
        {
            awardLvs[index].color = new Color(1, 1, 1, 0);
        }
        else
        {
            if (colorIndex >= 6 || colorIndex < 0)
            {
                Debug.LogError("UI:Color index is out of range! colorIndex:" + colorIndex);
                return;
            }
            awardLvs[index].color = aU.lvColor[colorIndex];
        }
    }

    public void ShowAwardArray()
    {
        for (int i = 0;i< awardArray.Length;i++)
        {
            // The slot's parent object is switched on in case it was hidden, before the award is
            // drawn.
            if(!awardSprs[i].transform.parent.gameObject.activeSelf)
                awardSprs[i].transform.parent.gameObject.SetActive(true);

            AwardS award = awardArray[i];
            ShowAward(i, award.award, award.spriteIndex, award.para,award.colorIndex);
        }
    }
    /// <summary>
    /// Fills awardArray from propList, one slot per list entry at the same position, turning each
    /// item kind into an Award, a sprite index and display values. With no list it logs an error
    /// and loads a fixed sample into all fifteen slots.
    /// </summary>
    public void ToAwarArray()
    {
        if (propList == null)
        {
            Debug.LogError("propList is null");
            // Sample entries: the second argument is the sprite index, the third the star or
            // amount, the fourth the color index.
            awardArray[0] = new AwardS(Award.Tower, 4, -1,-1, -1, string.Empty);
            awardArray[1] = new AwardS(Award.Weapon, 17, 2, 5, 0, "武器名称");
            awardArray[2] = new AwardS(Award.Null, 5, -1,-1,-1, string.Empty);
            awardArray[3] = new AwardS(Award.Ruby, -1, 10, -1, -1, string.Empty);
            awardArray[4] = new AwardS(Award.Coin, -1, 10, -1, -1, string.Empty);
            awardArray[5] = new AwardS(Award.Energy, -1,-1, -1, -1, string.Empty);
            awardArray[6] = new AwardS(Award.Skin, 1, -1, -1, -1, "皮肤名称");
            awardArray[7] = new AwardS(Award.Prop, 2, -1, -1, -1, string.Empty);
            awardArray[8] = new AwardS(Award.Prop, 3, -1, -1, -1, string.Empty);
            awardArray[9] = new AwardS(Award.Prop, 4, -1, -1, -1, string.Empty);
            awardArray[10] = new AwardS(Award.Box, 2, -1, -1, -1, string.Empty);
            awardArray[11] = new AwardS(Award.Null, -1,-1,-1, -1, string.Empty);
            awardArray[12] = new AwardS(Award.Prop,5, -1, -1, -1, string.Empty);
            awardArray[13] = new AwardS(Award.Prop, 0, -1, -1, -1, string.Empty);
            awardArray[14] = new AwardS(Award.Prop, 6, -1, -1, -1, string.Empty);
        }
        else
        {
            for (int j = 0; j < propList.Count; j++)
            {
                AllInfoProto.ShopThing item = propList[j];
                switch (item.Kind)
                {
                    case AllInfoProto.PropKind.BOX:
                        if (!boxSet)
                        {
                            // Box ids start at 3, so id 3 maps to boxSprs[0] and id 5 to
                            // boxSprs[2].
                            int ii = item.ID - 3;
                            awardArray[j] = new AwardS(Award.Box, ii, -1,-1, -1, string.Empty);
                            boxSet = true;
                        }
                        else
                        {
                            awardArray[j] = new AwardS(Award.Null, -1, -1,-1, -1, string.Empty);
                        }
                        break;
                    case AllInfoProto.PropKind.TOWER:
                        string tName= Multilingual.GetLanguage("Tower_Name_"+item.ID);
                        // Tower ids start at 1, so id 4 maps to towerSprs[3]; the display name
                        // comes from the key Tower_Name_ plus the id.
                        awardArray[j] = new AwardS(Award.Tower, item.ID - 1, -1,-1, -1, tName);
                        break;
                    case AllInfoProto.PropKind.SKIN:
                        // Skin ids are stored whole in skinIds, so the sprite index is the id's
                        // position there, or -1 if absent, which ShowAward then rejects.
                        int sid = p.getIndexById(p.skinIds, item.ID);
                        string pi = PropIndexUtils.GetStringIndex(item.ID, "HeroSkin");
                        // The hero is the id divided by 1000, so id 2003 gives HeroType value 2;
                        // that name plus a per-skin index string forms the localization key.
                        string sName = Multilingual.GetLanguage("Sk_" + (((HeroType)(item.ID/1000)).ToString() + "_" + pi) + "_name");
                        awardArray[j] = new AwardS(Award.Skin, sid, -1,-1, -1, sName);
                        break;
                    case AllInfoProto.PropKind.WEAPON:
                        // Weapon details are packed in item.Value and deserialized; quality, star
                        // and rank are 1-based in the data and stored 0-based.
                        AllInfoProto.Weapon weapon = Define.DataZip.DeSerialize<AllInfoProto.Weapon>(item.Value);
                        int color = weapon.Quality -1;
                        int star = weapon.Star -1;
                        // weapon.Name is numeric here: it is looked up in weaponIds, and its last
                        // three digits also go into the name key.
                        int id = p.getIndexById(p.weaponIds, weapon.Name);
                        int rank = weapon.Rank - 1;
                        string wName = Multilingual.GetLanguage("Wp_Name_quality_" + weapon.Quality) + Multilingual.GetLanguage("Wp_Name_" + weapon.Hero + "_" + ((int)(weapon.Name % 1000)));
                        awardArray[j] = new AwardS(Award.Weapon, id, star, color, rank, wName);
                        break;
                    case AllInfoProto.PropKind.PROP:
                        awardArray[j] = new AwardS(Award.Prop, item.ID-1, -1,-1, -1, string.Empty);
                        break;
                    case AllInfoProto.PropKind.ENERGY:
                        awardArray[j] = new AwardS(Award.Energy, -1, -1,-1, -1, string.Empty);
                        break;
                    case AllInfoProto.PropKind.GOLDCOIN:
                        // For coins and rubies the amount travels in para.
                        awardArray[j] = new AwardS(Award.Coin, -1, item.Num,-1, -1, string.Empty);
                        break;
                    case AllInfoProto.PropKind.RUBY:
                        awardArray[j] = new AwardS(Award.Ruby,-1, item.Num,-1, -1, string.Empty);
                        break;
                    default:
                        awardArray[j] = new AwardS(Award.Null, -1, -1,-1, -1, string.Empty);
                        break;
                }
            }
            // Cleared so the same list is not turned into awards twice.
            propList = null;
        }
    }

    /// <summary>
    /// Gathers the round's box level, coins, fame and per-hero weapon experience from
    /// FightManager.settlement and shows them through aU.ShowGameEnd. It then sends the finished
    /// code with aU.awardIds and clears the settlement. Exceptions are logged and swallowed; a
    /// throw before the last step leaves the settlement set.
    /// </summary>
    public void GameEnd()
    {
        try
        {
            Debug.Log("RoundEnd ------------");
            int boxLevel = 0;
            int coins = 0;
            int fame = 0;
            // Three slots, one per entry of FightManager.heroRoles: experience gained, experience
            // total for the bar, and current experience.
            int[] expPlus = new int[3] { 0, 0, 0 };
            int[] allExp = new int[3] { 0, 0, 0 };
            int[] playerExp = new int[3] { 0, 0, 0 };

            if (FightManager.settlement != null)
            {
                if (FightManager.settlement.Box != null)
                {
                    boxLevel = FightManager.settlement.Box.BoxLevel;
                }

                if (FightManager.settlement.Settlement != null)
                {
                    coins = FightManager.settlement.Settlement.Coin;
                    fame = FightManager.settlement.Settlement.Fame;
                }
                else
                {
                    Debug.LogError("settlement.Settlement is null");
                }
                if (FightManager.settlement.WeaponExp != null)
                {
                    foreach (DataServerMessage.FightSettlement.WeaponExpEntry item in FightManager.settlement.WeaponExp)
                    {
                        // The key is a HeroType value. Its name finds the player's owned hero and
                        // current weapon, and it also parses the Role of the same name, so
                        // Enum.Parse throws if no such Role exists.
                        HeroType heroType = (HeroType)item.key;
                        Define.Weapon weapon = Static.Player.Own[heroType.ToString()].WeaponInfo[Static.Player.Own[heroType.ToString()].CurrentWeapon];
                        Role heroRole = (Role)System.Enum.Parse(typeof(Role), heroType.ToString());
                        // Values go into the slot whose role matches this hero; a hero absent from
                        // heroRoles is ignored.
                        for (int i = 0; i < 3; i++)
                        {
                            if (heroRole == FightManager.heroRoles[i])
                            {
                                expPlus[i] = item.value;
                                playerExp[i] = weapon.Exp;
                                Vector3 lvRank = weapon.Level();
                                int lv = (int)lvRank.x;
                                // The bar's total is the cumulative experience up to the weapon's
                                // level, capped by its star.
                                allExp[i] = GetWeaponMaxExp(lv, weapon.Star);
                            }
                        }
                    }
                }
            }
            else
            {
                // Zero totals are still shown and the finished message is still sent.
                boxLevel = 0;
                coins = 0;
                fame = 0;
                Debug.LogError("FightSettlement is null");
            }
            aU.ShowGameEnd(boxLevel, coins, fame, FightManager.weaponIds, expPlus, allExp, playerExp);
            DataServerSend.GetSettlementList(DataServerMessage.SettlementCode.Settlement_Finished, aU.awardIds);
            FightManager.settlement = null;
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex);
        }
    }

	/// <summary>
	/// Returns the total cost of levels 1 through lv after capping lv by star: 6 for one star, 9
	/// for two, 12 for three, no cap otherwise. The index is then held within the eleven costs, so
	/// 12 acts like 11 and yields 204700. Example: star 1 and lv 8 caps to 6, giving
	/// 100+200+400+800+1600+3200 = 6300. A level of 0 or less returns 0 because the loop never
	/// runs.
	/// </summary>
	public int GetWeaponMaxExp(int lv,int star)
	{
		int exp = 0;
		if (star == 1) {
			if (lv > 6)
				lv = 6;
		} else if (star == 2) {
			if (lv > 9)
				lv = 9;
		} else if (star == 3) {
			if (lv > 12)
				lv = 12;
		}
		
		int x = lv - 1;
        if (x > costExps.Length - 1)
            x = costExps.Length - 1;
		for (int j = x; j >= 0; j--) {
			exp += costExps [j];
		}
		return exp;
	}

	/// <param name="musicNum">bgm</param>
	/// <param name="sfxNum">sound</param>
	public void SetVolume(float musicNum, float sfxNum)
	{
		//0-1
		float musicVolume = -60 + 58 * musicNum;
		// Inputs run 0..1 and map linearly onto decibels: music tops out at -2 and sound effects
		// at 0, so 0.5 gives -31 and -30.
		float sfxVolume = -60 + 60 * sfxNum;

		SetMusic (musicVolume);
		SetSfx (sfxVolume);
	}
	/// <param name="volume">-60~0</param>
	public void SetSfx(float volume)
	{
		// Writes the mixer's exposed parameter sfx in decibels.
		mixer.SetFloat("sfx",volume);
	}
	/// <param name="volume">-60~0</param>
	public void SetMusic(float volume)
	{
		// Writes the mixer's exposed parameter music in decibels.
		mixer.SetFloat("music", volume);
	}
}

/// <summary>
/// One reward slot as read by ShowAward: para holds a weapon's 0-based star or a coin or ruby
/// amount, colorIndex -1 means no level tint, and name is a display string. ShowAward does not read
/// rank.
/// </summary>
public struct AwardS
{
    public Award award;
    public int spriteIndex;
    public int para;
    public int colorIndex;
    public int rank;
    public string name;

    public AwardS(Award award, int spriteIndex, int para, int colorIndex, int rank, string name)
    {
        this.award = award;
        this.spriteIndex = spriteIndex;
        this.para = para;
        this.colorIndex = colorIndex;
        this.rank = rank;
        this.name = name;
    }
}

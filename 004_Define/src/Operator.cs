/*
 * Controls one side of a fight, left or right. It switches which hero in group is active, keeps
 * the bullet icons and the 0–10 energy value in step with FightUI, and spawns status-effect
 * objects from the Prefabs tables, either on a hero's state box or in world space near the tower.
 * It also changes the tower sprite and marks tower damage with fog, crack and rare surprise
 * decals, with each height slot taking one decal of each kind. A twenty-slot ring of tower hit
 * effects destroys older ones as new ones arrive.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class Operator : MonoBehaviour
{
    [HideInInspector]
    public bool left = true;
    [HideInInspector]
    public bool able = true;
    protected float moveSmooth = 45;

    public FightManager fM;
    [HideInInspector]
    public FightUI fU;

    [HideInInspector]
    public GameObject tower;
    [HideInInspector]
    public Transform heroBox;
    public Transform groupBox;
    public AudioSource towerAudio;
    [HideInInspector]
    public HeroBase hero;
    [HideInInspector]
    public List<HeroBase> group;
    /// <summary>
    /// gI is the index in group of the hero currently shown.
    /// </summary>
    [HideInInspector]
    public int gI;
    [HideInInspector]
    public float acmTime;

    public SpriteRenderer[] bulletIcons;
    public GameObject reloadVFX;
    public ParticleSystem cureVFX;
    [HideInInspector]
    public int missTimers;
    [HideInInspector]
    public int headShotTimes;
    public ParticleSystem headShotVFX;
    public ParticleSystem[] ballAbsorbVFXs;

    //武器相关
    [HideInInspector]
    public bool fireKey = true;
    [HideInInspector]
    public float damageFactor = 1;
    [HideInInspector]
    public float lengthFactor = 1;
    [HideInInspector]
    public Mesh[] meshs = new Mesh[20];
    [HideInInspector]
    public Vector3[] weaponPoss = new Vector3[20];
    [HideInInspector]
    public Quaternion[] weaponRots = new Quaternion[20];

    protected bool over;
    protected float curHeight;

    public SpriteRenderer towerRen;
    protected SpriteMask towerMask;

    protected Transform desBox;
    /// <summary>
    /// surpriseKey becomes true the first time TowerSurprise runs, so each Operator makes at most
    /// one surprise attempt.
    /// </summary>
    protected bool surpriseKey;
    /// <summary>
    /// towerId is the zero-based index into the Prefabs tower sprites and is set by ChangeTower.
    /// </summary>
    protected int towerId;

    /// <summary>
    /// hitIndex is the next slot of the towerHits ring that TowerHit writes to.
    /// </summary>
    protected int hitIndex;
    protected GameObject[] towerHits = new GameObject[20];

    public Image accumulate;
    [HideInInspector]
    public AudioSource acmAudio;

    protected Vector3 lastMouse;
    [HideInInspector]
    public ParticleSystem fillVFX;

    public Sensitive sensitive;

    /// <summary>
    /// This is the last icon count applied by SetBulletIcons. Because it starts at 11, a first call
    /// with sum 11 only updates sprites and leaves icon visibility as it was.
    /// </summary>
    protected int curMaxBulNum = 11;
    protected int hI;

    [HideInInspector]
    public int curEnergy;
    [HideInInspector]
    public bool lastInSkill;

    [HideInInspector]
    public int absorbKey;
    [HideInInspector]
    public bool iSshadowing;
    [HideInInspector]
    public int mI;
    [HideInInspector]
    public int shadowFrame;
    /// <summary>
    /// fogKeys and crackKeys mark tower height slots that already hold a fog or crack decal. Their
    /// sizes match the slot ranges that TowerDestory accepts, 0–10 and 0–20.
    /// </summary>
    protected bool[] fogKeys = new bool[11];

    protected bool[] crackKeys = new bool[21];

    protected int[] RawHeights = new int[300];

    public void SwitchHero(int index, bool init)
    {
        // For a normal switch, the outgoing hero is hidden and, if still alive, its face timer in
        // this side's UI is started. During init, the current hero is hidden only when index is
        // nonzero.
        if (!init)
        {
            group[gI].HideHero();
            if (group[gI].died == false)
            {
                if (left)
                    fU.faceTimersL[gI].Start_();
                else
                    fU.faceTimersR[gI].Start_();
            }
        }
        else
        {
            if (index != 0)
                group[gI].HideHero();
        }

        gI = index;
        HeroBase p = group[gI];
        p.ShowHero(index, init);
    }

    public void SetBulletIcons(int sum, int remain)
    {
        // Counts above 11 are refused before any icon is touched, and the message goes to the UI
        // error text and the log.
        if (sum > 11 || remain > 11)
        {
            fU.errorInfo.text = "子弹数超出范围： sum:" + sum + " remain:" + remain;
            Debug.LogError("子弹数超出范围： sum:" + sum + " remain:" + remain);
            return;
        }
        // A sum of -1 hides every icon and leaves sprites alone, and curMaxBulNum keeps repeated
        // calls from doing this again.
        if (sum == -1)
        {
            if (curMaxBulNum != sum)
            {
                for (int i = bulletIcons.Length - 1; i >= 0; i--)
                {
                    bulletIcons[i].enabled = false;
                }
                curMaxBulNum = sum;
            }
            return;
        }

        // Visibility is rebuilt only when sum changes: the first sum icons are shown and the rest
        // hidden.
        if (curMaxBulNum != sum)
        {
            for (int i = 0; i < bulletIcons.Length; i++)
            {
                if (i < sum)
                {
                    bulletIcons[i].enabled = true;
                }
                else
                {
                    bulletIcons[i].enabled = false;
                }
            }
            curMaxBulNum = sum;
        }

        // The first remain icons get bulletSprs[0] and the rest up to sum get bulletSprs[1]. For
        // sum 6 and remain 4, icons 0–3 use the first sprite and icons 4–5 the second.
        for (int i = 0; i < sum; i++)
        {
            if (i < remain)
            {
                bulletIcons[i].sprite = fM.p.bulletSprs[0];
            }
            else
            {
                bulletIcons[i].sprite = fM.p.bulletSprs[1];
            }
        }
    }

    public void ChangeEnergy(bool up, int change)
    {
        // The value is clamped to 0–10 and the UI receives both the old and new value. With 8
        // energy, adding 3 stores 10 and passes 8 and 10.
        int preEnergy = curEnergy;
        if (up)
        {
            curEnergy += change;
            if (curEnergy > 10)
                curEnergy = 10;
        }
        else
        {
            curEnergy -= change;
            if (curEnergy < 0)
                curEnergy = 0;
        }
        fU.ShowEnergy(left, preEnergy, curEnergy);
    }

    protected bool lastUp = true;

    public void ShowCure()
    {
        cureVFX.Play();
    }

    public void ShadowStart()
    {
        iSshadowing = true;
        shadowFrame = 0;
    }

    public void ShadowEnd()
    {
        iSshadowing = false;
    }

    /// <summary>
    /// The body is empty here, and being virtual, a derived class can supply its own behaviour.
    /// </summary>
    public virtual void AimingRestart()
    {

    }

    protected RoleState lastState;
    protected int lastIndex;
    protected int lastHP;
    protected int lastShield;
    protected int lastEnergy;
    protected bool lastLack;
    protected int lastBulNum;
    protected float lastHeight;
    protected int lastSkillIndex;
    protected DateTime lastStartTime;

    protected GameObject abnormalVFX;

    /// <summary>
    /// Spawns the effect object for a status on this side and returns its State_ component, or null
    /// if the prefab has none. A target of 0–2 picks that group member's stateBox and any other
    /// value picks groupBox. Tower states ignore the anchor and are placed in world space, and lv
    /// is read only by the three tower buff states.
    /// </summary>
    public State_ CreateHeroState(HeroState state, int lv, int target)
    {
        Vector3 offset = Vector3.zero;
        Quaternion rotation = Quaternion.identity;
        bool isTower = false;
        bool flip = false;
        bool oneOf = false;
        int index = 0;
        bool artilleryState = false;

        // Each case sets where the effect sits relative to its anchor and, for some states, its
        // rotation, whether it is mirrored for the right side, and whether it belongs to the
        // tower.
        switch (state)
        {
            case HeroState.Burnning:
                offset = new Vector3(0, 0.8f, -0.4f);
                break;
            case HeroState.Immob:
                offset = new Vector3(0, 0.8f, -0.4f);
                if (!left)
                    flip = true;
                break;
            case HeroState.Cursing:
                offset = new Vector3(0, 0.8f, -0.6f);
                break;
            case HeroState.CurseEnd:
                offset = new Vector3(0, 0.8f, -0.6f);
                break;
            case HeroState.Bleeding:
                offset = new Vector3(0, 1, -0.6f);
                break;
            case HeroState.ShutUp:
                offset = new Vector3(0.3f, 0.5f, -0.6f);
                if (!left)
                    flip = true;
                break;
            case HeroState.Silence:
                offset = new Vector3(0.9f, 1.3f, -0.6f);
                if (!left)
                    flip = true;
                // Applying Silence also fires the opposing hero's skill when that hero is a
                // Firemagic not already in its skill: the left side checks fM.enemy and the right
                // side checks fM.player.
                if (left)
                {
                    HeroBase enemy = fM.enemy.hero;
                    if (enemy.role == Role.Firemagic && !enemy.skilling)
                    {
                        enemy.Skill();
                    }
                }
                else
                {
                    HeroBase myself = fM.player.hero;
                    if (myself.role == Role.Firemagic && !myself.skilling)
                    {
                        myself.Skill();
                    }
                }
                break;
            case HeroState.Slow:
                offset = new Vector3(0, 1.3f, -0.6f);
                break;
            case HeroState.Stun:
                offset = new Vector3(0.2f, 1.7f, -0.6f);
                break;

            case HeroState.TimeSlow:
                offset = new Vector3(0, 3f, -0.6f);
                isTower = true;
                // TimeSlow does the same for an opposing Sniper.
                if (left)
                {
                    HeroBase enemy = fM.enemy.hero;
                    if (enemy.role == Role.Sniper && !enemy.skilling)
                    {
                        enemy.Skill();
                    }
                }
                else
                {
                    HeroBase myself = fM.player.hero;
                    if (myself.role == Role.Sniper && !myself.skilling)
                    {
                        myself.Skill();
                    }
                }
                break;

            case HeroState.Tbuff_Aim:
                // Tower buffs are spawned at offset as a world position, so offset holds this
                // Operator's x with y and z at zero.
                offset = new Vector3(base.transform.position.x, 0, 0);
                isTower = true;
                oneOf = true;
                // This is the base slot in towerStates for the buff: 0 for Aim, 3 for Heal and 6
                // for Atk, and lv is added to it later.
                index = 0;
                rotation = Quaternion.Euler(-90, 0, 0);
                // The matching absorb particles and their sound play on this Operator as the buff
                // is applied.
                ballAbsorbVFXs[0].Play();
                ballAbsorbVFXs[0].GetComponent<AudioSource>().Play();
                break;
            case HeroState.Tbuff_Heal:
                offset = new Vector3(base.transform.position.x, 0, 0);
                isTower = true;
                oneOf = true;
                index = 3;
                rotation = Quaternion.Euler(-90, 0, 0);
                ballAbsorbVFXs[1].Play();
                ballAbsorbVFXs[1].GetComponent<AudioSource>().Play();
                break;
            case HeroState.Tbuff_Atk:
                offset = new Vector3(base.transform.position.x, 0, 0);
                isTower = true;
                oneOf = true;
                index = 6;
                rotation = Quaternion.Euler(-90, 0, 0);
                ballAbsorbVFXs[2].Play();
                ballAbsorbVFXs[2].GetComponent<AudioSource>().Play();
                break;

            case HeroState.ForbidAbsorb:
                offset = new Vector3(0, 0.9f, -0.6f);
                break;
            case HeroState.HealShield:
                offset = new Vector3(0, 0, -0.6f);
                break;
            case HeroState.Snp_Target:
                offset = new Vector3(1, 0.9f, -0.6f);
                if (!left)
                    flip = true;
                break;
            case HeroState.Fmg_Fire:
                offset = new Vector3(0, 0, -0.6f);
                break;
            case HeroState.Bow_Weak:
                offset = new Vector3(0, 1.3f, -0.6f);
                break;
            case HeroState.Blk_Forget:
                offset = new Vector3(0, 0.9f, -0.6f);
                break;
            case HeroState.Bzk_Shield:
                offset = new Vector3(0, 0.9f, -0.8f);
                break;
            case HeroState.Plc_AimLine:
                offset = new Vector3(0, 0.9f, -0.6f);
                if (!left)
                    flip = true;
                break;
            case HeroState.Plc_Lock:
                offset = new Vector3(0, 0.9f, -0.6f);
                break;
            case HeroState.Rvv_Wheel_Crit:
                offset = new Vector3(0, 2.3f, -0.6f);
                break;
            case HeroState.Rvv_Wheel_Bloodsuck:
                offset = new Vector3(0, 2.3f, -0.6f);
                break;
            case HeroState.Rvv_Wheel_Bonus:
                offset = new Vector3(0, 2.3f, -0.6f);
                break;
            case HeroState.Rvv_Crit:
                offset = new Vector3(0, 0.9f, -0.6f);
                break;
            case HeroState.Rvv_Bloodsuck:
                offset = new Vector3(0, 0.9f, -0.6f);
                break;
            case HeroState.Rvv_Bonus:
                offset = new Vector3(0, 0.9f, -0.6f);
                break;
            case HeroState.Shadow:
                offset = new Vector3(0, 0.9f, -0.6f);
                break;

            case HeroState.PreExplode:
                offset = new Vector3(1.85f, 1.14f, -0.6f);
                if (!left)
                    flip = true;
                break;
            case HeroState.Blind:
                offset = new Vector3(0, 1.4f, -0.6f);
                break;

            case HeroState.Unbreakable:
                offset = new Vector3(0, 0, -0.6f);
                break;
            case HeroState.Death_Protect:
                offset = new Vector3(0, 0.8f, -0.6f);
                break;
            case HeroState.Death_Reward:
                offset = new Vector3(0, 0.9f, -0.6f);
                rotation = Quaternion.Euler(-90, 0, 0);
                break;
            case HeroState.Death_Punish:
                offset = new Vector3(0, 0.9f, -0.6f);
                if (left)
                    rotation = Quaternion.Euler(-90, 0, 0);
                else
                    rotation = Quaternion.Euler(-90, 180, 0);
                break;

            case HeroState.Runningfire:
                offset = new Vector3(0, 0.9f, -0.6f);
                rotation = Quaternion.Euler(-90, 0, 0);
                break;
            case HeroState.Silverbullet:
                offset = new Vector3(0, 0.9f, -0.6f);
                rotation = Quaternion.Euler(-90, 0, 0);
                break;

            case HeroState.SuckMP:
                offset = new Vector3(0, 0.8f, -0.6f);
                break;

            case HeroState.Countdown:
                offset = new Vector3(0, 0.9f, -0.6f);
                break;

            case HeroState.Execute:
                offset = new Vector3(0, 0, -0.6f);
                if (left)
                    rotation = Quaternion.Euler(0, 0, 0);
                else
                    rotation = Quaternion.Euler(0, 180, 0);
                break;
            case HeroState.Barbarian:
                offset = new Vector3(0, 0.7f, -0.6f);
                rotation = Quaternion.Euler(-90, 0, 0);
                artilleryState = true;
                break;
            case HeroState.Angry:
                offset = new Vector3(0, 2.7f, -0.6f);
                rotation = Quaternion.Euler(-90, 0, 0);
                artilleryState = true;
                break;
            case HeroState.Invincible:
                offset = new Vector3(0, 0, -0.6f);
                rotation = Quaternion.Euler(-90, 0, 0);
                break;
            case HeroState.Weak:
                offset = new Vector3(0, 1.3f, -0.6f);
                break;
        }
        // Mirroring the x offset puts the effect on the other side of its anchor for the
        // right-hand Operator, and the same states get an x scale of -1 below.
        if (flip)
        {
            offset = new Vector3(-offset.x, offset.y, offset.z);
        }
        if (isTower == false)
        {
            Transform target_ = null;
            if (target == 0)
            {
                target_ = group[0].stateBox;
            }
            else if (target == 1)
            {
                target_ = group[1].stateBox;
            }
            else if (target == 2)
            {
                target_ = group[2].stateBox;
            }
            else
            {
                target_ = groupBox;
            }
            // heroStates is indexed by the enum value, so its order must follow HeroState.
            abnormalVFX = Instantiate(fM.p.heroStates[(int)state], target_.position + offset, rotation);
            if (flip)
            {
                abnormalVFX.transform.localScale = new Vector3(-1, 1, 1);
            }
            // SetParent keeps the world position just computed and makes the effect follow its
            // anchor.
            abnormalVFX.transform.SetParent(target_);
        }
        else
        {
            if (oneOf)
            {
                // At lv 1 the base slot is kept, so Tbuff_Heal at lv 2 uses towerStates[3 + 1],
                // which is towerStates[4].
                index += (lv - 1);
                abnormalVFX = Instantiate(fM.p.towerStates[index], offset, rotation);
            }
            else
            {
                // Non-buff tower states such as TimeSlow are placed at offset as a world position
                // and left unparented.
                abnormalVFX = Instantiate(fM.p.heroStates[(int)state], offset, rotation);
            }

            if (flip)
            {
                abnormalVFX.transform.localScale = new Vector3(-1, 1, 1);
            }
        }


        // Barbarian and Angry effects are recorded in the hero's stateLT list. When one is already
        // there, the new effect moves 0.5 right and the first one moves 0.5 left so the pair sits
        // side by side. This path indexes group with target directly.
        if (artilleryState)
        {
            HeroBase hero = group[target];
            if (hero.stateLIndex > 0)
            {
                abnormalVFX.transform.position = new Vector3(abnormalVFX.transform.position.x + 0.5f,
                    abnormalVFX.transform.position.y, abnormalVFX.transform.position.z);

                hero.stateLT[0].position =
                    new Vector3(hero.stateLT[0].position.x - 0.5f,
                    hero.stateLT[0].position.y, hero.stateLT[0].position.z);
            }
            hero.stateLT[hero.stateLIndex] = abnormalVFX.transform;
            hero.stateLIndex++;
        }

        State_ state_ = abnormalVFX.GetComponent<State_>();

        return state_;
    }

    public void ChangeTower(int index)
    {
        // Accepts 1 through the number of tower sprites, and an out-of-range value is logged and
        // changes nothing.
        if (index < 1 || index > fM.p.towerSprs.Length)
        {
            Debug.LogError("Tower index is Error! left:" + left + " index:" + index);
            return;
        }
        // The index is converted to zero-based, so index 3 selects towerSprs[2] for both the
        // sprite and the mask.
        this.towerId = index - 1;
        towerRen.sprite = fM.p.towerSprs[towerId];
        towerMask.sprite = fM.p.towerSprs[towerId];
    }

    /// <summary>
    /// Adds one fog decal (type 0) or crack decal (type 1) at world height bY on the tower. The
    /// drop below this Operator's position is split into slots of 0.7 for fog or 0.35 for crack, so
    /// with a 2.1 drop, fog fills slot 3 and crack fills slot 6.
    /// </summary>
    public void TowerDestory(float bY, int type)
    {
        float y = base.transform.position.y;
        float dY = y - bY;
        float sep = 0.35f;
        // Only points between 0 and 7 units below this Operator's position are marked.
        if (dY < 0 || dY > 7)
        {
            Debug.Log("dY is Error： dY:" + dY);
            return;
        }
        if (type == 0)
            sep = 0.7f;
        else if (type == 1)
            sep = 0.35f;

        // The result is rounded to the nearest slot, so a 1.0 drop with fog gives 1.43, which
        // becomes slot 1.
        int hI = (int)(Mathf.Round(dY / sep));
        if (type == 0)
        {
            if (hI > 10 || hI < 0)
            {
                Debug.Log("hI is Error： hI:" + hI);
                return;
            }
            // A slot that already holds a decal is skipped, which keeps repeat hits at the same
            // height from stacking.
            if (fogKeys[hI])
            {
                Debug.Log("hI:" + hI + " fogKeys[hI]:" + fogKeys[hI]);
                return;
            }
        }
        else if (type == 1)
        {
            if (hI > 20 || hI < 0)
            {
                Debug.Log("hI is Error： hI:" + hI);
                return;
            }
            if (crackKeys[hI])
            {
                Debug.Log("hI:" + hI + " crackKeys[hI]:" + crackKeys[hI]);
                return;
            }
        }

        // The decal is a child of desBox, so the local position set below is measured from it.
        SpriteRenderer sR = Instantiate(fM.p.destoryP);
        sR.transform.SetParent(desBox);
        // Integer Range excludes its upper bound, so one of the first five sprites is chosen.
        int index = UnityEngine.Random.Range(0, 5);
        if (type == 0)
        {
            sR.sprite = fM.p.fogSprs[index];
            fogKeys[hI] = true;
        }
        else if (type == 1)
        {
            sR.sprite = fM.p.crackSprs[index];
            crackKeys[hI] = true;
        }

        float ax = UnityEngine.Random.Range(0.3f, 1.1f);//随机位置x [0.3 1.1]
        ax = Mathf.Round(ax * 100) / 100;
        // The negative local y steps down one slot height per index, matching the slot just
        // marked.
        float ay = -sep * hI;//y position
        sR.transform.localPosition = new Vector3(ax, ay, 0);
        // With integer arguments this gives whole degrees from 0 to 359.
        float angle = UnityEngine.Random.Range(0, 360);//0-360随机角度 
        sR.transform.localRotation = Quaternion.Euler(0, 0, angle);
        // One random value drives both size and alpha, so larger decals are also more opaque: 0.5
        // gives scale 0.775 and alpha 0.84.
        float random = UnityEngine.Random.Range(0.0f, 1.0f);
        random = Mathf.Round(random * 100) / 100;
        float rand = 0.7f + 0.15f * random;//0.7-0.85随机大小
        sR.transform.localScale = new Vector3(rand, rand, 1);
        float a = 0.78f + 0.12f * random;//0.78-0.9随机透明
        sR.color = new Color(1, 1, 1, a);

        // Unless a surprise has already been tried or towerId is 16, each decal has a 1 in 20
        // chance of adding a surprise at the same height.
        if (surpriseKey == false && towerId != 16)
        {
            bool result = (UnityEngine.Random.Range(0, 20) == 0);
            Debug.Log("TowerSurprise !! bo:" + result);
            if (result == true)
            {
                TowerSurprise(bY);
            }
        }
    }

    public void TowerSurprise(float bY)
    {
        // This is set before the range check, so an out-of-range attempt still uses up the one
        // surprise.
        surpriseKey = true;
        float y = base.transform.position.y;
        float dY = bY - y;
        // Only heights strictly between 1 and 5 units below this Operator are used, so a bY 3
        // below gives a local y of -3.
        if (dY <= -5 || dY >= -1)
        {
            Debug.Log("dY is Out： dY:" + dY);
            return;
        }
        SpriteRenderer sR = Instantiate(fM.p.destoryP);
        sR.transform.SetParent(desBox);
        // Picks one of the first two surprise sprites.
        int index = UnityEngine.Random.Range(0, 2);
        sR.sprite = fM.p.surpriseSprs[index];

        float ax = UnityEngine.Random.Range(0f, 0.25f);
        ax = Mathf.Round(ax * 100) / 100;
        float ay = dY;//y position
        sR.transform.localPosition = new Vector3(ax, ay, 0);
        sR.transform.localScale = new Vector3(1, 1, 1);
    }

    public void TowerHit(GameObject hit)
    {
        // towerHits is a ring of 20 in which a slot's old effect is destroyed before the slot is
        // reused, so the 21st hit removes the first.
        if (towerHits[hitIndex] != null)
            Destroy(towerHits[hitIndex]);

        towerHits[hitIndex] = hit;
        hitIndex++;
        if (hitIndex >= towerHits.Length)
            hitIndex = 0;
    }
}

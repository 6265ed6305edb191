/*
 * Runs one battle scene on the client. Awake copies both sides' names, towers, titles and heroes
 * from Static.Battle's match info. Start then spawns the heroes, sets bullet icons, HP and volume,
 * and begins the round. Other code writes server updates into static fields: bullet info, buff
 * ball and state batches, skill, emoji, bonuses and the end info. Each Update reads or drains
 * these and turns them into scene objects and UI. When the end info arrives, RoundEnd runs once. A
 * win loads the Award scene after a three-second hold; a loss shows the end screen. RoundEnd then
 * resets the static queues for the next battle.
 */
using DataServerMessage;
using Define;
using Logic;
using Newtonsoft.Json;
using Proto;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

/// <summary>
/// 战斗逻辑
/// </summary>
public class FightManager : MonoBehaviour
{
    public FightUI fU;
    public Prefabs p;
    public GamePlayer player;
    public GameEnemy enemy;
    public static string playName;

    [HideInInspector]public PlayerModel enemyData;
    /// <summary>
    /// These are the enemy side's bullet prefabs, indexed by (int)Role. They start as the same
    /// references as p.bullets, and ChangeBullet can replace each side's slot separately.
    /// </summary>
    private Bullet_[] bullets2 = new Bullet_[10];
    // 正在处理的子弹
    public static ConcurrentDictionary<int, SimpleBulletInfo> bulInfoDic = new ConcurrentDictionary<int, SimpleBulletInfo>();
    /// <summary>
    /// 子弹数字是否改变
    /// </summary>
    public static Dictionary<int, bool> bulChange = new Dictionary<int, bool>();
    /// <summary>
    /// Holds the spawned bullet for each server bullet ID. An entry is destroyed and removed once
    /// its ID is no longer in bulInfoDic.
    /// </summary>
    [HideInInspector]public Dictionary<int, Bullet_> bulDic = new Dictionary<int, Bullet_>();

    /// <summary>
    /// This list is parallel to bonusList: the element at each index gives the side of the bonus at
    /// the same index, and Update consumes both lists in pairs.
    /// </summary>
    [HideInInspector]public static List<bool> bonusLeftList = new List<bool>();
    [HideInInspector]public static List<Bonus> bonusList = new List<Bonus>();

    public AudioSource hitAudioP;
    /// <summary>
    /// These are the localized bonus names, indexed by Bonus.Type in the order filled in Awake.
    /// </summary>
    private string[] boneWords = new string[8];
    [HideInInspector]public Dictionary<int, State_> stateDic = new Dictionary<int, State_>();

    /// <summary>
    /// 超时传到天空的经过玩家视角的方向
    /// </summary>
    [HideInInspector]
    public static bool skillLeft;
    /// <summary>
    /// A non-null value means a skill cast is waiting to be shown; Update prints it and sets it
    /// back to null.
    /// </summary>
    [HideInInspector]
    public static NullInt skill;
    [HideInInspector]
    public static EffShows effInfos;

    /// <summary>
    /// Balls remove their own entries in End and Suspend.
    /// </summary>
    [HideInInspector]
    public Dictionary<int, BuffBall_> ballDic = new Dictionary<int, BuffBall_>();
    /// <summary>
    /// Holds one pending batch of buff ball removals and creations. Update takes the batch and sets
    /// the field to null, so each batch is handled once.
    /// </summary>
    [HideInInspector]public static BuffBalls ballInfos;
    public static Role firstRole = Role.Revolver;

    [HideInInspector]public static bool emojiLeft;
    /// <summary>
    /// A value of -1 means no emoji is pending. Any index of 0 or more is shown once and then
    /// reset.
    /// </summary>
    [HideInInspector]public static int emojiIndex = -1;
    
    public static GGInfo endInfo;
    public static FightSettlement settlement;
    /// <summary>
    /// These defaults are overwritten in RoundEnd with the player's group weapons for the end
    /// screen.
    /// </summary>
    public static int[] weaponIds = new int[] { 1001, 1001, 1001 };
    public static Role[] heroRoles = new Role[3];

    /// <summary>
    /// Becomes false on the first frame that endInfo is seen, so RoundEnd runs only once for this
    /// scene.
    /// </summary>
    private bool settleKey = true;
    private bool isWin;

    public ParticleSystem startVFX;
    public Canvas coverCanvas;
    public ParticleSystem[] endVFX;             // winVFX要在更多层，内容裁切效果才生效，此处用来解决Danger VFX无法播放的问题
    public GameObject loadCover;
    public ParticleSystem winVFX;
    public ParticleSystem loadingVFX;
    /// <summary>
    /// The Award scene load; once timer reaches 3 seconds while loading is true, Update lets it
    /// activate.
    /// </summary>
    private AsyncOperation async;
    private float timer = 0.0f;
    private bool loading = false;

    [HideInInspector] public bool hideAimR = true;
    /// <summary>
    /// This is true when the local player is the server's left side. It decides whether server x
    /// coordinates are mirrored and which side owns each bullet, ball and state.
    /// </summary>
    [HideInInspector] public bool leftServer = true;

    public AudioMixer mixer;
    public RectTransform redS;
    public RectTransform buleS;

    public static bool overtime = false;
    /// <summary>
    /// 发送英雄动作
    /// </summary>
    [HideInInspector] public int sendIndex = 1000;
    /// <summary>
    /// Each level's cost doubles from 100. GetWeaponMaxExp sums a prefix of this array.
    /// </summary>
    private int[] costExps = new int[11] { 100, 200, 400, 800, 1600, 3200, 6400, 12800, 25600, 51200, 102400 };

    private void Awake()
    {
        try
        {
            Sec.End("into game", "loading");
            GameData.InitData();
            timer = 0f;

            hideAimR = true;
            endInfo = null;
            settlement = null;            

            // Both sides start with the same bullet prefabs in their first ten slots. A custom
            // weapon skin then replaces only one side's slot.
            for (int i = 0; i < bullets2.Length; i++)
            {
                bullets2[i] = p.bullets[i];
            }

            leftServer = Static.Battle.isLeft;
            var player0 = Static.Battle.templeft;       //Proto.ServerMatchInfo
            var enemy0 = Static.Battle.tempright;       //Proto.ServerMatchInfo
            if (player0 == null)
            {
                Debug.LogError("playerMatchInfo is null");
                fU.warnInfo.text = "playerMatchInfo is null";
            }
            if (enemy0 == null)
            {
                Debug.LogError("enemyMatchInfo is null");
                fU.warnInfo.text = "enemyMatchInfo is null";
            }

            // Assigns the player's name to both the static playName and GameData.
            playName = GameData.playerData.name = player0.Name;
            GameData.playerData.towerId = player0.TowerSkin;
            GameData.playerData.fameLv = Fame.GetFromFame(player0.Fame).Rank;

            GameData.playerData.title = Data.GetTitle(player0.Title);

            var list1 = player0.Heros;
            GameData.playerData.roleGroup = new List<Role>();
            // The server's HeroType is turned into a Role by its enum name. A name with no
            // matching Role makes Enum.Parse throw, and the catch below shows the error in
            // catchInfo. Skins and weapons are stored by the same slot index as roleGroup.
            for (int i = 0; i < list1.Count; i++)
            {
                var type = (HeroType)list1[i].Type;
                Role role = (Role)Enum.Parse(typeof(Role), type.ToString());
                GameData.playerData.roleGroup.Add(role);
                GameData.playerData.skinIds[i] = list1[i].Skin;
                GameData.playerData.weaponIds[i] = list1[i].Weapon.Name;
            }

            enemyData = new PlayerModel();
            enemyData.name = enemy0.Name;
            enemyData.towerId = enemy0.TowerSkin;
            enemyData.fameLv = Fame.GetFromFame(enemy0.Fame).Rank;

            enemyData.title = Data.GetTitle(enemy0.Title);

            var list2 = enemy0.Heros;
            enemyData.roleGroup = new List<Role>();
            for (int i = 0; i < list2.Count; i++)
            {
                var type = (HeroType)list2[i].Type;
                Role role = (Role)Enum.Parse(typeof(Role), type.ToString());
                enemyData.roleGroup.Add(role);
                enemyData.skinIds[i] = list2[i].Skin;
                enemyData.weaponIds[i] = list2[i].Weapon.Name;
            }

            // The order here must match Bonus.Type, because Update indexes boneWords with it.
            boneWords[0] = Multilingual.GetLanguage("BonesType_MoveHit");
            boneWords[1] = Multilingual.GetLanguage("BonesType_MoveHeadHit");
            boneWords[2] = Multilingual.GetLanguage("BonesType_MuiltHit");
            boneWords[3] = Multilingual.GetLanguage("BonesType_HeadHit");
            boneWords[4] = Multilingual.GetLanguage("BonesType_MuiltHeadHit");
            boneWords[5] = Multilingual.GetLanguage("BonesType_LimitKill");
            boneWords[6] = Multilingual.GetLanguage("BonesType_SkillKill");
            boneWords[7] = Multilingual.GetLanguage("BonesType_Dodge");
        }
        catch (Exception e)
        {
            fU.catchInfo.text = e.ToString();
            Debug.LogError(e);
        }
    }

    private void Start()
    {
        try
        {
            for (int i = 0; i < GameData.playerData.roleGroup.Count; i++)
            {
                Role role = GameData.playerData.roleGroup[i];
                int skinId = GameData.playerData.skinIds[i];
                GameObject heroObj = null;
                HeroBase hero = null;
                // These two skins use their own prefabs, found by their position in
                // p.specialSkinIds, instead of a role prefab with ChangeSkin. Heroes spawn at
                // (-50, -50), out of view, until SwitchHero places one.
                if (skinId == 4002 || skinId == 5006)
                {
                    //isSpace:4002    isSpirit:5006
                    int index = fU.getIndexById(p.specialSkinIds, skinId);
                    heroObj = Instantiate(p.specialHeros[index], new Vector3(-50f, -50f, 0f), Quaternion.Euler(0f, 90f, 0f));
                    hero = heroObj.GetComponent<HeroBase>();
                    hero.ope = player.GetComponent<Operator>();
                }
                else
                {
                    heroObj = Instantiate(p.heros[(int)role], new Vector3(-50f, -50f, 0f), Quaternion.Euler(0f, 90f, 0f));
                    hero = heroObj.GetComponent<HeroBase>();
                    hero.ope = player.GetComponent<Operator>();
                    hero.ChangeSkin(skinId);
                }
                hero.tag = "Player";
                hero.left = true;
                hero.curSkinId = skinId;
                hero.curWeaponId = GameData.playerData.weaponIds[i];
                hero.ChangeWeapon(hero.curWeaponId);
                hero.transform.SetParent(player.heroBox);
                player.group.Add(hero);
                // This may replace the player side's bullet prefab for this role with a copy that
                // carries the weapon's material.
                ChangeBullet(role, hero.curWeaponId, hero.defWeapon, true);
            }
            for (int i = 0; i < enemyData.roleGroup.Count; i++)
            {
                Role role = enemyData.roleGroup[i];
                int skinId = enemyData.skinIds[i];
                GameObject heroObj = null;
                HeroBase hero = null;
                if (skinId == 4002 || skinId == 5006)
                {
                    int index = fU.getIndexById(p.specialSkinIds, skinId);
                    // Enemy heroes face the other way (-90 degrees) and are mirrored by the
                    // negative x scale below.
                    heroObj = Instantiate(p.specialHeros[index], new Vector3(-50f, -50f, 0f), Quaternion.Euler(0f, -90f, 0f));
                    hero = heroObj.GetComponent<HeroBase>();
                    hero.ope = enemy.GetComponent<Operator>();
                }
                else
                {
                    heroObj = Instantiate(p.heros[(int)role], new Vector3(-50f, -50f, 0f), Quaternion.Euler(0f, -90f, 0f));
                    hero = heroObj.GetComponent<HeroBase>();
                    hero.ope = enemy.GetComponent<Operator>();
                    hero.ChangeSkin(skinId);
                }
                hero.tag = "Enemy";
                hero.left = false;
                hero.curSkinId = skinId;
                hero.curWeaponId = enemyData.weaponIds[i];
                hero.ChangeWeapon(hero.curWeaponId);

                hero.transform.localScale = new Vector3(-1f, 1f, 1f);
                hero.transform.SetParent(enemy.heroBox);
                enemy.group.Add(hero);
                ChangeBullet(role, hero.curWeaponId, hero.defWeapon, false);
            }
            // The first hero of each group is the active one at the start.
            player.SwitchHero(0, true);
            enemy.SwitchHero(0, true);

            firstRole = player.group[player.gI].role;
            player.ChangeTower(GameData.playerData.towerId);
            enemy.ChangeTower(enemyData.towerId);

            var dataPlayer = Static.Battle.LeftInfo;            //Define.BattleInfo
            var dataEnemy = Static.Battle.RightInfo;            //Define.BattleInfo

            // For Police, icons are shown per three bullets: 9 bullets give 3 icons. Only the
            // first hero's role is checked.
            if (player.group[0].role == Role.Police)
            {
                player.SetBulletIcons(dataPlayer.Current.Bullet / 3, dataPlayer.Current.Bullet / 3);
            }
            else
            {
                player.SetBulletIcons(dataPlayer.Current.Bullet, dataPlayer.Current.Bullet);
            }
            if (enemy.group[0].role == Role.Police)
            {
                enemy.SetBulletIcons(dataEnemy.Current.Bullet / 3, dataEnemy.Current.Bullet / 3);
            }
            else
            {
                enemy.SetBulletIcons(dataEnemy.Current.Bullet, dataEnemy.Current.Bullet);
            }
            fU.ShowHP(dataPlayer.Current.MaxHP, dataPlayer.Current.HP, true, true);
            fU.ShowHP(dataEnemy.Current.MaxHP, dataEnemy.Current.HP, false, true);

            fU.InitUI(Static.Battle.templeft.IsTitleRandom, Static.Battle.tempright.IsTitleRandom);
            fU.ShowMainBg();

            // A disabled sound toggle turns its volume to 0, which SetVolume maps to -60 dB. The
            // text below shows the raw settings, not the values used.
            float sfxNum = SoundManager.soundConfig.musicEffectVolume;
            float musicNum = SoundManager.soundConfig.bgmVolume;
            if (!SoundManager.soundConfig.isOpenMusicEffect)
            {
                sfxNum = 0f;
            }
            if (!SoundManager.soundConfig.isOpenBgm)
            {
                musicNum = 0f;
            }
            fU.soundInfo.text = "sfxNum:" + SoundManager.soundConfig.musicEffectVolume + " musicNum:" + SoundManager.soundConfig.bgmVolume + " isOpenBgm:" + SoundManager.soundConfig.isOpenBgm + " isOpenMusic:" + SoundManager.soundConfig.isOpenMusicEffect;
            SetVolume(musicNum, sfxNum);

            // Input stays off for 1.8 seconds while the start effect plays, unless this is
            // overtime.
            StartCoroutine(RoundStart(1.8f));
        }
        catch (Exception e)
        {
            fU.catchInfo.text = e.ToString();
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Shows what Net_in keeps from the battle server's updates: the bullets in flight (made from
    /// their info, moved along their path, dropped when the server drops them), the buff balls,
    /// the heroes' state effects, the emoji, the bonus rewards and the game's end; and lets the
    /// Award scene in once the win effect has played.
    /// </summary>
    private void Update()
    {
        // The server's positions put its left side at negative x or positive x consistently. When
        // the local player is the server's right side, x is negated so this player is still drawn
        // as the left side.
        bool mirror = !leftServer;
        foreach (SimpleBulletInfo info in bulInfoDic.Values)
        {
            bool left = info.SourceLeft == leftServer;
            Bullet_ b;
            // A bullet is spawned the first time its ID appears. The prefab comes from the side
            // that fired it, so a skinned bullet keeps its material.
            if (!bulDic.TryGetValue(info.ID, out b))
            {
                Role role = (Role)Enum.Parse(typeof(Role), ((HeroType)info.Type).ToString());
                b = Instantiate(left ? p.bullets[(int)role] : bullets2[(int)role]);
                b.fM = this;
                b.id = info.ID;
                b.left = left;
                b.role = role;
                b.skilled = info.Skilled;
                b.tag = left ? "PlayerBul" : "EnemyBul";
                bulDic.Add(info.ID, b);
            }
            // Info without position, velocity or start is skipped this frame, but the bullet
            // object already exists and keeps its last pose.
            if (b == null || info.FirePos == null || info.Velocity == null || info.Start == null) continue;
            bool changed;
            // The change flag is consumed once: it is cleared, and then RecoverBul is called.
            if (bulChange.TryGetValue(info.ID, out changed) && changed)
            {
                bulChange[info.ID] = false;
                b.RecoverBul();
            }
            b.lv = info.Level != null ? info.Level.Int : 0;
            // Start is a DateTime in ToBinary form packed into 8 bytes. t is the number of seconds
            // since the bullet was fired, on the shared XTime clock.
            float t = (float)(XTime.Now - DateTime.FromBinary(BitConverter.ToInt64(info.Start, 0))).TotalSeconds;
            Vector2 v = new Vector2(info.Velocity.Speed.x, info.Velocity.Speed.y) / 100f, a = new Vector2(info.Velocity.Acceleration.x, info.Velocity.Acceleration.y) / 100f;
            // The server sends values multiplied by 100, and the position is p0 + v*t + a*t²/2.
            // For example, FirePos (0,200), Speed (1000,0), Acceleration (0,-980) and t = 0.5 give
            // v = (10,0), a = (0,-9.8) and pos = (5, 0.775).
            Vector2 pos = new Vector2(info.FirePos.x, info.FirePos.y) / 100f + v * t + a * (t * t / 2);
            Vector2 dir = v + a * t;
            if (mirror)
            {
                pos.x = -pos.x;
                dir.x = -dir.x;
            }
            b.transform.position = new Vector3(pos.x, pos.y, 0);
            // The bullet faces its current velocity. In the example, dir = (10, -4.9), which gives
            // about -26 degrees.
            b.transform.rotation = Quaternion.Euler(0, 0, (float)(Math.Atan2(dir.y, dir.x) * 180 / Math.PI));
        }
        // The keys are copied first, because removing entries from bulDic while enumerating it
        // directly would throw.
        foreach (int id in new List<int>(bulDic.Keys))
        {
            if (!bulInfoDic.ContainsKey(id))
            {
                if (bulDic[id] != null) Destroy(bulDic[id].gameObject);
                bulDic.Remove(id);
            }
        }

        BuffBalls balls = ballInfos;
        if (balls != null)
        {
            ballInfos = null;
            // Removals are handled before creations. An ID already in ballDic is skipped, so a
            // repeated create is ignored.
            foreach (int id in balls.Removes)
            {
                if (ballDic.ContainsKey(id)) ballDic[id].Suspend();
            }
            foreach (Proto.BuffBall info in balls.Creates)
            {
                if (ballDic.ContainsKey(info.ID)) continue;
                Logic.BuffBallMove move = BallPath(info.Move);
                // The ball is made at the origin. Its fields are set right after Instantiate,
                // before its Start reads size, move and left to size and place it.
                BuffBall_ ball = CreateBuffBall((BallType)info.Type, info.Level, Vector3.zero);
                ball.fM = this;
                ball.id = info.ID;
                ball.size = info.Size;
                ball.move = move;
                // The path's own left flag is compared with this client's side. This gives the
                // ball's side from this player's view, just as SourceLeft does for bullets.
                ball.left = move.Left == leftServer;
                ball.start = move.Start;
                ball.lifetime = info.LifeTime;
                ballDic.Add(info.ID, ball);
            }
        }

        EffShows effs = effInfos;
        if (effs != null)
        {
            effInfos = null;
            foreach (int id in effs.Removes)
            {
                if (stateDic.ContainsKey(id)) stateDic[id].Suspend();
            }
            foreach (EffShow info in effs.Creates)
            {
                if (stateDic.ContainsKey(info.ID)) continue;
                bool left = info.isLeft == leftServer;
                // The state is created by the operator of the side it belongs to. Its start is
                // this client's current time, not a server time.
                State_ state = (left ? (Operator)player : enemy).CreateHeroState((HeroState)info.Type, info.Level, info.Target);
                state.fM = this;
                state.id = info.ID;
                state.lv = info.Level;
                state.state = (HeroState)info.Type;
                state.left = left;
                state.target = info.Target;
                state.start = XTime.Now;
                state.lifetime = info.Lifetime;
                stateDic.Add(info.ID, state);
            }
        }

        if (skill != null)
        {
            fU.skillInfo.text = "cast skill:" + skill.Int + " left:" + skillLeft;
            skill = null;
        }

        if (emojiIndex >= 0)
        {
            Operator side = emojiLeft ? (Operator)player : enemy;
            fU.ShowDialog(emojiLeft, emojiIndex, side.hero.head);
            emojiIndex = -1;
        }

        // The two lists are drained in matching pairs. If one list is longer, its extra items wait
        // until the other list catches up.
        while (bonusList.Count > 0 && bonusLeftList.Count > 0)
        {
            Bonus bonus = bonusList[0];
            fU.ShowRewardGlod(bonusLeftList[0], boneWords[bonus.Type], bonus.bonus, bonus.Total);
            bonusList.RemoveAt(0);
            bonusLeftList.RemoveAt(0);
        }

        // The battle server names the winner by side, 0 for left.
        if (endInfo != null && settleKey)
        {
            // For example, if isLeft is true and Winner is 0, then isWin is true. If isLeft is
            // false, a Winner of 1 means a win.
            settleKey = false;
            isWin = endInfo.Winner == (Static.Battle.isLeft ? 0 : 1);
            RoundEnd(isWin);
        }

        if (loading)
        {
            timer += Time.deltaTime;
            // The Award scene is loaded but held. After three seconds it is allowed to activate,
            // which lets the win effect play over the load cover.
            if (timer >= 3f)
            {
                loading = false;
                async.allowSceneActivation = true;
            }
        }
    }

    /// <summary>
    /// A buff ball's path from the server's values (BuffBallMove.proto's order, floats x100).
    /// </summary>
    private static Logic.BuffBallMove BallPath(Proto.BuffBallMove m)
    {
        // Params follows a fixed index order, so it needs at least 19 entries; fewer make the list
        // index throw. Float values are hundredths, so 150 becomes 1.5. Entries 14 and 15 are
        // flags that are true only when 1, and entry 16 is taken as is.
        List<int> v = m.Params;
        Func<int, float> f = i => v[i] / 100f;
        return new Logic.BuffBallMove
        {
            Start = DateTime.FromBinary(BitConverter.ToInt64(m.Start, 0)),
            Type = (BuffBallMoveType)m.Type,
            Pos = new Logic.Vec2(f(0), f(1)), Dir = new Logic.Vec2(f(2), f(3)),
            BallRadius = f(4), StartSpeed = f(5), EndSpeed = f(6), Acceleration = f(7), Amplitude = f(8), WaveLength = f(9),
            StopThreshold = f(10), Radius = f(11), Damping = f(12), Mass = f(13),
            ClockWise = v[14] == 1, Left = v[15] == 1, Slot = v[16], MinSpeed = f(17), MaxSpeed = f(18),
        };
    }

    /// <summary>
    /// 更换射击效果
    /// </summary>
    /// <param name="role"></param>
    /// <param name="weaponId"></param>
    /// <param name="defWeapon"></param>
    public void ChangeBullet(Role role, int weaponId, int defWeapon, bool left)
    {
        Debug.Log("ChangeBullet------------- role:" + role + " weaponId:" + weaponId + " defWeapon:" + defWeapon + " left:" + left);

        // Only Ninjia and Clown bullets take a weapon skin. An unknown weaponId gives index -1,
        // which is logged before returning, and the default weapon keeps the prefab unchanged.
        if (role == Role.Ninjia || role == Role.Clown)
        {
            int index = fU.getIndexById(p.weaponIds, weaponId);
            if (index == -1)
            {
                Debug.Log("Bullet Skin ID is Error! weaponId:"+ weaponId +" index:" + index);
                return;
            }

            if (weaponId != defWeapon)
            {
                try
                {
                    Bullet_ b = null;
                    if (left)
                    {
                        // The side's current prefab is cloned off screen at x = -50 and put back
                        // into that side's slot. Bullets that Update spawns later copy this clone,
                        // including its material.
                        b = Instantiate(p.bullets[(int)role], new Vector3(-50f, 0f, 0f), Quaternion.identity);
                        p.bullets[(int)role] = b;
                    }
                    else
                    {
                        b = Instantiate(bullets2[(int)role], new Vector3(-50f, 0f, 0f), Quaternion.identity);
                        bullets2[(int)role] = b;
                    }
                    b.name = role + "Bullet";
                    b.transform.GetChild(0).GetComponent<Renderer>().material = p.weaponMats[index];

                    // Each hit effect is cloned too and given the weapon material, so the skinned
                    // bullet's impacts match it.
                    GameObject h = Instantiate(b.headHit, new Vector3(-50f, 0f, 0f), Quaternion.identity);
                    h.transform.GetChild(0).GetComponent<Renderer>().material = p.weaponMats[index];
                    b.headHit = h;
                    GameObject bd = Instantiate(b.bodyHit, new Vector3(-50f, 0f, 0f), Quaternion.identity);
                    bd.transform.GetChild(0).GetComponent<Renderer>().material = p.weaponMats[index];
                    b.bodyHit = bd;
                    GameObject t = Instantiate(b.towerHit, new Vector3(-50f, 0f, 0f), Quaternion.identity);
                    t.transform.GetChild(0).GetComponent<Renderer>().material = p.weaponMats[index];
                    b.towerHit = t;
                    GameObject g = Instantiate(b.groundHit, new Vector3(-50f, 0f, 0f), Quaternion.identity);
                    g.transform.GetChild(0).GetComponent<Renderer>().material = p.weaponMats[index];
                    b.groundHit = g;
                }
                catch (Exception e)
                {
                    fU.catchInfo.text = e.ToString();
                    Debug.LogError(e);
                }
            }
        }
    }

    /// <summary>
    /// 尝试骂人
    /// </summary>
    public void TryMockWords(bool left)
    {
        if (left)
        {
            // The counter is not reset here, so from the third miss on, every miss makes the
            // active hero talk.
            player.missTimers++;
            if (player.missTimers >= 3)
            {
                HeroBase hero = player.group[player.gI];
                hero.Talk((int)TalkType.Miss);
            }
        }
        else
        {
            enemy.missTimers++;
            if (enemy.missTimers >= 3)
            {
                HeroBase hero = enemy.group[enemy.gI];
                hero.Talk((int)TalkType.Miss);
            }
        }
    }

    /// <summary>
    /// 爆头多次说话
    /// </summary>
    public void TryHeadShootWords(bool left)
    {
        if (left)
        {
            // This works like TryMockWords: from the third headshot on, every headshot makes the
            // active hero talk.
            player.headShotTimes++;
            if (player.headShotTimes >= 3)
            {
                HeroBase hero = player.group[player.gI];
                hero.Talk((int)TalkType.Headshot);
            }
        }
        else
        {
            enemy.headShotTimes++;
            if (enemy.headShotTimes >= 3)
            {
                HeroBase hero = enemy.group[enemy.gI];
                hero.Talk((int)TalkType.Headshot);
            }
        }
    }

    /// <summary>
    /// 召唤buff球
    /// </summary>
    /// <param name="type">0，2，1</param>
    /// <param name="lv">1，2，3</param>
    /// <param name="pos"></param>
    /// <returns></returns>
    public BuffBall_ CreateBuffBall(BallType type, int lv, Vector3 pos)
    {
        // There are three prefabs per ball type, one for each level 1 to 3. For example, type 2 at
        // level 3 gives index 2*3 + 2 = 8.
        int index = (int)type * 3 + (lv - 1);
        var ball = Instantiate(p.buffBalls[index], pos, Quaternion.identity);
        return ball;
    }

    private System.Collections.IEnumerator RoundStart(float time)
    {
        startVFX.Play();
        startVFX.GetComponent<AudioSource>().Play();
        // In overtime, input stays on through the start effect.
        if (!overtime)
        {
            SetOperate(false);
        }

        yield return new WaitForSeconds(time);
        SetOperate(true);

        Debug.Log("RoundStart---------------");
    }

    public void RoundEnd(bool win)
    {
        try
        {
            Debug.Log("RoundEnd ------------");

            int box = 0;
            int coin = 0;
            int fame = 0;
            // These three arrays are indexed by the player group's slot and passed to the end
            // screen.
            int[] exp = new int[3];
            int[] maxExp = new int[3];
            int[] localExp = new int[3];

            // The weapons and roles of the player's group (one hero in 1v1, three in a group fight)
            // are kept in static fields for the end screen.
            for (int i = 0; i < player.group.Count; i++)
            {
                weaponIds[i] = player.group[i].curWeaponId;
                heroRoles[i] = player.group[i].role;
            }

            if (settlement != null)
            {
                if (settlement.Box != null)
                {
                    box = settlement.Box.BoxLevel;
                }
                if (settlement.Settlement != null)
                {
                    // A loss always gives 0 coin, but fame is taken from the settlement either
                    // way.
                    if (win)
                    {
                        coin = settlement.Settlement.Coin;
                    }
                    else
                    {
                        coin = 0;
                    }
                    fame = settlement.Settlement.Fame;
                }
                else
                {
                    Debug.LogError("settlement.Settlement is null");
                }
                if (settlement.WeaponExp != null)
                {
                    foreach (var en in settlement.WeaponExp)
                    {
                        // Each entry's key is a HeroType. It is matched by role to a group slot,
                        // and that slot gets the gained exp, the owned weapon's current exp, and
                        // the max exp for its level and star.
                        var hero = (HeroType)en.key;             //Proto.HeroType
                        var wea = Static.Player.Own[hero.ToString()].WeaponInfo[Static.Player.Own[hero.ToString()].CurrentWeapon];
                        Role role = (Role)Enum.Parse(typeof(Role), hero.ToString());
                        for (int j = 0; j < player.group.Count; j++)
                        {
                            if (role == player.group[j].role)
                            {
                                exp[j] = en.value;
                                localExp[j] = wea.Exp;
                                int lv = (int)wea.Level().x;
                                maxExp[j] = GetWeaponMaxExp(lv, wea.Star);
                            }
                        }
                    }
                }
            }
            else
            {
                box = 0;
                coin = 0;
                fame = 0;
                Debug.LogError("FightSettlement is null");
            }
            if (win)
            {
                // A win loads the Award scene and keeps settlement. A loss shows the end screen
                // here and then clears settlement.
                GoAward();
            }
            else
            {
                coverCanvas.gameObject.SetActive(true);
                endVFX[1].gameObject.SetActive(true);
                endVFX[1].Play();
                endVFX[1].GetComponent<AudioSource>().Play();
                fU.ShowGameEnd(box, coin, fame, weaponIds, exp, maxExp, localExp);
                settlement = null;
            }
        }
        catch (Exception e)
        {
            fU.catchInfo.text = e.ToString();
            Debug.LogError(e);
        }

        // These fields are static, so they outlive the scene. They are replaced here so that
        // leftover bullets, batches or end info do not carry into the next battle.
        bulInfoDic = new ConcurrentDictionary<int, SimpleBulletInfo>();
        bulChange = new Dictionary<int, bool>();
        bonusLeftList = new List<bool>();
        bonusList = new List<Bonus>();
        skill = null;
        effInfos = null;
        ballInfos = null;
        endInfo = null;
    }

    /// <summary>
    /// 是否胜利（为天空击杀服务，没有用）
    /// </summary>
    /// <returns></returns>
    private bool IsWin()
    {
        // Walks the nested statistics: key 255, then KillType.Player, then DamageType.Normal. It
        // returns true when that value is above zero, and false if any key along the way is
        // missing.
        foreach (var en in settlement.Settlement.Statistic.Protoindex)         // 0x000000FF
        {
            if (en.key == 255)
            {
                foreach (var en_1 in en.value.Protoindex)       //0x00000000
                {
                    if (en_1.key == (int)KillType.Player)
                    {
                        foreach (var en_2 in en_1.value.Protoindex)         //0x00000002
                        {
                            if (en_2.key == (int)DamageType.Normal)
                            {
                                //玩家 && 普通伤害(天空不是)
                                if (en_2.value > 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    public void SetOperate(bool bo)
    {
        // Enabling or disabling acts on both the player's operator and the fight UI together.
        if (bo)
        {
            player.able = true;
            fU.able = true;
        }
        else
        {
            player.able = false;
            fU.able = false;
        }
    }

    public void SetSfx(float volume)
    {
        mixer.SetFloat("sfx", volume);
    }

    public void SetMusic(float volume)
    {
        mixer.SetFloat("music", volume);
    }

    public void SetVolume(float musicNum, float sfxNum)
    {
        // The 0 to 1 settings are mapped to mixer decibels. Music runs from -60 to -2 dB and sfx
        // from -60 to 0 dB, so a music setting of 0.5 gives -31 dB.
        float music = -60f + 58f * musicNum;
        float sfx = -60f + 60f * sfxNum;
        SetMusic(music);
        SetSfx(sfx);
    }

    public int GetWeaponMaxExp(int lv, int star)
    {
        int maxExp = 0;
        // Star caps the level: 6 for one star, 9 for two, 12 for three. Other star values are not
        // capped here.
        if (star == 1)
        {
            if (lv > 6)
                lv = 6;
        }
        else if (star == 2)
        {
            if (lv > 9)
                lv = 9;
        }
        else if (star == 3)
        {
            if (lv > 12)
                lv = 12;
        }

        int index = lv - 1;
        // The sum runs from costExps[0] up to the level's index, with the index capped at 10. For
        // example, level 3 at one star gives 100 + 200 + 400 = 700, and level 8 at one star is
        // capped to 6, giving 6300. A level of 0 or less gives 0.
        if (index > costExps.Length - 1) index = costExps.Length - 1;
        for (int i = index; i >= 0; i--)
        {
            maxExp += costExps[i];
        }
        return maxExp;
    }

    private void GoAward()
    {
        // The cover and win effects start before the load, so they stay on screen while the Award
        // scene loads.
        loadCover.SetActive(true);
        winVFX.Play();
        winVFX.GetComponent<AudioSource>().Play();
        loadingVFX.Play();
        StartCoroutine(AsyncLoading());
    }

    private IEnumerator AsyncLoading()
    {
        async = SceneManager.LoadSceneAsync("Award");
        // With activation held off, the loaded scene waits until Update sets allowSceneActivation
        // after three seconds.
        async.allowSceneActivation = false;
        loading = true;
        yield return async;
    }
}

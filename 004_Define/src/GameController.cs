/*
 * Sets up and runs one battle scene. Awake publishes this object as the static Instance, resets
 * match flags and loads the shared data managers. Start finds the spawn, energy and lock
 * transforms among its children, then uses the active scene's name to pick how to spawn the left
 * and right player towers, with their heroes, talents and tower sprites. Update and FixedUpdate
 * drive effects, end-of-match panels, returning to the match scene and back-kill flags, and
 * OnDestroy clears the static pools and managers so nothing carries over into the next scene.
 * Graduate holds serializable upgrade values with default numbers.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using DG.Tweening;
using Newtonsoft.Json;
using Proto;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;


public class GameController : MonoBehaviour {
    /// <summary>
    /// Set for each scene in Start and cleared again in OnDestroy. GameEnd shows the finish panel
    /// only while this is true.
    /// </summary>
    public static bool connected = false;
    public static List<Bullet> AllBullet = new List<Bullet>();
    /// <summary>
    /// Called once from OnDestroy after the pools are cleared, then set to null so it cannot run
    /// again from this instance.
    /// </summary>
    public Action onDestroy;
    public HeroType Left_;
    public HeroType Right_;
    public bool isPc;

    /// <summary>
    /// Filled from Static.Battle.TempGGinfo by GameEnd only while it is null. It is cleared as soon
    /// as the finish panel has shown it.
    /// </summary>
    public GGInfo gginfo;
    public float forcequittime;
    //单例    
    public static GameController Instance;
    //战斗模式
    public FightMode fightMode;
    public GameObject winnerIcon;

    /// <summary>
    /// The same value is passed to every SetInitPosition call, for both sides and in every scene
    /// mode.
    /// </summary>
    [SerializeField]
    private float energySpace; //塔罗模式下能能量节点的出现的基础时间
    /// <summary>
    /// Awake sets this to true and only PveSceneStartGame turns it off, so friendly damage is on in
    /// every mode except PvE.
    /// </summary>
    public bool isOpenFriendDamage;

    #region FindComponments  

    [HideInInspector]
    public Transform leftInitPosition; //左边玩家初始位置
    [HideInInspector]
    public Transform rightInitPosition; //右边玩家初始位置  
    /// <summary>
    /// Found by child name in Start and handed to the left side's SetInitPosition.
    /// </summary>
    private Transform leftTalouPosition; //左边塔罗能量初始位置
    private Transform rightTalouPosition; //右边塔罗能量初始位置  
    [HideInInspector]
    public Transform leftLock; //左边牛仔锁定状态
    [HideInInspector]
    public Transform rightLock; //右边牛仔锁定状态  
    [HideInInspector]
    public MoveBehaviour leftPlayer; //左边玩家信息
    [HideInInspector]
    public MoveBehaviour rightPlayer; //右边玩家信息  
    #endregion

    /// <summary>
    /// Resources folder prefix for the tower prefab. It is set in Start before any spawn method
    /// reads it.
    /// </summary>
    private string selectSceneUrl;

    //复盘
    public bool isREC; //是否录像
    /// <summary>
    /// When set in the Inspector, Start loads and plays the named replay before spawning, then sets
    /// isTimeStart.
    /// </summary>
    public bool Replaying; //是否在放录像
    public string ReplayFileName; //被放的录像名，放的时候载入
    public bool isTimeStart;
    public float ReplayTime; //录像时间
    public float NextUpdateTime; //下一个更新的时间
    [Range(0, 4)]
    public float PlaySpeed; //读取倍率
    /// <summary>
    /// Copied from PlaySpeed on every Update, so editing it directly is overwritten on the next
    /// frame.
    /// </summary>
    public float TPS; //读取倍率

    public Bulletscreen BS;

    private int leftHeroIndex;
    private int rightHeroIndex;

    [HideInInspector]
    public string currentScene; //当前scene

    /// <summary>
    /// left talent info
    /// </summary>
    public string leftTalentName;
    public int leftTalentLevel;

    /// <summary>
    /// right talent info
    /// </summary>
    public string rightTalentName;
    public int rightTalentLevel;

    public bool isStart;

    public GameObject TempEndPanel;
    public GameObject TempEndPanel2;

    [HideInInspector]
    public Dictionary<string, object> options = new Dictionary<string, object>();

    /// <summary>
    /// During Gaming this returns the server's left battle data as text. Otherwise Range(0, Length)
    /// with an exclusive upper bound picks any HeroType name, each with equal chance.
    /// </summary>
    public string LeftHero {
        get { 
            if (Static.Match.GameState == MatchState.Gaming)
                return Static.Battle.templeft.ToString();
            string[] names = Enum.GetNames(typeof(HeroType));
            return names[UnityEngine.Random.Range(0, names.Length)];
        }
    }

    /// <summary>
    /// Mirrors LeftHero for the right side, reading tempright during Gaming.
    /// </summary>
    public string RightHero {
        get { 
            if (Static.Match.GameState == MatchState.Gaming)
                return Static.Battle.tempright.ToString();
            string[] names = Enum.GetNames(typeof(HeroType));
            return names[UnityEngine.Random.Range(0, names.Length)];
        }
    }

    #region PublicMethed  

    /// <summary>
    /// Instance is assigned first, so the managers initialised below can already reach this
    /// controller. Processer.Gameend is reset here so an end flag from the previous match cannot
    /// show the end panel at once.
    /// </summary>
    private void Awake() {
        Instance = this;
        isOpenFriendDamage = true;
        Processer.Gameend = false;
        StatisticaManager.Instance.Reset();
        Singleton<JsonDateManager>.Instance.LoadInfo();
        Singleton<HeroManager>.Instance.LoadHeroIcons();
        TowerManager.Instance.SetTowerIcons();
        RankFameManager.Instance.SetRankIcon();
        RankFameManager.Instance.CalcRankLevel();
        FightSceneElementManager.Instance.LoadFightSceneElement();
        // Gives the coroutine manager this MonoBehaviour to run coroutines on, so they stop when
        // this scene object is destroyed.
        Singleton<CoroutineManager>.Instance.Init(this);
        currentScene = SceneManager.GetActiveScene().name; //获取当前场景  
        Application.targetFrameRate = 60; // 设置帧率  
        isStart = true; //开始 

    }

    private void OnApplicationQuit() {
        Static.Game.Quit();
    }

    private void Start() {
        forcequittime = 0;
        // A replay sets up the recorded battle before the scene builds its players from it.
        if (Replaying) PVPServer.share.ReplayManager.Play(PVPServer.share.ReplayManager.Load(ReplayFileName));
        // These lookups must come before the switch below, because every spawn method reads the
        // positions found here.
        leftInitPosition = transform.Find("LeftInitPosition");
        rightInitPosition = transform.Find("RightInitPosition");
        leftTalouPosition = transform.Find("LeftTalouEnergy");
        rightTalouPosition = transform.Find("RightTalouEnergy");
        leftLock = transform.Find("LeftCowboyLock");
        rightLock = transform.Find("RightCowboyLock");

        selectSceneUrl = "Scene/Forest";
        Debug.LogError(currentScene);

        // Scene names not listed here spawn no players. "Pve" leaves fightMode and the statistics
        // flag as they already are.
        switch (currentScene) {
            case "daytime_nobody":
                connected = false;
                StatisticaManager.Instance.isStatistica = false;
                fightMode = HeroListInfo.Instance.standAloneFightMode;
                CombatSceneStartGame();
                break;
            case "networking":
                fightMode = HeroListInfo.Instance.currentFightMode;
                // Online means server battle data for the left side exists. With none, the
                // networking scene falls back to local hero choices.
                connected = Static.Battle.templeft == null ? false : true;
                // Statistics are gathered only in the offline case of this scene.
                StatisticaManager.Instance.isStatistica = connected ? false : true;
                NetWorkingStartGame(connected);
                break;
            case "NoviceGuide":
                StatisticaManager.Instance.isStatistica = false;
                connected = false;
                NoviceGuideSceneStartGame();
                break;
            case "Pve":
                PveSceneStartGame();
                break;
        }

        // A replay starts its timer right after the players are built.
        if (Replaying) {
            isTimeStart = true;
        } else if (isREC && Application.platform == RuntimePlatform.WindowsEditor) {
        }
    }

    /// <summary>
    /// The static fields and pools outlive this scene, so they are cleared here. Otherwise bullets,
    /// enemies, effects and the PvE player array would leak into the next battle.
    /// </summary>
    private void OnDestroy() {
        connected = false;
        Singleton<BulletManager>.Instance.Clear();
        FightRemindManager.Instance.Clear();
        GenericityPool<Effect>.Clear();
        GenericityPool<DataShowText>.Clear();
        GenericityPool<Buff>.Clear();
        GenericityPool<Enemy>.Clear();
        GenericityPool<StorageShow>.Clear();
        GenericityPool<BoxresultItem>.Clear();
        Singleton<TalouEnergyManager>.Instance.Clear();
        TowerManager.Instance.Clear();
        EffectManager.Instance.Clear();
        FunctionExtend.Clear();
        SinglePlayerMove.players = null;
        if (onDestroy != null) {
            onDestroy();
        }

        onDestroy = null;
    }

    public void ClickSave() {

    }

    /// <summary>
    /// The order matters: effects update first, then GameEnd, so the end panels react to the same
    /// frame's state, and results update last.
    /// </summary>
    private void Update() {
        EffectManager.Instance.OnUpdate();
        GameEnd();
        ResultManager.Instance.OnUpdate();
        if (Static.Match.BacktoMatch) {
            // The flag is reset before the load, so the scene change is requested only once.
            Static.Match.BacktoMatch = false;
            SceneManager.LoadScene("New Scene");
        }

        TPS = PlaySpeed;

        // The PvE scene has no right player.
        if (Input.GetKeyDown(KeyCode.B) && rightPlayer != null) {
            // Pressing B applies 10000 damage to the right player's shoot behaviour.
            rightPlayer.shootBehaviour.TakeDamage(10000, false);
        }
    }

    /// <summary>
    /// When one side's currnetHp falls to 20 or less, the other side's BST.backkill goes from 0 to
    /// 1. For example, right HP 15 with left backkill 0 sets left backkill to 1. Only 0 is tested,
    /// so the value is never reset here. Both players must exist, and only rightPlayer is checked.
    /// </summary>
    private void FixedUpdate() {
        if (rightPlayer != null) {
            if (rightPlayer.shootBehaviour.currnetHp <= 20 && leftPlayer.shootBehaviour.BST.backkill == 0) {
                leftPlayer.shootBehaviour.BST.backkill = 1;
            }
            if (leftPlayer.shootBehaviour.currnetHp <= 20 && rightPlayer.shootBehaviour.BST.backkill == 0) {
                rightPlayer.shootBehaviour.BST.backkill = 1;
            }
        }
    }
    #endregion

    /// <summary>
    /// 强制退出游戏
    /// </summary>
    public void Forcequit() {

    }

    #region PrivateMethed
    /// <summary>
    /// Pve战斗场景，创建三个玩家
    /// </summary> 
    private void PveSceneStartGame() {
        // PvE is always offline and turns friendly damage off, so the three allied towers cannot
        // hurt each other.
        connected = false;
        isOpenFriendDamage = false;
        //多角色初始位置
        Vector3[] initPosition = new Vector3[3];

        // The three towers are staggered behind the left spawn point. For a spawn point at
        // (10,0,1), the positions are (8,0,0.8), (10,0,1) and (6,0,0.6).
        initPosition[0] =
            leftInitPosition.position - new Vector3(2, 0, 0.2f);
        initPosition[1] =
            leftInitPosition.position;
        initPosition[2] =
            leftInitPosition.position - new Vector3(4, 0, 0.4f);

        // survival starts at the player count, 3.
        SinglePlayerMove.players = new SinglePlayerMove[3];
        SinglePlayerMove.survival = 3;
        for (int i = 0; i < 3; i++) {

            // Needs hero entries at currentIndex, currentIndex+1 and currentIndex+2, one for each
            // tower.
            Define.HeroInfo info = HeroListInfo.Instance.HeroInfoDict[HeroListInfo.Instance.currentIndex + i];
            // Each PvE tower carries a single hero, unlike Group mode, where one tower holds
            // three.
            IHeroType[] heroTypes = new IHeroType[] { Singleton<HeroManager>.Instance.GetHeroType(info.hero, info.skin, info.weaponSkin, "Forest") };

            leftPlayer =
                ((GameObject)Instantiate(Resources.Load(selectSceneUrl + "/towerStone_Black"), initPosition[i],
                    Quaternion.identity)).AddComponent<SinglePlayerMove>();
            ((SinglePlayerMove)leftPlayer).id = i;
            leftPlayer.transform.localScale = Vector3.one;
            // Each of the three talent slots is loaded from an empty name list.
            leftPlayer.SetInitPosition(heroTypes, leftTalouPosition, energySpace, true, new Talent[][]{
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
            });

            SinglePlayerMove.players[i] = (SinglePlayerMove)leftPlayer;
            // All three towers use the tower sprite of the currently selected hero.
            SetTowerSprite(leftPlayer, HeroListInfo.Instance.GetCurrentHeroInfo().tower);
        }
        // After the loop leftPlayer points at the last tower, so it is reset to the first tower,
        // whose id of 0 also becomes the active ID.
        leftPlayer = SinglePlayerMove.players[0];
        SinglePlayerMove.ID = SinglePlayerMove.players[0].id;
    }

    /// <summary>
    /// 新手引导场景
    /// </summary>
    private void NoviceGuideSceneStartGame() {
        // One fixed set of three heroes is shared by both sides, and only the left side gets
        // switch buttons.
        IHeroType[] heroTypes = new IHeroType[] { Singleton<HeroManager>.Instance.GetHeroType(HeroType.Revolver.ToString()),
                                                  Singleton<HeroManager>.Instance.GetHeroType(HeroType.Ninjia.ToString()),
                                                  Singleton<HeroManager>.Instance.GetHeroType(HeroType.Bazooka.ToString())
        };
        leftPlayer =
            ((GameObject)Instantiate(Resources.Load(selectSceneUrl + "/towerStone_Black"), leftInitPosition.position, Quaternion.identity)).AddComponent<NoviceGuideMove>();
        UiController.Instance.leftSwitchBtn.pc = leftPlayer;
        UiController.Instance.leftSwitchBtn.AddButtonEvent(heroTypes);
        leftPlayer.transform.localScale = Vector3.one;
        leftPlayer.SetInitPosition(heroTypes, leftTalouPosition, energySpace, true, new Talent[][]{
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
            });
        SetTowerSprite(leftPlayer, "1");

        rightPlayer =
            ((GameObject)Instantiate(Resources.Load(selectSceneUrl + "/towerStone_Black"), rightInitPosition.position, Quaternion.identity)).AddComponent<NoviceGuideAlMove>();
        // A scale of -1 on x mirrors the right tower so it faces the left one. The same is done in
        // every mode.
        rightPlayer.transform.localScale = new Vector3(-1, 1, 1);
        rightPlayer.SetInitPosition(heroTypes, rightTalouPosition, energySpace, false, new Talent[][]{
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
            });
        SetTowerSprite(rightPlayer, "1");
    }



    /// <summary>
    /// 正常战斗场景
    /// </summary>
    private void CombatSceneStartGame() {
        // The left player is created before the right one.
        CreateLeftPlayer();
        CreateRightPlayer();
    }

    /// <summary>
    /// Returns every HeroType name after a partial shuffle: each of the first length slots is
    /// swapped with a random slot from the whole array, and nothing happens when the index picks
    /// itself. For example, with [A,B,C,D], length 1 and r=2, the result is [C,B,A,D] and the
    /// caller uses C. Only swaps are made, so the first length names are always distinct. length
    /// must not exceed the number of names.
    /// </summary>
    private string[] GetHeros(int length) {
        string[] names = Enum.GetNames(typeof(HeroType));
        for (int i = 0; i < length; i++) {
            int r = UnityEngine.Random.Range(0, names.Length);
            if (r == i) {
                continue;
            }
            var temp = names[i];
            names[i] = names[r];
            names[r] = temp;
        }

        return names;
    }
    /// <summary>
    /// 创建左边玩家 
    /// </summary>
    private void CreateLeftPlayer() {
        // The fightMode value 0 gives one hero; any other value gives three.
        IHeroType[] heroTypes = new IHeroType[(int)fightMode == 0 ? 1 : 3];
        string[] names = GetHeros(heroTypes.Length);
        for (int i = 0; i < heroTypes.Length; i++) {
            heroTypes[i] = Singleton<HeroManager>.Instance.GetHeroType(names[i]);
        }
        leftPlayer =
            ((GameObject)Instantiate(Resources.Load(selectSceneUrl + "/towerStone_Black"), leftInitPosition.position, Quaternion.identity)).AddComponent<PlayerController>();
        // Only Group mode links the switch buttons, which let the player change between the three
        // heroes.
        if (fightMode == FightMode.Group) {
            UiController.Instance.leftSwitchBtn.pc = leftPlayer;
            UiController.Instance.leftSwitchBtn.AddButtonEvent(heroTypes);
        }
        leftPlayer.transform.localScale = Vector3.one;
        leftPlayer.SetInitPosition(heroTypes, leftTalouPosition, energySpace, true, new Talent[][]{
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
            });
        SetTowerSprite(leftPlayer, "1");
    }

    /// <summary>
    /// 创建右边玩家
    /// </summary>    
    private void CreateRightPlayer() {
        // Same random setup as the left side, but with the right switch button, mirrored scale and
        // false as the side flag.
        IHeroType[] heroTypes = new IHeroType[(int)fightMode == 0 ? 1 : 3];
        string[] names = GetHeros(heroTypes.Length);
        for (int i = 0; i < heroTypes.Length; i++) {
            heroTypes[i] = Singleton<HeroManager>.Instance.GetHeroType(names[i]);
        }
        rightPlayer =
            ((GameObject)Instantiate(Resources.Load(selectSceneUrl + "/towerStone_Black"), rightInitPosition.position, Quaternion.identity)).AddComponent<PlayerController>();
        if (fightMode == FightMode.Group) {
            UiController.Instance.rightSwitchBtn.pc = rightPlayer;
            UiController.Instance.rightSwitchBtn.AddButtonEvent(heroTypes);
        }
        rightPlayer.transform.localScale = new Vector3(-1, 1, 1);

        rightPlayer.SetInitPosition(heroTypes, rightTalouPosition, energySpace, false, new Talent[][]{
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
            });
        SetTowerSprite(rightPlayer, "1");
    }

    /// <summary>
    /// The parameter has the same value as the static field connected set in Start, and it hides
    /// that field inside these methods.
    /// </summary>
    private void NetWorkingStartGame(bool connected) {
        NetWorkingCreateLeftPlayer(connected);
        NetWorkingCreateRightPlayer(connected);
    }
    /// <summary>
    /// Builds the left tower from the server's battle data when online, or from the local hero
    /// selection when offline.
    /// </summary>
    private void NetWorkingCreateLeftPlayer(bool connected) {
        IHeroType[] heroTypes = new IHeroType[(int)fightMode == 0 ? 1 : 3];

        for (int i = 0; i < heroTypes.Length; i++) {
            if (connected) {
                // Online, each hero's type, its skin (mapped through Data.RawRole) and its weapon
                // name come from templeft.Heros, which must hold at least as many entries as
                // heroTypes.
                heroTypes[i] = Singleton<HeroManager>.Instance.GetHeroType(((HeroType)Static.Battle.templeft.Heros[i].Type).ToString(), Data.RawRole[(HeroType)Static.Battle.templeft.Heros[i].Type].SkinIntDic[Static.Battle.templeft.Heros[i].Skin], Static.Battle.templeft.Heros[i].Weapon.GetName(), "Forest");
            } else {
                // Offline, heroes come from the local selection starting at currentIndex, as in
                // PvE.
                Define.HeroInfo info = HeroListInfo.Instance.HeroInfoDict[HeroListInfo.Instance.currentIndex + i];
                heroTypes[i] = Singleton<HeroManager>.Instance.GetHeroType(info.hero, info.skin, info.weaponSkin, "Forest");
            }
        }

        leftPlayer =
            ((GameObject)Instantiate(Resources.Load(selectSceneUrl + "/towerStone_Black"), leftInitPosition.position, Quaternion.identity)).AddComponent<PlayerController>();
        if (fightMode == FightMode.Group) {
            UiController.Instance.leftSwitchBtn.pc = leftPlayer;
            UiController.Instance.leftSwitchBtn.AddButtonEvent(heroTypes);
        }
        leftPlayer.transform.localScale = Vector3.one;
        leftPlayer.SetInitPosition(heroTypes, leftTalouPosition, energySpace, true, new Talent[][]{
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
            });
        // The tower sprite comes from the server's TowerSkin when online, otherwise from the
        // locally selected hero.
        SetTowerSprite(leftPlayer, connected ? Static.Battle.templeft.TowerSkin.ToString() : HeroListInfo.Instance.GetCurrentHeroInfo().tower);
    }
    /// <summary>
    /// The right side gets no switch button here. Offline it uses random heroes as an opponent.
    /// </summary>
    private void NetWorkingCreateRightPlayer(bool connected) {
        IHeroType[] heroTypes = new IHeroType[(int)fightMode == 0 ? 1 : 3];
        string[] names = GetHeros(heroTypes.Length);
        for (int i = 0; i < heroTypes.Length; i++) {
            heroTypes[i] = connected ? Singleton<HeroManager>.Instance.GetHeroType(((HeroType)Static.Battle.tempright.Heros[i].Type).ToString(), Data.RawRole[(HeroType)Static.Battle.tempright.Heros[i].Type].SkinIntDic[Static.Battle.tempright.Heros[i].Skin], Static.Battle.tempright.Heros[i].Weapon.GetName(), "Forest") : Singleton<HeroManager>.Instance.GetHeroType(names[i]);
        }
        rightPlayer =
            ((GameObject)Instantiate(Resources.Load(selectSceneUrl + "/towerStone_Black"), rightInitPosition.position, Quaternion.identity)).AddComponent<PlayerController>();
        rightPlayer.transform.localScale = new Vector3(-1, 1, 1);

        rightPlayer.SetInitPosition(heroTypes, rightTalouPosition, energySpace, false, new Talent[][]{
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
                    Singleton<TalentManager>.Instance.LoadTalentData(new string[0]),
        });

        // Range with int bounds excludes the top, so the offline sprite index is from 1 to
        // SpriteCount - 1.
        SetTowerSprite(rightPlayer, connected ? Static.Battle.tempright.TowerSkin.ToString() : UnityEngine.Random.Range(1, TowerManager.Instance.SpriteCount).ToString());
    }

    /// <summary>
    /// Every spawn path calls this as its last step. It finds the child named "tower_01" and passes
    /// that child's TowerInfo the side given by operation.isLeft.
    /// </summary>
    private void SetTowerSprite(MoveBehaviour move, string tower) {
        move.transform.Find("tower_01").GetComponent<TowerInfo>().SetTowerSprite(tower, move.operation.isLeft);
    }

    /// <summary>
    /// 我对transform结构体进行初始化
    /// </summary>
    public void ResetTransForm(Transform tr) {
        tr.transform.localPosition = Vector3.zero;
        tr.transform.localRotation = Quaternion.identity;
        tr.transform.localScale = Vector3.one;
    }


    /// <summary>
    /// 有人死亡,结束游戏
    /// </summary> 
    public void GameOver() {
        // Only shows the restart button; the scene keeps running.
        UiController.Instance.reStartBtn.gameObject.SetActive(true);
    }



    /// <summary>
    /// Runs every frame from Update.
    /// </summary>
    public void GameEnd() {
        // A pending gginfo is not overwritten by newer server data.
        if (Static.Battle.TempGGinfo != null && gginfo == null)
            gginfo = Static.Battle.TempGGinfo;

        // Offline, gginfo is kept but never shown.
        if (gginfo != null && connected) {
            UiController.Instance.finishPanel.Show(gginfo);
            gginfo = null;
        }

        // Activates the temporary end panel on every frame while Processer.Gameend is true.
        if (Processer.Gameend) {
            TempEndPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Returns through Processer first, then reinitialises the results manager.
    /// </summary>
    public void Back() {

        Processer.BacktoMatch();
        ResultManager.Instance.Init();
    }

    public void OnBackBtn() {
        SceneManager.LoadScene("New Scene");
    }

    /// <summary>
    /// Restarts by loading the offline battle scene, whatever mode was being played.
    /// </summary>
    public void OnReStartClick() {
        SceneManager.LoadScene("daytime_nobody");
    }

    #endregion

}

/// <summary>
/// Serializable upgrade values. The constructor fills in defaults for the fire-call and
/// time-stillness skills and an empty weapon map.
/// </summary>
[Serializable]
public class Graduate {
    [Serializable]
    public struct EnemyBombIncrease {
        public float damage;
        public float slow;
        public float time;
        /// <summary>
        /// DeadKind values other than Damage, Slow and Stop are ignored.
        /// </summary>
        private void SetData(DeadKind dk, float value) {
            switch (dk) {
                case DeadKind.Damage:
                    damage = value;
                    break;
                case DeadKind.Slow:
                    slow = value;
                    break;
                case DeadKind.Stop:
                    time = value;
                    break;
            }
        }
        /// <summary>
        /// Returns 0 for any DeadKind that has no field.
        /// </summary>
        private float GetData(DeadKind dk) {
            switch (dk) {
                case DeadKind.Damage:
                    return damage;
                case DeadKind.Slow:
                    return slow;
                case DeadKind.Stop:
                    return time;
            }
            return 0;
        }
        public float this[DeadKind dk] {
            get { return GetData(dk); }
            set { SetData(dk, value); }
        }
    }

    [Serializable]
    public struct CallFireSkill {
        public float damage;
        public int number;
        public float cd;
    }

    [Serializable]
    public struct TimeStillness {
        public float time;
        public int damage;
        public float cd;
    }

    public float hpIncrease;
    public float atkIncrease;
    public CallFireSkill callFireSkillIncrease;
    public TimeStillness timeStillnessIncrease;
    public float wallIncrease;
    public EnemyBombIncrease enemyBombIncrease;
    public Dictionary<HeroType, Define.Weapon> weaponInfo;
    /// <summary>
    /// enemyBombIncrease starts with all three fields at 0, so GetEnemyBombIncreaseData returns its
    /// input unchanged until they are set.
    /// </summary>
    public Graduate() {
        weaponInfo = new Dictionary<HeroType, Define.Weapon>();
        callFireSkillIncrease = new CallFireSkill() {
            cd = 3,
            damage = 20,
            number = 3
        };
        timeStillnessIncrease = new TimeStillness() {
            time = 2,
            damage = 5,
            cd = 3
        };
        enemyBombIncrease = new EnemyBombIncrease();
    }

    /// <summary>
    /// Returns data × (1 + increase). For example, data 100 with a Damage increase of 0.25 gives
    /// 125.
    /// </summary>
    public float GetEnemyBombIncreaseData(DeadKind dk, float data) {
        return data + data * enemyBombIncrease[dk];
    }
}

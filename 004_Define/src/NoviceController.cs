/*
 * Drives the tutorial scene: it holds the scene's UI and battle objects for the step manager,
 * loads the needed asset bundles and language texts before starting the first step, and runs the
 * current step every frame. Awake sets the static Instance, and other tutorial scripts reach this
 * object through it. The step manager is created in Start but is only started at the end of
 * LoadNoviceAssets. Coins picked up during the tutorial are counted in coin and are credited to
 * the player's gold only when the new-player response code arrives. OnDestroy removes the handler
 * registration and empties the object pools.
 */
using UnityEngine;
using UnityEngine.UI;
using DataServerMessage;
using System.Collections;

/// <summary>
/// 新手教学驱动脚本
/// </summary>
public class NoviceController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and never cleared here; the gold box and the hero classes read the step
    /// manager, the players and lockPos through it.
    /// </summary>
    public static NoviceController Instance;
    /// <summary>
    /// 新手场景下的画布
    /// </summary>
    public Transform canvas;
    /// <summary>
    /// 用于隐藏按钮的画布组件
    /// </summary>
    public CanvasGroup canvasGroup;
    /// <summary>
    /// 挂载子弹图标的父级对象
    /// </summary>
    public Transform bulletUIParent;
    /// <summary>
    /// Buff管理器
    /// </summary>
    public NoviceBuffManager buffManager;
    /// <summary>
    /// 新手教程中获取到的金币
    /// </summary>
    public int coin;
    /// <summary>
    /// 是否开始消耗金币
    /// </summary>
    public bool isStartConsume;
    /// <summary>
    /// 游戏是否暂停
    /// </summary>
    public bool isPause;
    /// <summary>
    /// 左方玩家的生命与能量容器
    /// </summary>
    public NoviceHpAndEnergy leftHpAndEnergy;
    /// <summary>
    /// 右方玩家的生命与能量容器
    /// </summary>
    public NoviceHpAndEnergy rightHpAndEnergy;
    // 双方防御塔能量槽
    private Transform towerEnergy;
    // 左方初始位置
    private Transform leftTalouPosition;
    /// <summary>
    /// 普通按钮
    /// </summary>
    public NoDrawingButton commonBtn;
    /// <summary>
    /// 提示管理器
    /// </summary>
    public NoviceSniperTips sniperTips;
    /// <summary>
    /// 提示管理器
    /// </summary>
    public NoviceTips tips;
    /// <summary>
    /// 玩家操作UI面板
    /// </summary>
    public NoviceOperationPanel playerOperationPanel;

    /// <summary>
    /// 游戏中的步骤管理器
    /// </summary>
    public NoviceStepManager noviceStepManager {
        get;
        private set;
    }
    /// <summary>
    /// 对话框
    /// </summary>
    public NoviceDialog dialog;
    /// <summary>
    /// 职业忍者黑色背景
    /// </summary>
    public NoviceNinjiaBlackBg noviceNinjiaBlackBg;
    /// <summary>
    /// 技能黑色背景
    /// </summary>
    public NoviceSkillBlackBg noviceSkillBlackBg;
    /// <summary>
    /// 慢速子弹黑色背景
    /// </summary>
    public NoviceRemberBlackBg noviceRemberBlackBg;
    /// <summary>
    /// 左方塔
    /// </summary>
    public Transform leftTower;
    /// <summary>
    /// 右方塔
    /// </summary>
    public Transform rightTower;
    /// <summary>
    /// 金币以及左方装饰物
    /// </summary>
    public Transform coinDown;
    /// <summary>
    /// 金币以及右方装饰物
    /// </summary>
    public Transform coinUp;
    /// <summary>
    /// 玩家
    /// </summary>
    public NoviceShoot leftPlayer;
    /// <summary>
    /// AI
    /// </summary>
    public NoviceAIShoot rightPlayer;
    /// <summary>
    /// 移动按钮
    /// </summary>
    public NoviceMoveBtn moveButton;
    /// <summary>
    /// 技能按钮
    /// </summary>
    public NoviceSkillBtn skillButton;
    /// <summary>
    /// Buff按钮
    /// </summary>
    public NoviceBuffBtn buffButton;
    /// <summary>
    /// 传送特效的位置
    /// </summary>
    public Transform lockPos;
    /// <summary>
    /// 体力警告
    /// </summary>
    public GameObject energyWarning;

    private void Awake()
    {
        // The bold font is loaded once and assigned to every Text under the canvas;
        // GetComponentsInChildren without arguments skips inactive objects, so Text on objects
        // inactive at this point keeps its own font.
        Font font = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "SourceHanSansCN-Bold") as Font;
        Text[] tsList = canvas.gameObject.GetComponentsInChildren<Text>();
        foreach (var item in tsList)
        {
            item.font = font;
        }
        Instance = this;    // 静态化
        isPause = false;

        isStartConsume = false;
        Singleton<JsonDateManager>.Instance.LoadInfo();      // 加载游戏全局数据
        // 二级装饰物
        towerEnergy = transform.Find("LeftTalouEnergy").transform;
        leftTalouPosition = transform.Find("LeftInitPosition").transform;

        // AddCoinToPlayerData is registered for business responses, and OnDestroy removes the same
        // delegate so it does not stay registered after this object is gone.
        DontDestroyCanvas.Instance.AddBusinessHandlerEvent(AddCoinToPlayerData);

    }

    private void Start()
    {
        // The manager gets this controller, so any step can reach the scene objects listed above;
        // the first step starts once the tutorial's bundles are loaded.
        noviceStepManager = new NoviceStepManager(this);
        StartCoroutine(LoadNoviceAssets());

    }

    private void OnDestroy()
    {
        DontDestroyCanvas.Instance.RemoveBusinessHandler(AddCoinToPlayerData);
        // Every generic pool used by the tutorial and the shared Pool are emptied when the
        // controller is destroyed, which happens when NoviceEnd loads another scene.
        GenericityPool<Effect>.Clear();
        GenericityPool<NoviceBullet>.Clear();
        GenericityPool<NoviceCoin>.Clear();
        GenericityPool<NoviceCoinUI>.Clear();
        Pool.Clear();
    }

    // Update is called once per frame
    void Update()
    {
        // noviceStepManager is null until Start runs; after that ExecuteStep is called every
        // frame, even while bundles are still loading and before StartStep.
        if (noviceStepManager != null)
            noviceStepManager.ExecuteStep();
    }

    /// <summary>
    /// 临时资源加载
    /// </summary>
    IEnumerator LoadNoviceAssets()
    {
        // Entered from the login, the config, the manifest and the language texts are loaded already.
        if (!AssetBundleManager.Instance.isLoadConfig)
        {
            // LoadConfig and LoadManifest only start the loading; the two loops below wait for
            // both flags either way.
            AssetBundleManager.Instance.LoadConfig(this, null);

            // 加载AssetBundleManifest
            AssetBundleManifestManager.Instance.LoadManifest(this);
        }

        while (!AssetBundleManifestManager.Instance.isFinish)
            yield return null;

        while (!AssetBundleManager.Instance.isLoadConfig)
            yield return null;

        // All seven bundles are requested first and only then waited on, so they can load at the
        // same time; each wait must pass in turn before the language texts load.
        AssetBundleManager.Instance.LoadAssetBundle(PackageType.UI.ToString(),
            "Common", null, null, this);
        AssetBundleManager.Instance.LoadAssetBundle(PackageType.UI.ToString(),
            "Novice", null, null, this);
        AssetBundleManager.Instance.LoadAssetBundle(PackageType.Hero.ToString(),
            HeroType.Revolver.ToString(), null, null, this);
        AssetBundleManager.Instance.LoadAssetBundle(PackageType.BattleGround.ToString(),
            HeroType.Revolver.ToString(), null, null, this);
        AssetBundleManager.Instance.LoadAssetBundle(PackageType.Hero.ToString(),
            HeroType.Ninjia.ToString(), null, null, this);
        AssetBundleManager.Instance.LoadAssetBundle(PackageType.BattleGround.ToString(),
            HeroType.Ninjia.ToString(), null, null, this);
        AssetBundleManager.Instance.LoadAssetBundle(PackageType.BattleGround.ToString(), 
            "Buff", null, null, this);
        while (!AssetBundleManager.Instance.IsFinish(PackageType.UI.ToString(), "Common"))
            yield return null;
        while (!AssetBundleManager.Instance.IsFinish(PackageType.Hero.ToString(),
            HeroType.Revolver.ToString()))
            yield return null;
        while (!AssetBundleManager.Instance.IsFinish(PackageType.BattleGround.ToString(),
            HeroType.Revolver.ToString()))
            yield return null;
        while (!AssetBundleManager.Instance.IsFinish(PackageType.Hero.ToString(),
            HeroType.Ninjia.ToString()))
            yield return null;
        while (!AssetBundleManager.Instance.IsFinish(PackageType.BattleGround.ToString(),
            HeroType.Ninjia.ToString()))
            yield return null;
        while (!AssetBundleManager.Instance.IsFinish(PackageType.BattleGround.ToString(),
            "Buff"))
            yield return null;
        while (!AssetBundleManager.Instance.IsFinish(PackageType.UI.ToString(),
            "Novice"))
            yield return null;
        // Language texts load only if not already done, then are waited for, because steps read
        // them through Multilingual.GetLanguage.
        if (!Multilingual.isFinish)
            Multilingual.Load(this);
        while (!Multilingual.isFinish)
            yield return null;
        AvatarSystem.Instance.Temp();
        // StartStep is the last call, reached only after every bundle and the texts are ready.
        noviceStepManager.StartStep();
    }

    /// <summary>
    /// 新手教学结束
    /// </summary>
    public void NoviceEnd()
    {
        // Marks Revolver, Bazooka and Sniper as unlocked in the player's owned heroes, then loads
        // Main, which destroys this controller and runs OnDestroy.
        Static.Player.Own[HeroType.Revolver.ToString()].isLock = false;
        Static.Player.Own[HeroType.Bazooka.ToString()].isLock = false;
        Static.Player.Own[HeroType.Sniper.ToString()].isLock = false;
        MySceneManager.LoadScene("Main");
    }

    /// <summary>
    /// 生成玩家
    /// </summary>
    /// <returns>The hero.</returns>
    /// <param name="heroName">Hero name.</param>
    public NoviceShoot GenerateHero(string heroName)
    {
        // The hero-change effect appears 8.8 units above the left tower and is destroyed two
        // seconds later by DestroyEffect.
        GameObject go = Instantiate(AssetBundleManager.Instance.LoadAsset(PackageType.BattleGround.ToString(), "Common", "Skill_ChangeHeroEff")) as GameObject;
        go.transform.position = leftTower.transform.position + Vector3.up * 8.8f;
        StartCoroutine(DestroyEffect(go));

        MyAvatar myAvatar = AvatarSystem.Instance.CreateAvatar(heroName, "Default");
        go = myAvatar.gameObject;
        // Only the MyAvatar component is destroyed, not the avatar object; the model then becomes
        // a child of leftTower and gets a NoviceShoot started for the left side (true).
        Destroy(myAvatar);
        go.transform.parent = leftTower;
        // 设置射击物信息
        NoviceShoot shoot = go.AddComponent<NoviceShoot>();
        shoot.OnStart(heroName,true);
        // The new hero replaces leftPlayer, which other scripts read through Instance.
        leftPlayer = shoot;
        SoundManager.instance.Play("3v3changeHeroEff");
        return shoot;
    }

    /// <summary>
    /// 生成对手假人
    /// </summary>
    public NoviceAIShoot GenerateAI(string heroName)
    {
        GameObject go = Instantiate(AssetBundleManager.Instance.LoadAsset(PackageType.BattleGround.ToString(),
            "Common", "Skill_ChangeHeroEff")) as GameObject;
        go.transform.position = rightTower.transform.position + Vector3.up * 8.8f;
        StartCoroutine(DestroyEffect(go));

        // Same sequence as GenerateHero for the right tower: the avatar uses the Red skin, the
        // shooter is a NoviceAIShoot started with false, and it becomes rightPlayer.
        MyAvatar myAvatar = AvatarSystem.Instance.CreateAvatar(heroName, "Red");
        go = myAvatar.gameObject;
        Destroy(myAvatar);
        go.transform.parent = rightTower;
        // 设置射击物信息
        NoviceAIShoot shoot = go.AddComponent<NoviceAIShoot>();
        shoot.OnStart(heroName, false);
        rightPlayer = shoot;
        SoundManager.instance.Play("3v3changeHeroEff");
        return shoot;
    }

    /// <summary>
    /// Waits two seconds, then destroys the effect object; GenerateHero and GenerateAI run it on
    /// this controller.
    /// </summary>
    IEnumerator DestroyEffect(GameObject go)
    {
        yield return new WaitForSeconds(2f);
        Destroy(go);
    }

    void SetTowerSprite(MoveBehaviour move,string tower)
    {
        // Finds the tower_01 child of the mover and passes the tower name and the mover's side to
        // its TowerInfo.
        move.transform.Find("tower_01").GetComponent<TowerInfo>().SetTowerSprite(tower, move.operation.isLeft);
    }

    /// <summary>
    /// 增加金币
    /// </summary>
    /// <param name="coin">金币数量</param>
    /// <param name="vec">增加金币的物体的位置</param>
    public void AddCoin(int coin,Vector3 vec)
    {
        // The parameter shadows the field, so this.coin is the running total: a total of 10 plus
        // AddCoin(5, pos) becomes 15, and 5 is passed to a pooled NoviceCoinUI with the canvas and
        // pos.
        this.coin += coin;

        NoviceCoinUI coinUI = GenericityPool<NoviceCoinUI>.GetGameObject("UI", PackageType.Novice.ToString(), 
            "NoviceCoinText", Vector3.zero, Quaternion.identity);
        coinUI.Show(coin, canvas, vec);
    }

    /// <summary>
    /// 增加金币到玩家数据
    /// </summary>
    /// <param name="code">Code.</param>
    void AddCoinToPlayerData(ResponseCode code)
    {
        // Every response resets coin to zero, but only the new-player response adds it to the
        // player's gold: with coin at 30 that code raises GoldCoin by 30, while any other code
        // drops the 30.
        if (code == ResponseCode.GAMECONTROL_RESPONSE_NEW_PLAYER)
        {
            Static.Player.GoldCoin += coin;
        }
        coin = 0;
    }
}

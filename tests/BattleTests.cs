using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class BattleTests
{
    readonly ITestOutputHelper output;
    public BattleTests(ITestOutputHelper output) { this.output = output; }

    class Loader : MonoBehaviour { }

    /// <summary>The battle bundles, loaded as the start loads them before a battle scene.</summary>
    static void LoadBundles()
    {
        var loader = new GameObject("Loader").AddComponent<Loader>();
        UnityEngine.Object.DontDestroyOnLoad(loader);
        if (!AssetBundleManager.Instance.isLoadConfig)
        {
            AssetBundleManager.Instance.LoadConfig(loader);
            AssetBundleManifestManager.Instance.LoadManifest(loader);
        }
        string[] bundles = { "Common", "Buff", "Enemy" };
        foreach (string b in bundles.Concat(Enum.GetNames(typeof(HeroType))))
            AssetBundleManager.Instance.LoadAssetBundle("BattleGround", b, null, null, loader);
        AssetBundleManager.Instance.LoadAssetBundle("UI", "PVP", null, null, loader);
        AssetBundleManager.Instance.LoadAssetBundle("UI", "Main", null, null, loader);
        if (!Multilingual.isFinish) Multilingual.LoadFromAssetBundle(loader);
        Engine.RunUntil(() => Multilingual.isFinish && AssetBundleManager.Instance.IsFinish("UI", "PVP") && AssetBundleManager.Instance.IsFinish("UI", "Main") && bundles.All(b => AssetBundleManager.Instance.IsFinish("BattleGround", b)), 100);
    }

    static void StartBattle(string scene, int seed)
    {
        Harness.NewRun();
        Data.InitData();
        LoadBundles();
        UnityEngine.Random.InitState(seed);
        Harness.Load(scene);
    }

    /// <summary>An animation event of the hero's animator: Unity calls the named method on the animator's object.</summary>
    static void AnimationEvent(Component hero, string method)
    {
        foreach (MonoBehaviour mb in hero.GetComponents<MonoBehaviour>())
            for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) { m.Invoke(mb, null); break; }
            }
    }

    static UnityEngine.EventSystems.PointerEventData Pointer(Vector3 world)
    {
        return new UnityEngine.EventSystems.PointerEventData(null) { position = Camera.main.WorldToScreenPoint(world) };
    }

    static void Log(string s) { System.IO.File.AppendAllText("/tmp/L/out.txt", s + "\n"); }

    /// <summary>One shot as a player makes it: press on the aim panel, drag toward the target's body, let go; the hero's animation events then fire the bullet and end the shot.</summary>
    static void Shoot(MoveBehaviour shooter, ShootBehaviour target) { Shoot(shooter, target.bodySpine.position); }
    static void Shoot(MoveBehaviour shooter, Vector3 aim)
    {
        ShootBehaviour sb = shooter.shootBehaviour;
        var press = Pointer(sb.transform.position);
        shooter.playerOperationPanel.OnPointerDown(press);
        Engine.Step();
        press.position = Camera.main.WorldToScreenPoint(aim);
        Engine.Step();
        shooter.playerOperationPanel.OnPointerExit(press);
        Engine.Step();
        AnimationEvent(sb, "ShootBullet");
        Engine.RunUntil(() => Singleton<BulletManager>.Instance.GetSceneBullets().Length == 0, 100);
        AnimationEvent(sb, "FireEnd");
        if (sb.isReload) foreach (string e in new[] { "ReloadStart", "ReloadFinish", "ReloadEnd" }) AnimationEvent(sb, e);
        else AnimationEvent(sb, "InIdle");
        Engine.Step();
    }

    [Fact]
    public void LocalTwoPlayerGame()
    {
        StartBattle("daytime_nobody", 20);
        GameController gc = GameController.Instance;
        MoveBehaviour left = gc.leftPlayer, right = gc.rightPlayer;
        ShootBehaviour shooter = left.shootBehaviour, target = right.shootBehaviour;
        Log("heroes " + shooter.hero.GetHero().HeroType + " " + target.hero.GetHero().HeroType);
        Engine.RunFor(2.1f);
        float y = left.transform.position.y;
        var move = UiController.Instance.leftMoveButton;
        move.OnPointerDown(Pointer(Vector3.zero));
        Engine.RunFor(1);
        move.OnPointerExit(Pointer(Vector3.zero));
        Engine.RunFor(1);
        Log("moved " + y + " -> " + left.transform.position.y + " energy " + left.currentMoveEnergy);
        for (int shot = 0; shot < 12 && !target.isDie; shot++)
        {
            Shoot(left, target);
            Log("shot " + shot + " hp " + target.currnetHp + " bullets " + shooter.currentBulletNum + " reload " + shooter.isReload + " state " + left.playerState + " energy " + left.currentMoveEnergy);
        }
        Log("dead " + target.isDie);
        Engine.RunUntil(() => GameController.Instance != gc, 300);
        Log("new game " + (GameController.Instance != gc) + " " + Time.time);
        foreach (var e in Engine.Exceptions) Log(e.ToString());
        Assert.Empty(Engine.Exceptions);
    }

    static Proto.Shero Hero(int bullets) => new Proto.Shero { HP_ = 100, Bullet = bullets, Params = new Proto.PropertyParams(), Shield = new Proto.Shield(), Robust = new Proto.Robust() };
    static Proto.BattleInfo Side(int bullets) => new Proto.BattleInfo
    {
        herolist = { Hero(bullets), Hero(bullets), Hero(bullets) },
        tower = new Proto.Tower { Movement = new Proto.TowerMove() },
        energy = new Proto.Energy(), wrath = new Proto.Wrath(), state = new Proto.State(),
    };

    [Fact]
    public void Probe()
    {
        try { var ms = new System.IO.MemoryStream(); ProtoBuf.Meta.RuntimeTypeModel.Default.Serialize(ms, new Define.RewardList { list = new System.Collections.Generic.List<NewBean.Prop> { new NewBean.Prop { ID = "0", Num = 5, Kind = Define.PropKind.GOLDCOIN } } }); Log("ok " + ms.Length); }
        catch (Exception e) { Log(e.ToString()); }
    }

    [Fact]
    public void Scratch()
    {
        Harness.NewRun();
        Data.InitData();
        LoadBundles();
        var info = HeroListInfo.Instance;
        info.pveModelInfo = new PveModelInfo { pveMode = PveMode.Mission, chapter = 1, mission = 2, harder = 0 };
        var lineup = new System.Collections.Generic.Dictionary<int, Define.HeroInfo>();
        foreach (HeroType h in new[] { HeroType.Revolver, HeroType.Sniper, HeroType.Police })
        {
            lineup.Add(lineup.Count, new Define.HeroInfo { hero = h.ToString(), skin = "Default", weaponSkin = "Default", tower = "2" });
            info.graduate.weaponInfo[h] = new Define.Weapon { Hero = h, Name = (int)Data.RawRole[h].SkinSet.First(), Featrues = new byte[] { 50, 50 } };
        }
        info.InitHeroInfo(lineup, lineup);
        info.graduate.wallIncrease = 100;
        Static.Achieve.Statistic = new Statistics(new System.Collections.Generic.List<AllInfoProto.Statistics.IndexEntry>());
        foreach (var region in new[] { "华北1", "华南1", "华东1" }) PlayerPrefs.SetString("GameInit." + region, "127.0.0.1");
        new GameObject("GameInit").AddComponent<GameInit>();
        Engine.Step();
        var upload = new GameServer.UploadService().Start();
        Harness.Load("Pve");
        Engine.RunFor(2.1f);
        var em = EnemyManager.Instance;
        foreach (var e in Engine.Exceptions.Take(6)) Log(e.ToString());
        Log("players " + SinglePlayerMove.players.Length + " " + string.Join(",", SinglePlayerMove.players.Select(p => p.shootBehaviour.hero.GetHero().HeroType + ":" + p.transform.position)));
        MoveBehaviour me = GameController.Instance.leftPlayer;
        Engine.RunUntil(() => em.Boss != null, 3000);
        Boss boss = em.Boss;
        var states = new System.Collections.Generic.List<string>();
        var field = typeof(Boss).GetField("enemyStateManager", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        for (int i = 0; i < 300; i++) { Engine.Step(); string st = ((EnemyStateManager)field.GetValue(boss)).currentState.currentBehavior.ToString(); if (states.Count == 0 || states.Last() != st) states.Add(st + "@" + Time.time.ToString("0.0")); if (st == "Fire" || st == "Skill") break; }
        Log("boss t " + Time.time + " states " + string.Join(",", states) + " hp " + boss.currnetHp + " at " + boss.transform.position + " display " + boss.isDisplay);
        AnimationEvent(boss, "Fire");
        Log("enemy bullets fired");
        AnimationEvent(boss, "InIdle");
        for (int i = 0; i < 30 && boss.currnetHp > 0; i++)
        {
            Shoot(me, boss.transform.Find("Body").position);
            if (i % 5 == 0) Log("boss hp " + boss.currnetHp + " state " + ((EnemyStateManager)field.GetValue(boss)).currentState.currentBehavior);
        }
        Log("boss hp " + boss.currnetHp + " state " + ((EnemyStateManager)field.GetValue(boss)).currentState.currentBehavior);
        AnimationEvent(boss, "Destroy");
        Engine.RunUntil(() => em.resultPanel.activeSelf, 3000);
        Log("end t " + Time.time + " round " + em.roundNum + " wall " + EnergyWall.Instance.currnetHp + " boss " + (em.Boss != null));
        foreach (var e in Engine.Exceptions.Take(10)) Log(e.ToString());
        upload.Stop();
        Assert.Empty(Engine.Exceptions);
    }
}

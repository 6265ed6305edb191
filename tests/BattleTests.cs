using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The GameController battles: the local two-player game, the networking scene, the novice guide and PvE.</summary>
public class BattleTests
{
    class Loader : MonoBehaviour { }

    /// <summary>What the start and the lobby have done before a battle: tables, language texts and the battle bundles loaded.</summary>
    static void Prepare()
    {
        Harness.NewRun();
        Data.InitData();
        var loader = new GameObject("Loader").AddComponent<Loader>();
        UnityEngine.Object.DontDestroyOnLoad(loader);
        if (!AssetBundleManager.Instance.isLoadConfig)
        {
            AssetBundleManager.Instance.LoadConfig(loader);
            AssetBundleManifestManager.Instance.LoadManifest(loader);
        }
        if (!Multilingual.isFinish) Multilingual.LoadFromAssetBundle(loader);
        var bundles = new[] { "Common", "Buff", "Enemy" }.Concat(Enum.GetNames(typeof(HeroType))).Select(b => ("BattleGround", b)).Concat(new[] { ("UI", "PVP"), ("UI", "Main") }).ToList();
        foreach (var (type, name) in bundles) AssetBundleManager.Instance.LoadAssetBundle(type, name, null, null, loader);
        Assert.True(Engine.RunUntil(() => Multilingual.isFinish && bundles.All(b => AssetBundleManager.Instance.IsFinish(b.Item1, b.Item2)), 100));
    }

    /// <summary>Loads the scene with the random heroes and heights a seed gives, past the 2 s before the towers may fire.</summary>
    static GameController Battle(string scene, int seed)
    {
        UnityEngine.Random.InitState(seed);
        Harness.Load(scene);
        Engine.RunFor(2.1f);
        return GameController.Instance;
    }

    /// <summary>An event of the hero's animation clip: Unity calls the method of that name on the animator's object.</summary>
    static void AnimationEvent(Component animated, string method)
    {
        foreach (MonoBehaviour mb in animated.GetComponents<MonoBehaviour>())
            for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) { m.Invoke(mb, null); break; }
            }
    }

    static PointerEventData Pointer(Vector3 world) => new PointerEventData(null) { position = Camera.main.WorldToScreenPoint(world) };

    /// <summary>
    /// One shot as a player makes it: press on the aim panel level with the hero, drag to the target, let go; then the
    /// clip's events: the bullet leaves, the shot ends, and the hero reloads or goes back to idle.
    /// </summary>
    static void Shoot(MoveBehaviour shooter, Vector3 target)
    {
        ShootBehaviour hero = shooter.shootBehaviour;
        PointerEventData press = Pointer(hero.transform.position);
        shooter.playerOperationPanel.OnPointerDown(press);
        Engine.Step();
        press.position = Camera.main.WorldToScreenPoint(target);
        Engine.Step();
        shooter.playerOperationPanel.OnPointerExit(press);
        Engine.Step();
        AnimationEvent(hero, "ShootBullet");
        Engine.RunUntil(() => Singleton<BulletManager>.Instance.GetSceneBullets().Length == 0, 100);
        AnimationEvent(hero, "FireEnd");
        foreach (string e in hero.isReload ? new[] { "ReloadStart", "ReloadFinish", "ReloadEnd" } : new[] { "InIdle" }) AnimationEvent(hero, e);
        Engine.Step();
    }

    static void Hold(RepeatButton button, float seconds)
    {
        button.OnPointerDown(Pointer(Vector3.zero));
        Engine.RunFor(seconds);
        button.OnPointerExit(Pointer(Vector3.zero));
    }

    static HeroType HeroOf(MoveBehaviour player) => player.shootBehaviour.hero.GetHero().HeroType;

    /// <summary>The lobby's line-up: heroes in slots 0.. with their weapons, as HeroListInfo holds them.</summary>
    static void Lineup(params HeroType[] heroes)
    {
        var slots = new Dictionary<int, Define.HeroInfo>();
        foreach (HeroType h in heroes)
        {
            slots.Add(slots.Count, new Define.HeroInfo { hero = h.ToString(), skin = "Default", weaponSkin = "Default", tower = "4" });
            HeroListInfo.Instance.graduate.weaponInfo[h] = new Define.Weapon { Hero = h, Name = Data.RawRole[h].SkinSet.First(), Featrues = new byte[] { 50, 50 } };
        }
        HeroListInfo.Instance.InitHeroInfo(slots, slots);
    }

    [Fact]
    public void LocalTwoPlayerGameMovesAimsShootsReloadsAndEndsWhenAHeroDies()
    {
        Prepare();
        Static.Battle.templeft = null;
        GameController game = Battle("daytime_nobody", 20);
        MoveBehaviour left = game.leftPlayer, right = game.rightPlayer;
        Assert.Equal((HeroType.Revolver, HeroType.Blackman), (HeroOf(left), HeroOf(right)));
        ShootBehaviour target = right.shootBehaviour;
        float y = left.transform.position.y;

        Hold(UiController.Instance.leftMoveButton, 1);
        Engine.RunFor(1);
        Assert.NotEqual(y, left.transform.position.y);
        int energy = left.currentMoveEnergy;
        Assert.True(energy < 10);

        var hp = new List<float>();
        for (int shot = 0; shot < 10 && !target.isDie; shot++)
        {
            Shoot(left, target.bodySpine.position);
            hp.Add(target.currnetHp);
        }
        Assert.Equal(new float[] { 90, 70, 50, 30, 10, 0 }, hp);
        Assert.Equal(6, left.shootBehaviour.currentBulletNum);
        Assert.True(left.currentMoveEnergy > energy);
        Assert.True(Engine.RunUntil(() => GameController.Instance != game, 300));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ATowerOutOfEnergyGlidesToAStopAndMayNeitherMoveNorCastUntilEnergyComesBack()
    {
        Prepare();
        MoveBehaviour left = Battle("daytime_nobody", 20).leftPlayer;
        RepeatButton move = UiController.Instance.leftMoveButton;
        move.OnPointerDown(Pointer(Vector3.zero));
        Assert.True(Engine.RunUntil(() => left.currentMoveEnergy == 0, 500));
        Engine.RunFor(1);
        float y = left.transform.position.y;
        Engine.RunFor(0.5f);
        Assert.Equal((y, PlayerState.Idle, 0), (left.transform.position.y, left.playerState, left.operation.move));
        Assert.False(UiController.Instance.LeftSkillBtn.interactable);
        Assert.True(Engine.RunUntil(() => left.currentMoveEnergy > 0, 200));
        Engine.RunFor(0.2f);
        Assert.Equal(PlayerState.Move, left.playerState);
        move.OnPointerExit(Pointer(Vector3.zero));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void EveryHeroesSkillSpendsItsEnergyAndStartsTheCooldown()
    {
        Prepare();
        var tried = new HashSet<HeroType>();
        for (int seed = 0; seed < 40 && tried.Count < 10; seed++)
        {
            GameController game = Battle("daytime_nobody", seed);
            MoveBehaviour left = game.leftPlayer;
            if (!tried.Add(HeroOf(left))) continue;
            UiController.Instance.LeftSkillBtn.GetComponent<Button>().onClick.Invoke();
            Assert.Equal(10 - left.shootBehaviour.heroSkill.consume, left.currentMoveEnergy);
            Shoot(left, game.rightPlayer.shootBehaviour.bodySpine.position);
            Engine.RunFor(2);
            Assert.True(left.skillButton.cDActive, HeroOf(left) + "'s cooldown");
        }
        Assert.Equal(10, tried.Count);
        Assert.Empty(Engine.Exceptions);
    }

    static Proto.Shero Shero(int bullets) => new Proto.Shero { HP_ = 100, Bullet = bullets, Params = new Proto.PropertyParams(), Shield = new Proto.Shield(), Robust = new Proto.Robust() };
    static Proto.BattleInfo Side(int bullets) => new Proto.BattleInfo
    {
        herolist = { Shero(bullets), Shero(bullets), Shero(bullets) },
        tower = new Proto.Tower { Movement = new Proto.TowerMove() }, energy = new Proto.Energy(), wrath = new Proto.Wrath(), state = new Proto.State(),
    };

    [Fact]
    public void NetworkingSceneTakesItsHeroesFromTheBattleServerOrElseFromTheLineup()
    {
        Prepare();
        var start = new Proto.GameStartInfo { RoomID = Static.Battle.RoomID };
        start.Playerlist.Add(new Proto.ServerMatchInfo { TowerSkin = 2, Heros = { new Proto.Hero((int)HeroType.Sniper, 2), new Proto.Hero((int)HeroType.Ninjia, 3002), new Proto.Hero((int)HeroType.Police, 6001) } });
        start.Playerlist.Add(new Proto.ServerMatchInfo { TowerSkin = 3, Heros = { new Proto.Hero((int)HeroType.Revolver, 1001), new Proto.Hero((int)HeroType.Clown, 8001), new Proto.Hero((int)HeroType.Qigong, 9001) } });
        start.roundlist.Add(new Proto.Round { Left = Side(3), Right = Side(6) });
        Static.Match.GameState = MatchState.Confirming;
        Processer.GameInfo(ProtobufHelper.Instance.Serialize(start), null);
        GameController game = Battle("networking", 1);
        Assert.True(GameController.connected);
        Assert.Equal(new[] { "Sniper:White", "Ninjia:Saoqi", "Police:Default" }, game.leftPlayer.heroList.Select(h => h.hero.GetHero().HeroType + ":" + h.heroSkin.id));
        Assert.Equal(new[] { HeroType.Revolver, HeroType.Clown, HeroType.Qigong }, game.rightPlayer.heroList.Select(h => h.hero.GetHero().HeroType));
        Assert.Equal(3, game.leftPlayer.shootBehaviour.bulletCapacity);

        Static.Battle.templeft = null;
        Lineup(HeroType.Bowman, HeroType.Blackman, HeroType.Firemagic);
        game = Battle("networking", 1);
        Assert.False(GameController.connected);
        MoveBehaviour left = game.leftPlayer;
        Assert.Equal(new[] { HeroType.Bowman, HeroType.Blackman, HeroType.Firemagic }, left.heroList.Select(h => h.hero.GetHero().HeroType));
        Assert.Equal(3, game.rightPlayer.heroList.Count);
        UiController.Instance.leftSwitchBtn.buttons[1].GetComponent<Button>().onClick.Invoke();
        Engine.RunFor(1);
        Assert.Equal(new[] { false, true, false }, left.heroList.Select(h => h.gameObject.activeSelf));
        Assert.Equal(HeroType.Blackman, HeroOf(left));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void NoviceGuideTeachesFiringThenTheAiFightsBackUntilItDies()
    {
        Prepare();
        GameController game = Battle("NoviceGuide", 1);
        MoveBehaviour player = game.leftPlayer;
        var ai = (NoviceGuideAlMove)game.rightPlayer;
        ShootBehaviour target = ai.shootBehaviour;
        NoviceGuideController guide = NoviceGuideController.Instance;

        Shoot(player, target.bodySpine.position);
        Assert.Equal((97f, NoviceGuideController.NoviceStep.Fire2, false), (target.currnetHp, guide.CurrentStep, ai.isEnable));
        Shoot(player, target.headSpine.position);
        Assert.Equal((94f, NoviceGuideController.NoviceStep.Fight, true), (target.currnetHp, guide.CurrentStep, ai.isEnable));

        float hp = player.shootBehaviour.currnetHp;
        UiController.Instance.leftMoveButton.OnPointerDown(Pointer(Vector3.zero));
        Engine.Step(3);
        Assert.Equal(AI.AIState.Fire, ai.aiStateManager.currentAiState);
        AnimationEvent(target, "ShootBullet");
        Engine.RunUntil(() => Singleton<BulletManager>.Instance.GetSceneBullets().Length == 0, 100);
        AnimationEvent(target, "FireEnd");
        AnimationEvent(target, "InIdle");
        UiController.Instance.leftMoveButton.OnPointerExit(Pointer(Vector3.zero));
        Assert.Equal(AI.AIState.Idle, ai.aiStateManager.currentAiState);
        Assert.True(player.shootBehaviour.currnetHp < hp);

        Engine.RunFor(2);
        for (int i = 0; i < 10 && !target.isDie; i++) Shoot(player, target.bodySpine.position);
        Assert.True(target.isDie);
        Assert.Equal((NoviceGuideController.NoviceStep.Buff, false), (guide.CurrentStep, ai.isEnable));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>PvE as the lobby starts it, after the start: line-up and weapons, the mission, the wall bonus; the upload server on port 80.</summary>
    static GameServer.UploadService PrepareSingle(int chapter, int mission)
    {
        // The start first: "Login" holds GameInit, whose region hosts UploadData.Server is built from.
        using (var server = new GameServer.Server().Start())
        {
            Harness.StartLogin(server);
            Assert.True(Harness.Until(() => Harness.Screen() != null));
        }
        Prepare();
        Lineup(HeroType.Revolver, HeroType.Sniper, HeroType.Police);
        HeroListInfo.Instance.pveModelInfo = new PveModelInfo { pveMode = PveMode.Mission, chapter = chapter, mission = mission };
        HeroListInfo.Instance.graduate.wallIncrease = 100;
        Static.Achieve.Statistic = new Statistics(new List<AllInfoProto.Statistics.IndexEntry>());
        return new GameServer.UploadService().Start(80);
    }

    [Fact]
    public void PveWavesComeFromTheEnemyTablesAndTheEndUploadsTheSettlementForTheRewards()
    {
        using var upload = new Stopper(PrepareSingle(1, 1));
        GameController game = Battle("Pve", 3);
        EnemyManager manager = EnemyManager.Instance;
        Assert.Equal(new[] { HeroType.Revolver, HeroType.Sniper, HeroType.Police }, SinglePlayerMove.players.Select(HeroOf));
        Assert.Equal(0, manager.roundNum);

        Assert.True(Engine.RunUntil(() => manager.enemyGroup.Any(e => e.isDisplay), 500));
        Enemy enemy = manager.enemyGroup.First(e => e.isDisplay);
        Shoot(game.leftPlayer, enemy.transform.position);
        Assert.True(enemy.currnetHp <= 0);
        Assert.Equal(10, manager.forceGiven);

        UiController.Instance.transform.Find("LeftButtonGroup/Skill").GetComponent<Button>().onClick.Invoke();
        Engine.Step();
        manager.AddForceGiven(30);
        manager.OnUpgradeHpClick();
        Assert.Equal(5, manager.forceGiven);
        UiController.Instance.transform.Find("LeftButtonGroup/Skill2").GetComponent<Button>().onClick.Invoke();
        Assert.False(manager.isUpdate);

        Assert.True(Engine.RunUntil(() => manager.pveRewardPanel.gameObject.activeSelf, 3000));
        Assert.Equal(2, manager.roundNum);
        GameServer.LevelControl settled = upload.Service.Levels.Single();
        Assert.Equal(1, settled.State);
        var settlement = JsonUtility.FromJson<PveSettlement>(settled.Value);
        Assert.Equal((1, 1, 2, (int)EnergyWall.Instance.currnetHp), (settlement.chapter, settlement.mission, settlement.roundNum, settlement.currentEnergy));
        Assert.True(settlement.StrikeRecord[0] >= 1);
        Assert.Equal("奖励金币：" + (10 * settlement.StrikeRecord[0] + settlement.currentHp / 10), manager.resultText[3].text);
        Assert.Equal("获得声望：3", manager.resultText[4].text);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void PveBossComesWithTheLastWaveGoesThroughItsStatesAndEndsTheMissionWhenKilled()
    {
        using var upload = new Stopper(PrepareSingle(1, 2));
        GameController game = Battle("Pve", 3);
        EnemyManager manager = EnemyManager.Instance;
        Assert.True(Engine.RunUntil(() => manager.Boss != null, 3000));
        Boss boss = manager.Boss;
        Engine.Step();
        var states = (EnemyStateManager)typeof(Boss).GetField("enemyStateManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(boss);
        Assert.Equal(EnemyStateManager.EnemyBehavior.Approach, states.currentState.currentBehavior);
        Assert.True(Engine.RunUntil(() => states.currentState.currentBehavior == EnemyStateManager.EnemyBehavior.Idle, 500));
        Assert.True(Engine.RunUntil(() => states.currentState.currentBehavior != EnemyStateManager.EnemyBehavior.Idle, 500));
        AnimationEvent(boss, "InIdle");
        Assert.Equal(EnemyStateManager.EnemyBehavior.Idle, states.currentState.currentBehavior);

        for (int i = 0; i < 30 && boss.currnetHp > 0; i++) Shoot(game.leftPlayer, boss.transform.Find("Body").position);
        Assert.Equal(EnemyStateManager.EnemyBehavior.Die, states.currentState.currentBehavior);
        AnimationEvent(boss, "Destroy");
        Assert.True(Engine.RunUntil(() => manager.resultPanel.activeSelf, 1000));
        Assert.Equal("击杀首领：1", manager.resultText[2].text);
        Assert.Empty(Engine.Exceptions);
    }

    sealed class Stopper : IDisposable
    {
        public readonly GameServer.UploadService Service;
        public Stopper(GameServer.UploadService service) { Service = service; }
        public void Dispose() => Service.Stop();
    }
}

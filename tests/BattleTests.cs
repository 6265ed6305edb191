using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The GameController battles, entered from the menu through the loader: the local two-player game, practice with the line-up, the novice guide and PvE.</summary>
public class BattleTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server().Start();

    public void Dispose()
    {
        if (Static.Server.NetStateManager != null) Static.Server.NetStateManager.Quit = true;
        server.Dispose();
    }

    /// <summary>
    /// Logs an account in from the start, enters the menu, presses its battle button and waits for the scene, with the
    /// random heroes and heights the seed gives, past the 2 s before the towers may fire.
    /// </summary>
    GameController Enter(string button, string scene, int seed = 1)
    {
        server.State.AddAccount("battle01", "password01", tutorial: false).Save.Name = "Ace";
        Harness.StartLogin(server, ("datacollect", "agreed"), ("AllAccount", "{\"data\":{\"battle01\":\"password01\"}}"),
            ("LastLogin", "battle01#password01#" + server.DataServerName));
        Assert.True(Harness.Until(() => Harness.Screen() != null && Harness.Screen().Main != null && Static.Player.Name == "Ace"));
        Harness.Screen().Main.transform.Find("Btn_Enter").GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => UIRoot.Instance));
        UnityEngine.Random.InitState(seed);
        BoothManager.Instance.GetPanel("MainPanel").transform.Find("Buttons/" + button).GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => SceneManager.GetActiveScene().name == scene && GameController.Instance && GameController.Instance.leftPlayer));
        Engine.RunFor(2.1f);
        return GameController.Instance;
    }

    /// <summary>The game's restart (UiController's restart button) with the heroes and heights another seed gives.</summary>
    static GameController Restart(int seed)
    {
        UnityEngine.Random.InitState(seed);
        UiController.Instance.transform.Find("ReStartBtn").GetComponent<Button>().onClick.Invoke();
        Engine.Step();
        Engine.RunFor(2.1f);
        return GameController.Instance;
    }

    static PointerEventData Pointer(Vector3 world) => new PointerEventData(null) { position = Camera.main.WorldToScreenPoint(world) };

    /// <summary>
    /// One shot as a player makes it: press on the aim panel level with the hero, drag to the target, let go; the hero's clips
    /// then let the bullet go and end the shot, its bullets are gone and the hero is back in idle, after a reload when its magazine ran empty.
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
        Assert.True(Engine.RunUntil(() => hero.isDie || shooter.playerState == PlayerState.Idle && hero.isFireEnd && Singleton<BulletManager>.Instance.GetSceneBullets().All(b => b.shootBehaviour != hero), 2000));
    }

    static void Hold(RepeatButton button, float seconds)
    {
        button.OnPointerDown(Pointer(Vector3.zero));
        Engine.RunFor(seconds);
        button.OnPointerExit(Pointer(Vector3.zero));
    }

    static HeroType HeroOf(MoveBehaviour player) => player.shootBehaviour.hero.GetHero().HeroType;

    /// <summary>
    /// Both towers move and fire, and a hit hero comes back to idle; the Bazooka (one shot a magazine) reloads between its hits
    /// (40, no bonus outside PvE), which bring the Firemagic's 100 down, and its death ends the game.
    /// </summary>
    [Fact]
    public void LocalTwoPlayerGameFromTheMenuMovesAndFiresBothTowersAndEndsWhenAHeroDies()
    {
        GameController game = Enter("Btn_Local", "daytime_nobody");
        MoveBehaviour left = game.leftPlayer, right = game.rightPlayer;
        Assert.Equal((HeroType.Bazooka, HeroType.Firemagic), (HeroOf(left), HeroOf(right)));
        float y = left.transform.position.y, ry = right.transform.position.y;
        Hold(UiController.Instance.leftMoveButton, 1);
        Hold(UiController.Instance.rightMoveButton, 1);
        Engine.RunFor(1);
        Assert.NotEqual((y, ry), (left.transform.position.y, right.transform.position.y));

        Shoot(right, left.shootBehaviour.bodySpine.position);
        Assert.True(left.shootBehaviour.currnetHp < left.shootBehaviour.hp);
        Assert.True(Engine.RunUntil(() => !left.shootBehaviour.isHit, 50));
        Assert.Equal(1, left.shootBehaviour.bulletCapacity);
        var hp = new List<float>();
        for (int shot = 0; shot < 10 && !right.shootBehaviour.isDie; shot++)
        {
            Shoot(left, right.shootBehaviour.bodySpine.position);
            hp.Add(right.shootBehaviour.currnetHp);
        }
        Assert.Equal(new float[] { 60, 20, 0 }, hp.Distinct());
        Assert.True(Engine.RunUntil(() => GameController.Instance != game, 300));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>A tower held moving runs out of energy and stops until it comes back; the back button leaves for "New Scene".</summary>
    [Fact]
    public void ATowerOutOfEnergyGlidesToAStopAndMayNeitherMoveNorCastUntilEnergyComesBack()
    {
        MoveBehaviour left = Enter("Btn_Local", "daytime_nobody").leftPlayer;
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
        UiController.Instance.transform.Find("BackBtn").GetComponent<Button>().onClick.Invoke();
        Engine.Step();
        Assert.Equal("New Scene", SceneManager.GetActiveScene().name);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void EveryHeroesSkillSpendsItsEnergyAndStartsTheCooldown()
    {
        Enter("Btn_Local", "daytime_nobody");
        var tried = new HashSet<HeroType>();
        for (int seed = 0; seed < 40 && tried.Count < 10; seed++)
        {
            GameController game = Restart(seed);
            MoveBehaviour left = game.leftPlayer;
            if (!tried.Add(HeroOf(left))) continue;
            UiController.Instance.LeftSkillBtn.GetComponent<Button>().onClick.Invoke();
            Assert.Equal(10 - left.shootBehaviour.heroSkill.consume, left.currentMoveEnergy);
            Shoot(left, game.rightPlayer.shootBehaviour.bodySpine.position);
            Engine.RunFor(2);
            Assert.True(left.skillButton.cDActive, HeroOf(left) + "'s cooldown");
            ShootBehaviour opponent = game.rightPlayer.shootBehaviour;
            // Qigong's skill takes the shot: its phantom punches the opponent and its clip's end ends the skill.
            if (HeroOf(left) == HeroType.Qigong) Assert.Equal((true, 0), (opponent.currnetHp < opponent.hp, left.shootBehaviour.heroSkill.isTrigger));
            if (tried.Count > 1) continue;
            // The cooldown's end gives the button back, with the energy already full.
            Assert.True(Engine.RunUntil(() => left.currentMoveEnergy == 10, 1000), HeroOf(left) + "'s energy");
            Assert.True(Engine.RunUntil(() => !left.skillButton.cDActive, 2000));
            Engine.Step();
            Assert.True(left.skillButton.interactable);
        }
        Assert.Equal(10, tried.Count);
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>Two hits of the Ninjia (15 each, then a bleed of 10 a second for 3 s) on a hero of 90: the second bleed kills, and that ends the game.</summary>
    [Fact]
    public void AKillByBleedEndsTheGame()
    {
        Enter("Btn_Local", "daytime_nobody");
        GameController game = Restart(49);
        ShootBehaviour target = game.rightPlayer.shootBehaviour;
        Assert.Equal((HeroType.Ninjia, HeroType.Sniper, 90f), (HeroOf(game.leftPlayer), HeroOf(game.rightPlayer), target.currnetHp));
        Shoot(game.leftPlayer, target.bodySpine.position);
        Engine.RunFor(3.5f);
        Assert.Equal(45, target.currnetHp);
        Shoot(game.leftPlayer, target.bodySpine.position);
        Assert.False(target.isDie);
        Assert.True(Engine.RunUntil(() => target.isDie, 300));
        Assert.True(Engine.RunUntil(() => GameController.Instance != game, 300));
        Assert.Empty(Engine.Exceptions);
    }

    static Proto.Shero Shero(int bullets) => new Proto.Shero { HP_ = 100, Bullet = bullets, Params = new Proto.PropertyParams(), Shield = new Proto.Shield(), Robust = new Proto.Robust() };
    static Proto.BattleInfo Side(int bullets) => new Proto.BattleInfo
    {
        herolist = { Shero(bullets), Shero(bullets), Shero(bullets) },
        tower = new Proto.Tower { Movement = new Proto.TowerMove() }, energy = new Proto.Energy(), wrath = new Proto.Wrath(), state = new Proto.State(),
    };

    [Fact]
    public void PracticeFromTheMenuPlaysTheLineupAndTheNetworkingSceneTakesTheBattleServersHeroesWhenGiven()
    {
        MoveBehaviour left = Enter("Btn_Practice", "networking").leftPlayer;
        Assert.False(GameController.connected);
        Assert.Equal(new[] { HeroType.Sniper, HeroType.Revolver, HeroType.Bazooka }, left.heroList.Select(h => h.hero.GetHero().HeroType));
        Assert.Equal(3, GameController.Instance.rightPlayer.heroList.Count);
        UiController.Instance.leftSwitchBtn.buttons[1].GetComponent<Button>().onClick.Invoke();
        Engine.RunFor(1);
        Assert.Equal(new[] { false, true, false }, left.heroList.Select(h => h.gameObject.activeSelf));
        Assert.Equal(HeroType.Revolver, HeroOf(left));
        ShootBehaviour target = GameController.Instance.rightPlayer.shootBehaviour;
        Shoot(left, target.bodySpine.position);
        Assert.True(target.currnetHp < target.hp);

        var start = new Proto.GameStartInfo { RoomID = Static.Battle.RoomID };
        start.Playerlist.Add(new Proto.ServerMatchInfo { TowerSkin = 2, Heros = { new Proto.Hero((int)HeroType.Sniper, 2), new Proto.Hero((int)HeroType.Ninjia, 3002), new Proto.Hero((int)HeroType.Police, 6001) } });
        start.Playerlist.Add(new Proto.ServerMatchInfo { TowerSkin = 3, Heros = { new Proto.Hero((int)HeroType.Revolver, 1001), new Proto.Hero((int)HeroType.Clown, 8001), new Proto.Hero((int)HeroType.Qigong, 9001) } });
        start.roundlist.Add(new Proto.Round { Left = Side(3), Right = Side(6) });
        Static.Match.GameState = MatchState.Confirming;
        Processer.GameInfo(ProtobufHelper.Instance.Serialize(start), null);
        GameController game = Restart(1);
        Assert.True(GameController.connected);
        Assert.Equal(new[] { "Sniper:White", "Ninjia:Saoqi", "Police:Default" }, game.leftPlayer.heroList.Select(h => h.hero.GetHero().HeroType + ":" + h.heroSkin.id));
        Assert.Equal(new[] { HeroType.Revolver, HeroType.Clown, HeroType.Qigong }, game.rightPlayer.heroList.Select(h => h.hero.GetHero().HeroType));
        Assert.Equal(3, game.leftPlayer.shootBehaviour.bulletCapacity);
        Assert.Empty(Engine.Exceptions);
    }
    [Fact]
    public void NoviceGuideFromTheMenuTeachesFiringThenTheAiFightsBackUntilItDies()
    {
        GameController game = Enter("Btn_NoviceGuide", "NoviceGuide");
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
        Assert.True(Engine.RunUntil(() => target.isShoot, 500));
        Assert.True(Engine.RunUntil(() => target.isFireEnd && Singleton<BulletManager>.Instance.GetSceneBullets().Length == 0, 300));
        UiController.Instance.leftMoveButton.OnPointerExit(Pointer(Vector3.zero));
        Assert.Equal(AI.AIState.Idle, ai.aiStateManager.currentAiState);
        Assert.True(player.shootBehaviour.currnetHp < hp);

        Engine.RunFor(2);
        for (int i = 0; i < 10 && !target.isDie; i++) Shoot(player, target.bodySpine.position);
        Assert.True(target.isDie);
        Assert.Equal((NoviceGuideController.NoviceStep.Buff, false), (guide.CurrentStep, ai.isEnable));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>
    /// PvE from the menu: the line-up with the save's weapons, the first chapter and mission, the energy wall; its waves
    /// come from the enemy tables and fire on their clips, and the other towers aim and fire at them; the end uploads the settlement (upload server on port 80) and shows the rewards.
    /// </summary>
    [Fact]
    public void PveFromTheMenuPlaysTheFirstMissionAndTheEndUploadsTheSettlementForTheRewards()
    {
        var upload = new GameServer.UploadService().Start(80);
        try
        {
            GameController game = Enter("Btn_Pve", "Pve", 3);
            EnemyManager manager = EnemyManager.Instance;
            Assert.Equal(new[] { HeroType.Sniper, HeroType.Revolver, HeroType.Bazooka }, SinglePlayerMove.players.Select(HeroOf));
            Assert.Equal(SinglePlayerMove.players.Select(p => Static.Player.Own[HeroOf(p).ToString()]).Select(r => r.WeaponInfo[r.CurrentWeapon].Attack),
                SinglePlayerMove.players.Select(p => (int)p.shootBehaviour.extraAttributes.addDamage));
            Assert.Equal((0, 100f), (manager.roundNum, EnergyWall.Instance.hp));
            // B, the two-player scenes' key that knocks out the right player, does nothing here.
            Input.SetKey(KeyCode.B, true);
            Engine.Step();
            Input.SetKey(KeyCode.B, false);
            Assert.Empty(Engine.Exceptions);

            Assert.True(Engine.RunUntil(() => manager.enemyGroup.Any(e => e.isDisplay), 500));
            // The towers the player does not control aim by themselves at the nearest enemy when their idle clip plays, fire
            // and may kill it first: the player shoots at each enemy that comes until it hits, and the force counted for its
            // hit is what came in on that frame.
            ShootBehaviour other = SinglePlayerMove.players.First(p => !p.shootBehaviour.isEnable).shootBehaviour;
            int hits = 0, force = manager.forceGiven, forceOfHit = 0;
            bool otherFired = false, enemyBullet = false;
            Action watch = () =>
            {
                if (SinglePlayerMove.playerHitNum > hits) forceOfHit += manager.forceGiven - force;
                (hits, force) = (SinglePlayerMove.playerHitNum, manager.forceGiven);
                otherFired |= other.moveBehaviour.playerState == PlayerState.Fire;
                enemyBullet |= GameObject.Find("BattleGround_Enemy_CricleEnemyBullet(Clone)");
            };
            Engine.FrameEnd += watch;
            while (SinglePlayerMove.playerHitNum == 0 && Engine.RunUntil(() => manager.enemyGroup.Any(e => e.isDisplay && !e.isDie), 1000))
                Shoot(game.leftPlayer, manager.enemyGroup.First(e => e.isDisplay && !e.isDie).transform.position);
            Assert.True(Engine.RunUntil(() => manager.pveRewardPanel.gameObject.activeSelf, 3000));
            Engine.FrameEnd -= watch;
            // Its one hit kills a Triangle (10 force); the enemies fire on their clips' attack frames; the other towers kill
            // the rest.
            Assert.Equal((1, 10, true, true), (SinglePlayerMove.playerHitNum, forceOfHit, enemyBullet, otherFired));
            Assert.True(manager.forceGiven > forceOfHit);
            GameServer.LevelControl settled = upload.Levels.Single();
            var settlement = JsonUtility.FromJson<PveSettlement>(settled.Value);
            Assert.Equal((1, 1, 1, 2), (settled.State, settlement.chapter, settlement.mission, settlement.roundNum));
            Assert.Equal("奖励金币：" + (10 * settlement.StrikeRecord[0] + settlement.currentHp / 10), manager.resultText[3].text);
            Assert.Empty(Engine.Exceptions);
        }
        finally { upload.Stop(); }
    }
}

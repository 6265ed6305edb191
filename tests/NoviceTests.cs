using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Harness;

/// <summary>The tutorial ("Novice"): a new account enters it from the login, runs steps 1 to 17 or skips, and comes out in "Main".</summary>
public class NoviceTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server().Start();
    public void Dispose() => server.Dispose();

    // The tutorial's frames run faster than real time: the server's heart beat comes as often, in game time, as the link check wants.
    public NoviceTests() { server.Data.HeartBeatEvery = TimeSpan.FromMilliseconds(50); }

    static NoviceController Novice => NoviceController.Instance;
    static int Step => Novice.noviceStepManager.currentStepIndex;

    /// <summary>A new account, named, logs in by itself from LastLogin and enters the game: its locked Revolver sends it to "Novice".</summary>
    GameServer.Account Enter()
    {
        var account = server.State.AddAccount("player01", "password01");
        account.Save.Name = "Ace";
        StartLogin(server, ("datacollect", "agreed"), ("AllAccount", "{\"data\":{\"player01\":\"password01\"}}"), ("LastLogin", "player01#password01#" + server.DataServerName));
        Assert.True(Until(() => Static.Player.Name == "Ace" && Screen().Main.gameObject.activeSelf, 30));
        UnityEngine.Random.InitState(1);
        Screen().Main.transform.Find("Btn_Enter").GetComponent<Button>().onClick.Invoke();
        Assert.True(Until(() => SceneManager.GetActiveScene().name == "Novice" && Novice != null && Novice.leftPlayer != null));
        return account;
    }

    int frame;

    /// <summary>One frame; the heroes' animators raise their clips' events.</summary>
    void Frame()
    {
        Engine.Step();
        if (++frame % 1000 == 0) Thread.Sleep(100); // the link check wants a heart beat within 60 s of play: the server's next one comes meanwhile
    }

    bool Run(Func<bool> done, float seconds)
    {
        for (int i = 0; i < seconds / Engine.FrameStep && !done(); i++) { Frame(); Thread.Sleep(0); }
        return done();
    }

    void Wait(float seconds) => Run(() => false, seconds);

    // ---- The player's hands: the move button, the aim panel, the tips' buttons.

    const float Slide = 1.154f;
    static NoviceState State(NoviceShootBase hero) => hero.currentNoviceShootManager.currentNoviceState.state;
    static float Muzzle => Novice.leftPlayer.firePoint.position.y;
    static void Click(Component button) => button.GetComponent<Button>().onClick.Invoke();

    /// <summary>Holds the move button until the tower, sliding on after the release, will stop with the muzzle level with y.</summary>
    void MoveTo(Func<float> y)
    {
        if (Math.Abs(Muzzle - y()) < 0.1f) return;
        RepeatButton button = Novice.moveButton.button;
        button.OnPointerEnter(null);
        float last = Muzzle;
        for (int i = 0; i < 400; i++)
        {
            Frame();
            float now = Muzzle, dir = Math.Sign(now - last);
            last = now;
            if (dir != 0 && Math.Abs(now + dir * Slide - y()) < 0.035f) break;
        }
        button.OnPointerExit(null);
        Run(() => State(Novice.leftPlayer) != NoviceState.Move, 2);
    }

    /// <summary>Presses on the aim panel and slides off it: the hero aims, then fires level.</summary>
    void Shoot()
    {
        NoviceShoot hero = Novice.leftPlayer;
        Run(() => Tip() || State(hero) == NoviceState.Idle && hero.currentBullet > 0, 3);
        var press = new PointerEventData(null) { position = Camera.main.WorldToScreenPoint(hero.transform.position) };
        Novice.playerOperationPanel.OnPointerDown(press);
        Frame();
        Novice.playerOperationPanel.OnPointerExit(press);
        Run(() => State(hero) != NoviceState.Fire, 1);
    }

    /// <summary>Confirms the sniper's tip if it shows.</summary>
    bool Tip()
    {
        if (!Novice.sniperTips.isShow) return false;
        Click(Novice.sniperTips.transform.Find("SniperTips/Button"));
        Frame();
        return true;
    }

    static bool Unlocked() => new[] { "Revolver", "Bazooka", "Sniper" }.All(h => !Static.Player.Own[h].isLock);

    [Fact]
    public void ANewPlayerRunsTheTutorialToTheEndAndComesOutUnlockedInTheLobby()
    {
        GameServer.Account account = Enter();
        Play();

        Assert.True(Until(() => SceneManager.GetActiveScene().name == "Main"));
        Assert.True(Unlocked());
        // The coin run lasts until all ten coins, 3 s apart, have come.
        Assert.True(coinRunEnd - coinRunStart > 30);
        lock (server.State)
        {
            Assert.Equal(new[] { "Sniper", "Revolver", "Bazooka" }, account.Save.Own.Own.Where(o => !o.value.IsLock).Select(o => ((HeroType)o.key).ToString()));
            Assert.InRange(account.Save.GoldCoin, GameServer.DataService.NoviceGoldBox + 10, GameServer.DataService.NoviceGoldBox + GameServer.DataService.NoviceCoins.Sum());
            Assert.True(Static.Player.GoldCoin > account.Save.GoldCoin);
        }
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SkippingAfterTheWarningUnlocksTheHeroesAndLoadsTheLobby()
    {
        Enter();
        Novice.GetComponentInChildren<NoviceSkipButton>().button.buttonClick.Invoke();
        Frame();
        Transform tip = GameObject.Find("TipPanel").transform.Find("TipPanel");
        Assert.Equal("跳过新手教学？", tip.Find("TipPanel/Text").GetComponent<Text>().text);
        Assert.False(Unlocked());

        Click(tip.Find("TipPanel/btn-confirm"));
        Assert.True(Until(() => SceneManager.GetActiveScene().name == "Main"));
        Assert.True(Unlocked());
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>Plays the tutorial from where it is to its end, as a player does: tips confirmed, buttons pressed, targets shot.</summary>
    void Play()
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (SceneManager.GetActiveScene().name == "Novice" && clock.Elapsed.TotalSeconds < 200)
        {
            if (Tip()) continue;
            switch (Step)
            {
                case 4: if (Novice.playerOperationPanel.gameObject.activeSelf) Bottles(); break;
                case 5: Coins(); break;
                case 8: if (Novice.noviceNinjiaBlackBg.gameObject.activeSelf) Click(Novice.noviceNinjiaBlackBg.blackNinjia); break;
                case 10: Parry(); break;
                // The opponent's gun does not turn here (no aim animation): the head is put in its line before step 15's headshots.
                case 13: MoveTo(() => Novice.rightPlayer.firePoint.position.y - 0.8f); break;
                case 14: if (Novice.noviceRemberBlackBg.gameObject.activeSelf) Click(Novice.noviceRemberBlackBg.btn1); break;
                case 15: if (Novice.buffButton.gameObject.activeSelf) { Click(Novice.buffButton.button); Wait(3.1f); } break;
                case 17: Fight(); break;
            }
            Frame();
        }
    }

    float coinRunStart = -1, coinRunEnd;

    /// <summary>Step 5: the tower moves into the way of the nearest coin coming.</summary>
    void Coins()
    {
        if (coinRunStart < 0) coinRunStart = Time.time;
        coinRunEnd = Time.time;
        GameObject coin = new[] { "M", "L", "S" }.Select(n => GameObject.Find("UI_Novice_Gold_Eff_" + n + "(Clone)"))
            .Where(c => c != null && c.transform.position.x < 7).OrderByDescending(c => c.transform.position.x).FirstOrDefault();
        if (coin != null) MoveTo(() => coin.transform.position.y);
    }

    /// <summary>Step 10: the ninja faces the opponent and parries each shot with the skill, sending it back.</summary>
    void Parry()
    {
        NoviceSkillBlackBg prompt = Novice.noviceSkillBlackBg;
        if (prompt.gameObject.activeSelf) Click(prompt.btn);
        if (!prompt.isClick) return;
        if (Math.Abs(Muzzle - Novice.rightPlayer.firePoint.position.y) > 0.2f) MoveTo(() => Novice.rightPlayer.firePoint.position.y);
        if (State(Novice.rightPlayer) == NoviceState.Fire && State(Novice.leftPlayer) != NoviceState.Skill) Click(Novice.skillButton.button);
    }

    /// <summary>Step 17: shoots the opponent where it stands until it falls, takes the heal when offered, then shoots the gold box.</summary>
    void Fight()
    {
        if (Novice.isPause) { Click(Novice.buffButton.button); return; }
        Transform gold = Novice.rightTower.Find("GoldBox");
        if (gold.gameObject.activeSelf) { MoveTo(() => gold.position.y); Shoot(); Wait(0.6f); return; }
        if (Novice.rightPlayer == null || Novice.rightPlayer.currnetHp <= 0 || State(Novice.rightPlayer) == NoviceState.Move) return;
        MoveTo(() => Novice.rightPlayer.firePoint.position.y);
        Shoot();
    }

    /// <summary>Step 4: the bottles one by one as they come up on the right tower, then the box as it moves.</summary>
    void Bottles()
    {
        Transform bottles = Novice.rightTower.Find("Bottle");
        FieldInfo ready = typeof(Bottle).GetField("isTrigger", BindingFlags.Instance | BindingFlags.NonPublic);
        for (int shot = 0; shot < 40 && Step == 4; shot++)
        {
            Tip();
            Transform box = bottles.Find("Box");
            if (box.gameObject.activeSelf)
            {
                MoveTo(() => 1f);
                float last = box.position.y;
                Run(() => { float v = (box.position.y - last) / Engine.FrameStep; last = box.position.y; return Math.Abs(box.position.y + v * 0.45f - Muzzle) < 0.3f; }, 5);
            }
            else
            {
                Transform target = new[] { "Apple", "Red", "Blue", "Green" }.Select(n => bottles.Find(n)).FirstOrDefault(t => t.gameObject.activeSelf && (bool)ready.GetValue(t.GetComponent<Bottle>()));
                if (target == null) { Frame(); continue; }
                float y = float.NaN;
                Run(() => { bool still = target.position.y == y; y = target.position.y; return still; }, 3);
                MoveTo(() => target.position.y + target.GetComponent<BoxCollider>().center.y);
            }
            Shoot();
            Wait(0.6f);
        }
    }
}

/*
 * xUnit checks of the battle logic: collider overlap, bullet hit parts, buff-ball paths, aim
 * spread, tower trails, charged shots, state timers, buff stacking, property formulas, energy,
 * shields and wrath, weapon levels, achievements, fame, clock offsets, replay, language texts, the
 * log panel and network probing. Each test builds its objects directly, reads the shared data
 * tables through LoadData, or drives whole scenes through Harness and a local GameServer. Many
 * tests change process-wide static state, such as Static.Battle, XTime, DTime, Language,
 * Debug.LogInScreen or SingleNetState. The tests that change clocks, language, the log flag or
 * probe settings restore them in finally blocks, so later tests start from the usual values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Define;
using Define.Buff;
using Logic;
using PVPServer.share;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Vec2 = Logic.Vec2;

/// <summary>Shared battle logic, rules, data tables, replay, languages and the small tools.</summary>
public class LogicTests
{
    /// <summary>
    /// Includes non-public static members so reflection can reach SceneManager's scene list and the
    /// private Inited flags.
    /// </summary>
    const BindingFlags Static_ = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// xUnit builds a new instance for every test, so dataPath points at the project's Assets
    /// folder before any table or CSV is read.
    /// </summary>
    public LogicTests() { Application.dataPath = Assets(); }

    /// <summary>
    /// CallerFilePath supplies this source file's path at compile time; its folder's sibling
    /// Assets, for example &lt;repo&gt;/tests to &lt;repo&gt;/Assets, is returned as a full path.
    /// </summary>
    static string Assets([CallerFilePath] string source = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", "Assets"));

    /// <summary>
    /// Skips InitData when Data.Inited is already set, so tests in the same process reuse the
    /// loaded tables.
    /// </summary>
    static void LoadData() { if (!Data.Inited) Data.InitData(); }

    /// <summary>
    /// Accepts got within want ± tol; with the default 0.02, want 1.5 accepts 1.48 through 1.52.
    /// </summary>
    static void Near(float want, float got, float tol = 0.02f) => Assert.InRange(got, want - tol, want + tol);

    static void Near(float x, float y, Vec2 got) { Near(x, got.x); Near(y, got.y); }

    /// <summary>One side as the battle server sends it: a Revolver on a tower standing at 300.</summary>
    static Proto.BattleInfo Side() => new Proto.BattleInfo
    {
        herolist = { new Proto.Shero { HP_ = 100, type = 1, Params = new Proto.PropertyParams { AimLineLenth = 100, StorageParam = 100 },
            Shield = new Proto.Shield(), Robust = new Proto.Robust { Stability = 50, RecoverTime = 100 } } },
        tower = new Proto.Tower { Movement = new Proto.TowerMove { Position = 300 } },
        energy = new Proto.Energy(), wrath = new Proto.Wrath(), state = new Proto.State(),
    };

    [Fact]
    public void CollidersOfEveryShapeMeet()
    {
        // A 1×1 box at the origin; the * operator returns whether two colliders overlap. Plain
        // boxes meet only while centres differ by less than 1 on both axes, so 1.9 misses and
        // (0.9, 0.9) meets.
        var box = new RectangularCollider(1, 1, new Vec2(0, 0));
        Assert.False(box * new RectangularCollider(1, 1, new Vec2(1.9f, 0)));
        Assert.True(box * new RectangularCollider(1, 1, new Vec2(0.9f, 0.9f)));
        // The expected results match a square turned toward (1, 1): its half diagonal 0.707 plus
        // the box's 0.5 reaches 1.207, just past 1.2, while at (1.25, 0.5) its nearest corner
        // stays at x 0.543, beyond the box edge at 0.5.
        Assert.True(box * new RectangularCollider(1, 1, new Vec2(1.2f, 0), new Vec2(1, 1)));
        Assert.False(box * new RectangularCollider(1, 1, new Vec2(1.25f, 0.5f), new Vec2(1, 1)));
        // The circle is tested against the box corner, not its bounding square: (0.7, 0.7) lies
        // 0.283 from corner (0.5, 0.5), so radius 0.3 meets and 0.25 misses.
        Assert.True(new CircularCollider(0.3f, new Vec2(0.7f, 0.7f)) * box);
        Assert.False(new CircularCollider(0.25f, new Vec2(0.7f, 0.7f)) * box);
        // Two radius-0.5 circles whose centres are exactly 1 apart count as meeting, so touching
        // is inclusive.
        Assert.True(new CircularCollider(0.5f, new Vec2(0, 1)) * new CircularCollider(0.5f, new Vec2(0, 0)));

        // Concentric rings of radius 0.2 and 0.5; the out part is the index of the ring that was
        // met. A circle at 0.5 with radius 0.1 spans 0.4 to 0.6, so only ring 1 applies.
        var rings = new MultiCircularCollider(new[] { 0.2f, 0.5f }, new Vec2(0, 0));
        Assert.True(new CircularCollider(0.1f, new Vec2(0.5f, 0)).Collidewith(rings, out int part));
        Assert.Equal(1, part);
        // Spanning 0.15 to 0.35, this circle reaches both rings and part 0 is reported, whichever
        // collider calls Collidewith.
        Assert.True(rings.Collidewith(new CircularCollider(0.1f, new Vec2(0.25f, 0)), out part));
        Assert.Equal(0, part);
        // The box's nearest point to the centre is at x 0.4, between the radii 0.2 and 0.5, so
        // part 1.
        Assert.True(new RectangularCollider(1, 1, new Vec2(0.9f, 0)).Collidewith(rings, out part));
        Assert.Equal(1, part);
        // The nearest corner (0.6, 0.6) lies 0.85 from the centre, outside the outer ring.
        Assert.False(rings * new RectangularCollider(1, 1, new Vec2(1.1f, 1.1f)));
    }

    [Fact]
    public void BulletsHitTheSideAtItsTowerHeight()
    {
        LoadData();
        // A left side with one Revolver on a tower at position 300, the same placement Side()
        // sends.
        var bi = new BattleInfo { Left = true, herolist = new List<Shero> { new Shero { type = HeroType.Revolver } }, tower = new Tower(300) };
        bi.Round = new Round { StartTime = XTime.Now };
        bi.Colliders = new Colliders(bi);
        bi.UpdateColliders(1);
        // That tower position is expected to place the tower collider at (-9.5, 3); the hit points
        // below are built from this point.
        Near(-9.5f, 3, bi.Colliders.Tower.Deviation);

        // GetUninitializedObject skips the Bullet constructor; only Collider is set, and that is
        // all IsHit is given here.
        var bullet = (Logic.Bullet)RuntimeHelpers.GetUninitializedObject(typeof(Logic.Bullet));
        var size = Data.RawRole[HeroType.Revolver].Colliders;
        Vec2 side = new Vec2(-9.5f, 3), head = side + size.HeadCenter, body = side + size.BodyCenter;
        // A point 0.1 left of the head box's left edge and 0.15 above its top edge, where the hat
        // part is expected.
        Vec2 hat = head + new Vec2(-0.1f - size.HeadSize.x / 2, 0.15f + size.HeadSize.y / 2);
        // Places a small circle at the point and returns the part IsHit reports, or HitBody.Null
        // on a miss.
        HitBody At(Vec2 at, float r = 0.05f)
        {
            bullet.Collider = new CircularCollider(r, at);
            return bullet.IsHit(bi.Colliders, out HitBody on, out _) ? on : HitBody.Null;
        }
        Assert.Equal(new[] { HitBody.Head, HitBody.Body, HitBody.Hat, HitBody.Tower, HitBody.Null },
            new[] { At(head, size.HeadSize.y), At(body), At(hat), At(new Vec2(-9.5f, 0)), At(new Vec2(0, 4)) });
        // With ShieldOn, a shot at the head reports the shield instead.
        bi.Colliders.ShieldOn = true;
        Assert.Equal(HitBody.Shield, At(head));
        // NoCollider removes the role's own parts, but the tower below is still hit.
        bi.Colliders.NoCollider = true;
        Assert.Equal(HitBody.Null, At(head));
        Assert.Equal(HitBody.Tower, At(new Vec2(-9.5f, 0)));
    }

    [Fact]
    public void BuffBallsFollowEveryPath()
    {
        // Both sides come from Side(), and each side's Round is set back to the shared round.
        var round = new Round(new Proto.Round { Left = Side(), Right = Side() }) { StartTime = XTime.Now };
        round.Left.Round = round;
        round.Right.Round = round;
        // Installs this round as Static.Battle's current round before any GetPos call.
        Static.Battle.Roundlist = new List<Round> { round };
        Static.Battle.CurrentRoundIndex = 0;
        // Start lies t seconds in the past, so GetPos evaluates the path after t seconds, from (0,
        // 5) heading +x at speed 1.
        Vec2 Pos(BuffBallMoveType type, float t, Action<BuffBallMove> set)
        {
            var m = new BuffBallMove { Type = type, Pos = new Vec2(0, 5), Dir = new Vec2(1, 0), Start = XTime.Now.AddSeconds(-t), StartSpeed = 1 };
            set(m);
            return m.GetPos();
        }
        // Accelerating at 1 from speed 1: 1×1 + ½×1×1² = 1.5 after one second.
        Near(1.5f, 5, Pos(BuffBallMoveType.StraightLine, 1, m => { m.EndSpeed = 3; m.Acceleration = 1; }));
        // Speed reaches EndSpeed 3 at t = 2 after 4 units, then holds 3 for one more second: 4 + 3
        // = 7.
        Near(7, 5, Pos(BuffBallMoveType.StraightLine, 3, m => { m.EndSpeed = 3; m.Acceleration = 1; }));
        Near(1, 6, Pos(BuffBallMoveType.SinCurve, 1, m => { m.Amplitude = 4; m.WaveLength = 1; }));
        Near(0, 7, Pos(BuffBallMoveType.Back, 1, m => { m.Amplitude = 4; m.WaveLength = 2; }));
        // ClockWise mirrors the result across the start height, (0, 7) versus (0, 3), each 2 away.
        Near(0, 7, Pos(BuffBallMoveType.Circle, 1, m => { m.StartSpeed = 0.25f; m.Radius = 2; }));
        Near(0, 3, Pos(BuffBallMoveType.Circle, 1, m => { m.StartSpeed = 0.25f; m.Radius = 2; m.ClockWise = true; }));
        Near(1, 4, Pos(BuffBallMoveType.DoubleCircle, 1, m => { m.StartSpeed = 0.25f; m.Radius = 1; }));
        Near(-1, 4, Pos(BuffBallMoveType.DoubleCircle, 5, m => { m.StartSpeed = 0.25f; m.Radius = 1; }));
        // Stay and Push leave the ball at its start point even after 3 seconds.
        Near(0, 5, Pos(BuffBallMoveType.Stay, 3, m => { }));
        Near(0, 5, Pos(BuffBallMoveType.Push, 3, m => { }));
        // Slot balls ignore Pos and time; Left and the slot index alone pick the point.
        Near(-9, 1, Pos(BuffBallMoveType.Slot, 0, m => { m.Left = true; m.Slot = 1; }));
        Near(9, 3, Pos(BuffBallMoveType.Slot, 0, m => { m.Slot = 0; }));
        // A marble dropped from rest with radius 0.5; the expected values fit a fall at 20
        // units/s² onto a floor where its centre rests at 0.5. After 0.3 s it has fallen ½×20×0.09
        // = 0.9, giving 4.1.
        Action<BuffBallMove> marble = m => { m.Dir = new Vec2(0, 1); m.StartSpeed = 0; m.BallRadius = 0.5f; m.Damping = 0.5f; m.StopThreshold = 1; };
        Near(0, 4.1f, Pos(BuffBallMoveType.Marbles, 0.3f, marble));
        // It lands after sqrt(180)/20 ≈ 0.671 s at 13.42 units/s and rebounds at half that, 6.71.
        // Half a fall-time later: 0.5 + 6.71×0.335 − 10×0.1125 = 1.625.
        Near(0, 1.625f, Pos(BuffBallMoveType.Marbles, (float)Math.Sqrt(180) / 20 * 1.5f, marble));
        // Rebounds fall below StopThreshold 1, so after 10 s the marble rests at 0.5.
        Near(0, 0.5f, Pos(BuffBallMoveType.Marbles, 10, marble));
    }

    [Fact]
    public void AimSpreadTrailsChargedShotsAndStateTimers()
    {
        LoadData();
        var weapon = Data.RawRole[HeroType.Revolver].WeaponInfo;
        // The role table is shared by every test, so RobustTime is saved here and restored right
        // after the check.
        float robustTime = weapon.RobustTime;
        weapon.RobustTime = 3 / Data.RawRole[HeroType.Revolver].BodyInfo.MoveSpeed;
        var robust = new Robust(50, 100) { MinAngle = 1 };
        // With MinAngle 1, the expected spread runs from 1 at distance 10 through 5 at 100 up to
        // 30 at 10000.
        Assert.Equal(new[] { 5f, 1f, 30f }, new[] { 100, 10, 10000 }.Select(d => robust.AngleofDis(d, HeroType.Revolver)));
        weapon.RobustTime = robustTime;

        var trail = new TowerTrail_x100(100);
        trail.Add(new TrailVel_x100(10, -2), 100);
        trail.Add(new TrailVel_x100(), 50);
        // A time before the trail's start, such as -5, returns the start position 100, and a time
        // after its last segment, such as 400, returns the final 150.
        Assert.Equal(new[] { 100, 130, 150, 150, 100 }, new[] { 100, 103, 120, 400, -5 }.Select(trail.Pos));

        // List fields are "|"-separated per storage level; the empty debuff strings give the other
        // triggers no buffs.
        var raw = new Data_RawRole_Bullet { StorageTime = "0|0.5|1", BulletHitPart = "1|1.5", BulletBodyDmg = "10|20", BulletSpeed = "5|6",
            BulletBodyDmgAS = 0.4f, BulletDmgASMaxTime = 1.5f, DebuffOnHit = "Burn|Stun", DebuffOnHitHead = "", DebuffOnHitBody = "", DebuffAfterHit = "", DebuffOnSkillHit = "" };
        var shots = new RawRole.Bullet(raw);
        // A charge time of 0.7 sits past threshold 0.5, giving level 1. Indexes past a list's end,
        // 7 for speed and 5 for the hit buff, return its last entry.
        Assert.True(shots.StorageLevel(0.7f) == 1 && shots.GetSpeed(7) == 6 && shots.FullStorage(1.1f) && shots.GetBuff(BDTriggle.Hit, 5) == "Stun");
        Assert.Equal(30f, shots.DmgParam(1, 0.7f, 5));
        // "ByValue" switches the damage factor to a charge-time formula. The expected 1.6 equals 1
        // + 0.4 × 1.5, with the charge time 2 held at BulletDmgASMaxTime.
        raw.StorageTime = "ByValue";
        Assert.Equal(1.6f, new RawRole.Bullet(raw).DmgParam(0, 2, 0), 3);

        var bi = new BattleInfo { Left = true, herolist = new List<Shero> { new Shero { type = HeroType.Revolver } } };
        bi.Colliders = new Colliders(bi);
        // Started 2 s ago with a 1.5 s lifetime, so it has timed out; a negative lifetime never
        // times out.
        var state = new Logic.State(XTime.Now.AddSeconds(-2)) { StateLifeTime = 1.5f };
        Assert.True(state.IsTimeOut);
        state.StateLifeTime = -1;
        Assert.False(state.IsTimeOut);
        // Dying switches the state, never times out and turns off the side's colliders.
        var dying = new Logic.State(bi);
        dying.Dying();
        Assert.True(dying.Current == RoleState.Dying && !dying.IsTimeOut && bi.Colliders.NoCollider);
    }

    /// <summary>
    /// Links the hero and its BattleInfo both ways, so the buff manager can reach the side it acts
    /// on.
    /// </summary>
    static (HeroBuffManager, BattleInfo) BuffSide()
    {
        LoadData();
        var hero = new Shero { type = HeroType.Revolver };
        var bi = new BattleInfo { herolist = new List<Shero> { hero } };
        hero.battle = bi;
        return (new HeroBuffManager(hero), bi);
    }

    [Fact]
    public void BuffsCompeteByTheirMode()
    {
        var (bm, _) = BuffSide();
        // Heal stacks as separate entries, one per Add.
        bm.Add("Heal", null);
        bm.Add("Heal", null);
        Assert.Equal(2, bm.AllBuff.Count(b => b.BuffID == "Heal"));

        bm.Add("AtkUp", null);
        // Re-adding AtkUp keeps the same object and degree but restarts its time: it was 3 s old,
        // and RestTime is back near its 5 s life.
        var atk = bm.Uniqbuffs["AtkUp"];
        atk.StartTime = XTime.Now.AddSeconds(-3);
        bm.Add("AtkUp", null, 1, 2);
        Assert.Same(atk, bm.Uniqbuffs["AtkUp"]);
        Assert.Equal(1, atk.Degree);
        Assert.InRange(atk.RestTime, 4.9f, 5f);
        Assert.Contains(atk, bm.BuffDic[BuffTriggle.After | BuffTriggle.Hit]);

        bm.Add("AimUp", null);
        Assert.True(bm.Uniqbuffs["AimUp"].Degree == 3 && bm.Uniqbuffs["AimUp"].LifeTime == 4);

        // Burn raises its degree with each Add, reaching 4 after two and stopping at 5 after a
        // third.
        bm.Add("Burn", null, 1, 2);
        bm.Add("Burn", null, 1, 2);
        Assert.True(bm.Uniqbuffs["Burn"].Degree == 4 && bm.Uniqbuffs["Burn"].LifeTime == 5);
        bm.Add("Burn", null, 1, 2);
        Assert.Equal(5, bm.Uniqbuffs["Burn"].Degree);

        // A second Stun ends the first, marking it DeadBySet, and leaves no Stun on the manager.
        bm.Add("Stun", null);
        var stun = bm.Uniqbuffs["Stun"];
        bm.Add("Stun", null);
        Assert.True(stun.DeadBySet && !bm.IsBuffExist("Stun"));

        // Aged 6 s, past its 5 s life, AtkUp is removed by Clean, and so is its After|Hit trigger
        // entry.
        atk.StartTime = XTime.Now.AddSeconds(-6);
        bm.Clean();
        Assert.False(bm.IsBuffExist("AtkUp") || bm.BuffDic[BuffTriggle.After | BuffTriggle.Hit].Count > 0);
        // Ai is present although this test never added it.
        Assert.True(bm.IsBuffExist("Ai"));
        // TryRemove clears both Heal entries.
        bm.TryRemove("Heal");
        Assert.DoesNotContain(bm.AllBuff, b => b.BuffID == "Heal");

        Assert.Equal(0, BuffsData.Buffs["AimUp"].Time.GetValue(5));
        Assert.Equal(1, BuffsData.Buffs["Stun"].Time.GetValue(5));
        Assert.Equal(1, BuffsData.Buffs["AtkUp"].SubDic[BuffTriggle.After | BuffTriggle.Hit].Single().RemoveOnTriggle);
    }

    [Fact]
    public void PropertiesAddThenMultiplyThenAddAndStatesFollowBuffs()
    {
        var (bm, _) = BuffSide();
        // Builds a whole buff of the given degree and takes its first sub-buff for one trigger.
        SubBuff Sub(string id, BuffTriggle on, int degree = 1) => new BaseBuff(id, null, bm, degree).SubBuffDic[on][0];
        var atk = new Property(10);
        atk.Add(Sub("AtkUp", BuffTriggle.Start));
        Assert.Equal(12f, atk.GetValue(), 3);
        var burn = Sub("Burn", BuffTriggle.Periodic, 2);
        atk.Add(burn);
        // Degree-2 Burn drives the value from 12 down to 0; removing it restores 12.
        Assert.Equal(0f, atk.GetValue(), 3);
        atk.Add(Sub("AtkUp", BuffTriggle.After | BuffTriggle.Hit));
        Assert.Equal(0.1f, atk.GetValue(), 3);
        atk.Remove(burn);
        Assert.Equal(12f, atk.GetValue(), 3);
        var aim = Sub("AimUp", BuffTriggle.Start);
        atk.Add(aim);
        Assert.Equal(18f, atk.GetValue(), 3);
        // A sub-buff whose base is DeadBySet stops counting without Remove, so 19.2 comes without
        // AimUp's share.
        aim.Base.DeadBySet = true;
        atk.Add(Sub("AtkUp", BuffTriggle.Start, 3));
        Assert.Equal(19.2f, atk.GetValue(), 3);

        // Stun blocks IsNotStun but not Moveable; once its base is dead, IsNotStun returns.
        var os = new OperateState();
        var stun = Sub("Stun", BuffTriggle.Start);
        os.Add(stun);
        Assert.False(os.IsNotStun);
        Assert.True(os.Moveable);
        stun.Base.DeadBySet = true;
        Assert.True(os.IsNotStun);
    }

    [Fact]
    public void EnergyShieldsAndWrathFollowTheClock()
    {
        LoadData();
        // Nothing changes within RecoverDelay 10, so time 5 keeps 50. At 25, 15 units past the
        // delay at Speed 2 add 30 for 80, and by 100 the value stops at 100.
        var energy = new Energy { Current = 50, Max = 10, Speed = 2, RecoverDelay = 10, Recover = 1, Use = -3 };
        Assert.Equal(new[] { 50, 80, 100 }, new[] { 5, 25, 100 }.Select(energy.Newenergy));
        // With Recover 2 the value falls instead: 50 − 3×10 = 20 at time 10, and it stops at 0.
        energy.Recover = 2;
        Assert.Equal(new[] { 20, 0 }, new[] { 10, 100 }.Select(energy.Newenergy));

        // The proto stores the temporary shield's start time as DateTime.ToBinary bytes.
        byte[] Ago(int s) => BitConverter.GetBytes(XTime.Now.AddSeconds(-s).ToBinary());
        Assert.Equal(12, new Shield(new Proto.Shield { eternal_ = 5, temp_ = 7, temp_Start = Ago(0) }).TotalShield);
        Assert.Equal(5, new Shield(new Proto.Shield { eternal_ = 5, temp_ = 7, temp_Start = Ago(100) }).TotalShield);
        // A gain of 10 from 295 stops at 300, while −5 leaves 295.
        Assert.Equal(new[] { 300, 295 }, new[] { 10, -5 }.Select(new Wrath(295).NewWrath));
    }

    [Fact]
    public void WeaponLevelsSellValueAttackAndStars()
    {
        LoadData();
        // 550 experience gives level 3 with components 50 and 900; the sell experience and the
        // melting experience are the same value.
        var w = new Weapon { Hero = HeroType.Revolver, Name = 1001, Exp = 550, Featrues = new byte[] { 50, 50 }, MagicProperty = new List<int> { 11 } };
        Assert.Equal(new Vector3(3, 50, 900), w.Level());
        Assert.Equal(37, w.Attack);
        Assert.Equal(666, w.SellExp_());
        Assert.Equal(w.SellExp_(), w.GetMeltingExp());
        Assert.Equal(400, w.SellCoin());
        Assert.Equal(100, Weapon.SellUpdateCoin(25));
        // Enough experience stops at level 6 at star 0 and at 12 at star 3, with -1 in the other
        // components.
        Assert.Equal(new Vector3(6, -1, -1), w.Level(100000));
        w.Star = 3;
        Assert.Equal(new Vector3(12, -1, -1), w.Level(100000));
        // Static GetLevel gives level 11 with components 9999 and 12100 for 48499 experience.
        Assert.Equal(new Vector3(11, 9999, 12100), Weapon.GetLevel(48499));
        Assert.Equal(new Color32(255, 120, 0, 255), Weapon.GetStarColorFromQuality(5));
    }

    [Fact]
    public void AchievementsEvaluateTheirStatistics()
    {
        // Statistics live on static Achieve state; the summary Add counters feed every condition
        // checked below.
        Static.Achieve.Statistic = new Statistics();
        var sum = Static.Achieve.Statistic.GetRef(SHeroType.Summary, Statistics.Kind.Add);
        sum[Statistics.Type.Win] = 12;
        sum[Statistics.Type.Hit] = 150;
        sum[Statistics.Type.HeadShot] = 9;
        Static.Achieve.Statistic.GetRef(SHeroType.Summary, Statistics.Kind.Max)[Statistics.Type.MaxMuiltiHit] = 3;
        // Clears and rebuilds the static achievement set, so it reflects the statistics just
        // written.
        Achieve.Set.Clear();
        AchieveManager.Init();

        // FuncResult returns an object, hence the boxed true and false in these checks.
        Assert.Equal(true, Achieve.Set["101"].FuncResult());
        Assert.Equal(false, Achieve.Set["102"].FuncResult());
        Assert.Same(Achieve.Set["101"], Achieve.Set["102"].Parent);
        Assert.Equal(false, Achieve.Set["201"].FuncResult());
        // Raising HeadShot from 9 to 10 flips 201, so each FuncResult call reads the live
        // statistics.
        sum[Statistics.Type.HeadShot] = 10;
        Assert.Equal(true, Achieve.Set["201"].FuncResult());
        Assert.True(Achieve.Set["301"].Hide && (bool)Achieve.Set["301"].FuncResult());
        Assert.Equal(500, Achieve.Set["102"].Coin);
    }

    [Fact]
    public void FameRanksAndProtection()
    {
        LoadData();
        Assert.Equal(1, new Fame { value = 150 }.Rank);
        // A fame value far past the table lands on the last rank.
        Assert.Equal(Fame.set.Count - 1, new Fame { value = 99999 }.Rank);
        Assert.Equal(2, Fame.GetFromFame(100).Rank);
        Assert.Same(Fame.set.Last(), Fame.GetFromFame(99999));
        Assert.Equal(3, Fame.GetFromTech(2).Rank);
        // Losing 500 from 2200 stops at the fame of Fame.ProtectedRank, while 100 − 50 below that
        // rank goes down to 50.
        var fame = new Fame { value = 2200 };
        fame.Add(-500);
        Assert.Equal(Fame.set[Fame.ProtectedRank].Fame, fame.value);
        fame = new Fame { value = 100 };
        fame.Add(-50);
        Assert.Equal(50, fame.value);
    }

    [Fact]
    public void ClockOffsetsAreAveragedOverTheLatestSamples()
    {
        try
        {
            // XTime averages its samples: offsets of 2 s and 4 s move Now 3 s ahead of the local
            // clock.
            XTime.SpanList.Clear();
            XTime.Add(TimeSpan.FromSeconds(2));
            XTime.Add(TimeSpan.FromSeconds(4));
            Assert.InRange((XTime.Now - DateTime.Now).TotalSeconds, 2.9, 3.1);
            DTime.SpanList.Clear();
            // With a limit of 2, only ticks 2 and 3 remain; their mean 2.5 is expected as 2 ticks.
            DTime.listlimit = 2;
            foreach (int s in new[] { 1, 2, 3 }) DTime.Add(TimeSpan.FromTicks(s));
            Assert.Equal(2, DTime.span.Ticks);
        }
        finally
        {
            // Restores zero offsets and a sample limit of 20, so later tests see the plain clock.
            XTime.SpanList.Clear();
            XTime.span = TimeSpan.Zero;
            DTime.SpanList.Clear();
            DTime.span = TimeSpan.Zero;
            DTime.listlimit = 20;
        }
    }

    [Fact]
    public void ReplayPlaysTheRecordedBattleInTheNetworkingScene()
    {
        // Starts a fresh harness run before writing into persistentDataPath.
        Harness.NewRun();
        LoadData();
        var start = new Proto.GameStartInfo { RoomID = 7 };
        foreach (string name in new[] { "A", "B" })
            start.Playerlist.Add(new Proto.ServerMatchInfo { Name = name, Heros = { new Proto.Hero(1, 1001, 1001) } });
        start.roundlist.Add(new Proto.Round { ID = 1, Left = Side(), Right = Side() });
        var replay = new Replay { StartInfo = start };
        // Points go in with indexes 1, 3, 2 and texts "0", "20" and "40" in that order.
        foreach (int i in new[] { 1, 3, 2 })
        {
            var hp = new Proto.HPGroup { Index = i, herolist = { new Proto.Shero { HP_ = 100 - i, Shield = new Proto.Shield() } } };
            var list = new Proto.UpdateInfoList { List = { new Proto.UpdateInfo { IsLeft = 0, Energy = new Proto.Energy { Current = 100 * i }, HpGroup = hp } } };
            replay.Line.Add(new TimePoint(i, (20 * replay.Line.Count).ToString(), list));
        }
        // The replay file is written where GameController reads it by name.
        Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "Replay"));
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "Replay", "duel.json"), Json.GetJson(replay));

        // Reflection fetches the registered builder of the networking scene, so the wrapper can
        // run it first and then switch the controller to replay mode.
        var scenes = (List<KeyValuePair<string, Action>>)typeof(SceneManager).GetField("scenes", Static_).GetValue(null);
        Action roots = scenes.First(s => s.Key == "networking").Value;
        SceneManager.RegisterScene("networking", () =>
        {
            roots();
            var game = GameObject.Find("GameController").GetComponent<GameController>();
            game.Replaying = true;
            game.ReplayFileName = "duel.json";
        });
        Harness.Load("networking");

        Assert.Equal("B", Static.Battle.tempright.Name);
        // Replay runs off the test thread; it waits up to 5 s for ReplayManager to stop.
        Assert.True(SpinWait.SpinUntil(() => !ReplayManager.Running, 5000));
        Assert.Equal(3, ReplayManager.Current);
        var left = Static.Battle.CurrentRound.Left;
        // Energy 200 comes from the last point in the line (i = 2), while HP 97 matches the group
        // with Index 3.
        Assert.Equal(200, left.energy.Current);
        Assert.Equal(97, left.CurrentHP);
        Near(-9.5f, 3, left.Colliders.Tower.Deviation);
        Near(9.5f, 3, Static.Battle.CurrentRound.Right.Colliders.Head.Deviation);
    }

    [Fact]
    public void LanguageTextsComeFromTheCsvOfTheSavedLanguage()
    {
        Harness.NewRun();
        // Clearing the private Inited flags makes Config.Init detect the system language again.
        typeof(Language).GetField("Inited", Static_).SetValue(null, false);
        typeof(Static.Config).GetField("Inited", Static_).SetValue(null, false);
        Application.systemLanguage = SystemLanguage.ChineseSimplified;
        // A Decimal_Mark preference of 1 makes Use_Comma_As_Decimal_Mark true.
        PlayerPrefs.SetInt("Decimal_Mark", 1);
        try
        {
            Static.Config.Init();
            Assert.Equal(ENUM_LANGUAGE.SCN, Language.Current);
            Assert.Equal((int)ENUM_LANGUAGE.SCN, PlayerPrefs.GetInt("Language"));
            Assert.True(Language.Use_Comma_As_Decimal_Mark);
            Assert.Equal("点击开始", Language.GetText("UI_TouchtoStart"));
            Assert.Equal("{0}到{1}个字符", Language.GetText("UI_InputCondition_StringLenth"));
            Assert.Equal("English", Language.GetText("Language_EN"));
            // A key missing from the CSV returns the key itself.
            Assert.Equal("Language_XX", Language.GetText("Language_XX"));
            Language.Current = ENUM_LANGUAGE.EN;
            Assert.Equal("Touch to start", Language.GetText("UI_TouchtoStart"));
            // HE has UIInt -1 and falls back to the bare key.
            Language.Current = ENUM_LANGUAGE.HE;
            Assert.Equal(-1, Language.UIInt);
            Assert.Equal("UI_TouchtoStart", Language.GetText("UI_TouchtoStart"));
        }
        finally { Application.systemLanguage = SystemLanguage.English; Language.Current = ENUM_LANGUAGE.EN; }
    }

    [Fact]
    public void ChangeLanguageSwitchesTheFixedTextsAndReloadsTheBundle()
    {
        // Disposing the started server ends it after the checks.
        using (var server = new GameServer.Server().Start())
        {
            Harness.StartLogin(server);
            Assert.True(Harness.Until(() => Harness.Screen() != null));
            // Sets EN first, so repeating EN returns false and the switch to SCN returns true.
            Multilingual.ChangeLanguage("EN");
            Assert.Equal("Checking for updates", Multilingual.GetFixedLanguage("Fixed_CheckUpdate"));
            Assert.False(Multilingual.ChangeLanguage("EN"));
            Assert.True(Multilingual.ChangeLanguage("SCN"));
            Assert.Equal("正在检查更新", Multilingual.GetFixedLanguage("Fixed_CheckUpdate"));
            // Fixed texts switch at once; bundle texts appear only after isFinish, within 50
            // engine steps.
            Assert.True(Engine.RunUntil(() => Multilingual.isFinish, 50));
            Assert.Equal("账号登录", Multilingual.GetLanguage("Btn_Account"));
            // The choice is saved under the lowercase key "language", apart from the "Language"
            // integer above.
            Assert.Equal("SCN", PlayerPrefs.GetString("language"));
        }
    }

    [Fact]
    public void LogPanelShowsTheLogOnScreen()
    {
        // Saves the global on-screen logging flag, restored in finally.
        bool inScreen = global::Debug.LogInScreen;
        global::Debug.LogInScreen = true;
        try
        {
            using (var server = new GameServer.Server().Start())
            {
                Harness.StartLogin(server);
                var panel = Static.Eternal.Instance.LogPanel;
                Engine.Step();
                // Clears startup messages under the queue's lock, so only the two new lines reach
                // the panel.
                lock (global::Debug.LogQueue) global::Debug.LogQueue.Clear();
                global::Debug.Log("hello");
                global::Debug.LogError("broken");
                // Two engine steps move the queued lines into the panel: white for Log and red for
                // LogError, each starting on a new line.
                Engine.Step(2);
                Assert.Contains("<color=#ffffff>\nhello</color>", panel.TextBox.text);
                Assert.Contains("<color=#ff0000>\nbroken</color>", panel.TextBox.text);
                Assert.True(panel.TextBox.enabled);
            }
        }
        finally { global::Debug.LogInScreen = inScreen; }
    }

    [Fact]
    public void NetStateProbesEveryRegionThroughTheEchoServer()
    {
        Harness.NewRun();
        // Points both preference entries of every region at the loopback host; ServerInfo.Set then
        // lists three regions.
        foreach (var region in new[] { "华北1", "华南1", "华东1" })
        {
            PlayerPrefs.SetString("ServerInfo." + region, "127.0.0.1");
            PlayerPrefs.SetString("GameInit." + region, "127.0.0.1");
        }
        Assert.Equal(3, LoginNS.ServerInfo.Set.Count);
        // Saves the probe settings; fewer tries and a shorter end wait keep the run brief, and
        // finally restores them.
        int tries = Net.SingleNetState.TryCount, wait = Net.SingleNetState.EndWait;
        Net.SingleNetState.TryCount = 5;
        Net.SingleNetState.EndWait = 300;
        var server = new GameServer.Server().Start();
        Net.NetStateManager manager = null;
        try
        {
            manager = new Net.NetStateManager();
            // Retests every 50 until IsEnd holds with three results, waiting at most 5 s.
            manager.ReTestDuration = 50;
            Assert.True(SpinWait.SpinUntil(() => manager.IsEnd && manager.NetState.Count == 3, 5000));
            // Entry 1 of each region's result is expected to be 0.
            foreach (var result in manager.NetState.Values)
                Assert.Equal(0, result[1]);
        }
        finally
        {
            // Quit stops the manager before the probe settings are restored and the server is
            // stopped.
            if (manager != null) manager.Quit = true;
            Net.SingleNetState.TryCount = tries;
            Net.SingleNetState.EndWait = wait;
            server.Stop();
        }
    }
}

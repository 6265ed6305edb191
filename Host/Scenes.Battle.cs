// The battle scenes of GameController: the local two-player game ("daytime_nobody"), the
// networking scene, the novice guide and PvE; and the parts of the battle prefabs and sprite sheets
// the code relies on (hero models, bullets, effects, enemies, the boss), which the repo does not hold.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The menu panel's battle buttons (Main.lua): the local two-player game, practice with the line-up, the novice guide, PvE.</summary>
    static readonly string[] BattleButtons = { "Btn_Local", "Btn_Practice", "Btn_NoviceGuide", "Btn_Pve" };

    static void Battle()
    {
        // The project's layers: the heroes' bullets on Bullet (which the heroes' rays leave out) pass the enemies' bullets.
        LayerMask.DefineLayer(8, "Bullet");
        LayerMask.DefineLayer(9, "EnemyBullet");
        Physics.IgnoreLayerCollision(8, 9);
        PrefabParts.Define(@"^Resources/Hero/[^/]+$", HeroModel);
        PrefabParts.Define(@"/battleground/[^/]+/[^/]+$", BattleGroundAsset);
        PrefabParts.Define(@"/ui/pvp/[^/]+_eff$", Effect);
        PrefabParts.Define(@"^Resources/Monster/Boss/Boss1$", Boss);
        Atlas("Image/HeroIcon/HeroIcons", Enum.GetNames(typeof(HeroType)));
        Atlas("Image/HeroSkill/HeroSkill", Array.ConvertAll(Enum.GetNames(typeof(HeroType)), h => "Skill_" + h));
        Atlas("Image/Renown/Renown", Numbered("Renown_", 30));
        Atlas("Image/Tower/Tower_Gather", Numbered("Tower_Gather_", 5));
        Atlas("Image/FightSceneElement/FightSceneElement", "moveUp_1", "moveUp_2", "moveDown_1", "moveDown_2");
        Atlas("Image/FightSceneElement/PveMoveSprites", "moveDown", "moveRelease", "moveUp");
        foreach (string scene in new[] { "daytime_nobody", "networking", "NoviceGuide", "Pve" })
            SceneManager.RegisterScene(scene, () =>
            {
                Camera();
                Transform camera = GameObject.Find("Main Camera").transform;
                camera.position = new Vector3(0, 4, 30);
                camera.rotation = Quaternion.Euler(0, 180, 0);
                camera.GetComponent<Camera>().fieldOfView = 26.5f;
                camera.gameObject.AddComponent<CameraEffect>();
                Root("SoundManager", typeof(SoundManager));
                GameObject gc = Root("GameController", typeof(GameController));
                gc.transform.Find("LeftInitPosition").position = new Vector3(9.5f, 0, 0);
                gc.transform.Find("RightInitPosition").position = new Vector3(-9.5f, 0, 0);
                Field();
                Hud(gc.GetComponent<GameController>());
                if (scene == "NoviceGuide") new GameObject("NoviceGuideController").AddComponent<NoviceGuideController>();
                if (scene == "Pve") Pve();
            });
    }

    /// <summary>The ground (tag Ground) under the towers and the bound (tag Bound) a bullet leaves when it flies off.</summary>
    static void Field()
    {
        var ground = new GameObject("Ground") { tag = "Ground" };
        ground.transform.position = new Vector3(0, -2.9f, 0);
        ground.AddComponent<BoxCollider>().size = new Vector3(40, 1, 4);
        var bound = new GameObject("Bound") { tag = "Bound" };
        BoxCollider box = bound.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.center = new Vector3(0, 8, 0);
        box.size = new Vector3(30, 24, 4);
    }

    /// <summary>PvE: the enemy manager with its result lines (its panels start hidden) and the energy wall in front of the towers.</summary>
    static void Pve()
    {
        EnemyManager manager = Root("EnemyManager", typeof(EnemyManager)).GetComponent<EnemyManager>();
        for (int i = 0; i < 5; i++) manager.resultText.Add(manager.resultPanel.transform.Find("Text" + i).gameObject.AddComponent<Text>());
        foreach (GameObject panel in new[] { manager.resultPanel, manager.gameInfoPanel, manager.pveRewardPanel.gameObject }) panel.SetActive(false);
        Root("EnergyWall", typeof(EnergyWall)).transform.position = new Vector3(4, 0, 0);
    }

    /// <summary>The battle HUD: UiController and CoinPanelController, with three hero-switch buttons in each switch bar, the restart and back buttons.</summary>
    static void Hud(GameController game)
    {
        GameObject canvas = GameObject.CreatePlaceholder("Canvas");
        canvas.SetActive(false);
        UiController ui = canvas.AddComponent<UiController>();
        Find<Button>(canvas, "ReStartBtn").onClick.AddListener(ui.OnReStartBtn);
        Find<Button>(canvas, "BackBtn").onClick.AddListener(game.OnBackBtn);
        canvas.AddComponent<CoinPanelController>();
        foreach (NetWorkingSwitchBtn bar in new[] { ui.leftSwitchBtn, ui.rightSwitchBtn })
            for (int i = 0; i < 3; i++)
                bar.transform.Find(i.ToString()).gameObject.AddComponent<SwitchChildBtn>();
        canvas.SetActive(true);
    }

    /// <summary>A sprite sheet under Resources (a ResourcesAssets) holding blank sprites of these names.</summary>
    static void Atlas(string path, params string[] sprites)
    {
        PrefabParts.Define("^Resources/" + path + "$", sheet =>
            sheet.AddComponent<ResourcesAssets>().Sprites = new List<Sprite>(Array.ConvertAll(sprites, n =>
            {
                Sprite s = Sprite.Create(null, new Rect(), Vector2.zero);
                s.name = n;
                return s;
            })));
    }

    static string[] Numbered(string prefix, int count)
    {
        var names = new string[count];
        for (int i = 0; i < count; i++) names[i] = prefix + (i + 1);
        return names;
    }

    /// <summary>
    /// A hero model (Hero.URL): the aim node ahead of the hero with its aim line and muzzle, head and body with their colliders.
    /// The aim node rests on the world's axes for a left hero (which faces -x), as ShootBehaviour.GetFireAngle turns it for
    /// the heroes that aim without a clip: its x runs back from the target, which PvePlayerShoot.FireStart measures the aim against.
    /// </summary>
    static void HeroModel(GameObject hero)
    {
        hero.AddComponent<NullFunc>();
        hero.AddComponent<Animator>().runtimeAnimatorController = HeroController();
        Transform aim = hero.transform.Find("AimParent");
        aim.gameObject.AddComponent<AimParent>();
        aim.localPosition = new Vector3(0, 0, 0.9f);
        aim.localRotation = Quaternion.Euler(0, 90, 0);
        aim.Find("AimLine").gameObject.AddComponent<AimLine>();
        aim.Find("FirePoint").gameObject.AddComponent<FirePoint>();
        HitBox<HeadSpine>(hero, "Head", new Vector3(0, 0.7f, 0), new Vector3(0.6f, 0.6f, 0.6f));
        HitBox<BodySpine>(hero, "Body", new Vector3(0, -0.3f, 0), new Vector3(0.8f, 1.4f, 0.8f));
        if (hero.name != HeroType.Qigong.ToString()) return;
        hero.AddComponent<QigongModelSetting>().weapArray = Array.ConvertAll(new[] { "LeftHand", "RightHand", "LeftFoot", "RightFoot" }, n => hero.transform.Find(n).gameObject);
        BoxCollider punch = hero.transform.Find("Punch").gameObject.AddComponent<BoxCollider>();
        punch.isTrigger = true;
        punch.center = new Vector3(0, 0, 1.5f);
        punch.size = new Vector3(1, 2, 1);
    }

    /// <summary>
    /// The hero models' animator controller, from what ShootBehaviour and NoviceShootBase set and wait for: Idle loops raising
    /// InIdle; Collimation leads to the aim blend, and its fall to the fire clip (ShootBullet, FireEnd); the triggers Hit, Reload,
    /// Skill and Idle lead to their clips from any state, as the bool Die does. The skill clip is the Qigong phantom's punch.
    /// Clips are art: their lengths and event times are placeholders, one set for all heroes.
    /// </summary>
    static RuntimeAnimatorController HeroController()
    {
        var c = new RuntimeAnimatorController { name = "Hero" };
        c.AddState("Idle", Clip(1, Event(0, "InIdle")));
        c.AddState("AimBlend Tree 0", Clip(1));
        c.AddState("Fire", Clip(0.5f, Event(0.1f, "ShootBullet"), Event(0.4f, "FireEnd")), "Idle", "FireSpeed");
        c.AddState("Reload", Clip(1, Event(0, "ReloadStart"), Event(0.2f, "ReloadSound"), Event(0.8f, "ReloadFinish"), Event(0.9f, "ReloadEnd")), "Idle", "ReloadSpeed");
        c.AddState("Hit", Clip(0.5f, Event(0.4f, "HitEnd")), "Idle", "HitSpeed");
        c.AddState("Die", Clip(1));
        c.AddState("Skill", Clip(1.6f, Event(0, "PlaySkillMoveSound"), Event(0.4f, "Punch", "0_1"), Event(0.7f, "Punch", "1_2"),
            Event(1.1f, "PlaySkillPunchSound"), Event(1.2f, "Punch", "2_3"), Event(1.5f, "End")), "Idle");
        c.AddTransition(null, "Die", "Die");
        foreach (string trigger in new[] { "Hit", "Reload", "Skill", "Idle" }) c.AddTransition(null, trigger, trigger);
        c.AddTransition("Idle", "Collimation", "AimBlend Tree 0");
        c.AddTransition("Idle", "Fire", "Fire");
        c.AddTransition("AimBlend Tree 0", "!Collimation", "Fire");
        c.AddTransition("Die", "!Die", "Idle");
        return c;
    }

    static void HitBox<T>(GameObject hero, string name, Vector3 position, Vector3 size) where T : Component
    {
        Transform part = hero.transform.Find(name);
        part.localPosition = position;
        part.gameObject.tag = name;
        part.gameObject.AddComponent<T>();
        part.gameObject.AddComponent<BoxCollider>().size = size;
    }

    /// <summary>The battle bundles' assets: a hero's bullet (tag Bullet, its hero's bullet class, a collider) or an effect.</summary>
    static void BattleGroundAsset(GameObject asset)
    {
        if (EnemyAsset(asset)) return;
        Func<GameObject, Bullet> bullet = BulletClass(asset.name);
        if (bullet == null) { Effect(asset); return; }
        asset.tag = "Bullet";
        asset.layer = LayerMask.NameToLayer("Bullet");
        bullet(asset);
        asset.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
    }

    /// <summary>
    /// The PvE enemies ("monster-&lt;Model&gt;" of the enemy table, the call-fire planes) with their collider (tag Enemy)
    /// and an animated, drawn model (the wall enemy with its trigger wall; the planes fire as they fly, with no clip); and the enemies' bullets.
    /// </summary>
    static bool EnemyAsset(GameObject asset)
    {
        switch (asset.name)
        {
            case "monster-1": case "monster-3": EnemyBody<Enemy>(asset).AddComponent<BoxCollider>(); break;
            case "monster-2": case "monster-6": EnemyBody<Enemy6>(asset).AddComponent<SphereCollider>(); break;
            case "monster-4":
                EnemyBody<Enemy4>(asset).AddComponent<BoxCollider>();
                GameObject wall = asset.transform.Find("Wall").gameObject;
                wall.AddComponent<EnemyCollider>();
                wall.AddComponent<BoxCollider>().isTrigger = true;
                break;
            case "monster-5": EnemyBody<Enemy5>(asset).AddComponent<CapsuleCollider>().direction = 0; break;
            case "monster-7": case "PlayerCallFire":
                EnemyBody<CallFireEnemy>(asset).AddComponent<BoxCollider>();
                break;
            case "CricleEnemyBullet": EnemyBullet<CricleEnemyBullet>(asset); break;
            case "Boss1_Bullet": EnemyBullet<BossEnemyBullet>(asset); break;
            case "SupportFire_eff": case "EnemySupportFire_eff": EnemyBullet<CallFireEnemyBullet>(asset).AddComponent<ParticleSystem>(); break;
            default: return false;
        }
        return true;
    }

    static GameObject EnemyBody<T>(GameObject enemy) where T : Enemy
    {
        enemy.tag = "Enemy";
        enemy.transform.Find("Model").gameObject.AddComponent<MeshRenderer>();
        enemy.transform.Find("Model").gameObject.AddComponent<Animator>().runtimeAnimatorController = typeof(T) == typeof(CallFireEnemy) ? null : EnemyController();
        enemy.transform.Find("Model").gameObject.AddComponent<EnemyAnimationEvent>();
        enemy.AddComponent<T>();
        return enemy;
    }

    /// <summary>
    /// The enemies' controller, from Enemy.Fire (an attack frame event) and Enemy5, which moves while "run" plays and fires on
    /// its own timer (its Fire does nothing): "run" loops, raising Fire. The call-fire planes fire as they fly, with no clip.
    /// </summary>
    static RuntimeAnimatorController EnemyController()
    {
        var c = new RuntimeAnimatorController { name = "Enemy" };
        c.AddState("run", Clip(2, Event(1, "Fire")));
        return c;
    }

    static GameObject EnemyBullet<T>(GameObject bullet) where T : EnemyBullet
    {
        bullet.layer = LayerMask.NameToLayer("EnemyBullet");
        bullet.AddComponent<T>();
        bullet.AddComponent<SphereCollider>().radius = 0.2f;
        return bullet;
    }

    /// <summary>The boss: its drawn body, head and body colliders and the points it bursts at when it dies.</summary>
    static void Boss(GameObject boss)
    {
        boss.transform.Find("bossbody").gameObject.AddComponent<MeshRenderer>();
        foreach (string part in new[] { "Head", "Body" })
        {
            Transform t = boss.transform.Find(part);
            t.localPosition = new Vector3(0, part == "Head" ? 2 : 0, 0);
            t.gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
        }
        for (int i = 0; i < 3; i++) boss.transform.Find("Bone003/DiePoints/Point" + i);
        boss.AddComponent<Animator>().runtimeAnimatorController = BossController();
        boss.AddComponent<Boss1>();
    }

    /// <summary>
    /// The boss's controller, from what Boss and Boss1 set and wait for: idle loops; the trigger Fire plays the shot (Fire, then
    /// InIdle); SkillBegin leads to skill_on, held until SkillOff, and skill_off ends in InIdle; Die, from any state, ends in Destroy.
    /// </summary>
    static RuntimeAnimatorController BossController()
    {
        var c = new RuntimeAnimatorController { name = "Boss1" };
        c.AddState("idle", Clip(1));
        c.AddState("fire", Clip(1, Event(0.5f, "Fire"), Event(0.9f, "InIdle")), "idle");
        c.AddState("skill_begin", Clip(1), "skill_on");
        c.AddState("skill_on", Clip(1));
        c.AddState("skill_off", Clip(1, Event(0.9f, "InIdle")), "idle");
        c.AddState("die", Clip(1.5f, Event(1.4f, "Destroy")));
        c.AddTransition(null, "Die", "die");
        c.AddTransition("idle", "Fire", "fire");
        c.AddTransition("idle", "SkillBegin", "skill_begin");
        c.AddTransition("skill_on", "SkillOff", "skill_off");
        return c;
    }

    /// <summary>A pooled effect: CommonEffect playing its particle system.</summary>
    static void Effect(GameObject asset)
    {
        asset.AddComponent<CommonEffect>();
        asset.AddComponent<ParticleSystem>();
    }

    static Func<GameObject, Bullet> BulletClass(string asset)
    {
        switch (asset)
        {
            case "SniperGirl_Bullet": return g => g.AddComponent<SniperBullet>();
            case "Eff_Bullet_trail": return g => g.AddComponent<RevolverBullet>();
            case "RPG01_Bullet": return g => g.AddComponent<BazookaBullet>();
            case "Firemagic_Bullet": return g => g.AddComponent<FiremagicBullet>();
            case "Bowman_Bullet": return g => g.AddComponent<BowmanBullet>();
            case "Police_Bullet": return g => g.AddComponent<PoliceBullet>();
            case "Blackman_Bullet_new": return g => g.AddComponent<BlackmanBullet>();
            case "clown_Bullet": return g => g.AddComponent<ClownBullet>();
            case "Qigong_Bullet": return g => g.AddComponent<QigongBullet>();
        }
        return asset.StartsWith("Ninjia_Bullet_") && asset != "Ninjia_Bullet_crash" ? g => g.AddComponent<NinjiaBullet>() : (Func<GameObject, Bullet>)null;
    }
}

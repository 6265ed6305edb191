// The tutorial's scene "Novice": NoviceController with its two towers (the right one carrying the
// bottles, the box and the gold box), its HUD, tips and skip button, and the field; and the parts of
// the tutorial's prefabs the code relies on (hero models, coins, bursts, the ninja's parry), which
// the repo does not hold.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes
{
    const string NoviceUI = @"/ui/novice(\.assetbundle)?/";

    static void Novice()
    {
        SceneManager.RegisterScene("Novice", () =>
        {
            Camera();
            Transform camera = GameObject.Find("Main Camera").transform;
            camera.position = new Vector3(0, 1, 30);
            camera.rotation = Quaternion.Euler(0, 180, 0);
            NoviceField();
            GameObject root = GameObject.CreatePlaceholder("NoviceController");
            root.SetActive(false);
            NoviceController novice = root.AddComponent<NoviceController>();
            Object.DestroyImmediate(novice.leftPlayer.gameObject);
            Object.DestroyImmediate(novice.rightPlayer.gameObject);
            novice.leftPlayer = null;
            novice.rightPlayer = null;
            novice.leftTower.position = new Vector3(9.5f, -7.5f, 0);
            novice.rightTower.position = new Vector3(-9.5f, -7.5f, 0);
            novice.rightTower.rotation = Quaternion.Euler(0, 180, 0);
            novice.coinDown.position = new Vector3(-8, -1, 0);
            novice.coinUp.position = new Vector3(-8, 3.5f, 0);
            foreach (NoviceHpAndEnergy bar in new[] { novice.leftHpAndEnergy, novice.rightHpAndEnergy })
                for (int i = 0; i < 10; i++) bar.transform.Find("energy/" + i).gameObject.AddComponent<NoviceEnergy>();
            novice.buffManager.buffPoint = new Transform[3];
            for (int i = 0; i < 3; i++) novice.buffManager.buffPoint[i] = novice.buffManager.transform.Find("Point" + i);
            foreach (Button ninja in new[] { novice.noviceNinjiaBlackBg.blackNinjia, novice.noviceNinjiaBlackBg.sceneNinjia }) ninja.image = ninja.gameObject.AddComponent<Image>();
            Bottles(novice.rightTower);
            root.transform.Find("Skip").gameObject.AddComponent<NoviceSkipButton>();
            root.SetActive(true);
        });
        PrefabParts.Define(@"/hero(\.assetbundle)?/[^/]+/[^/]+Bone$", NoviceHero);
        PrefabParts.Define(NoviceUI + "Gold_Eff_[MLS]$", coin =>
        {
            coin.AddComponent<NoviceCoin>();
            SphereCollider box = coin.AddComponent<SphereCollider>();
            box.isTrigger = true;
            box.radius = 0.4f;
        });
        PrefabParts.Define(NoviceUI + "Par_Bottle_[^/]+_Hit$", Effect);
        // The trail's delayed collider (Bullet.DelayTail) stays off: nothing on the tutorial's path uses it.
        PrefabParts.Define(@"/battleground(\.assetbundle)?/revolver(\.assetbundle)?/Eff_Bullet_trail$", trail =>
        {
            Bullet bullet = trail.GetComponent<Bullet>();
            if (bullet != null && bullet.DelayTail != null) bullet.DelayTail.enabled = false;
        });
        // The parry's zone reaches out ahead of the ninja, up to just short of its own body.
        PrefabParts.Define(@"/battleground(\.assetbundle)?/ninjia(\.assetbundle)?/Ninjia_Skill_Parry$", parry =>
        {
            BoxCollider zone = parry.AddComponent<BoxCollider>();
            zone.isTrigger = true;
            zone.center = new Vector3(-0.65f, 0, 0);
            zone.size = new Vector3(1.9f, 3, 3);
        });
    }

    /// <summary>The ground under the towers (tag Ground) and the bound (tag Bound) that bullets and coins leave by.</summary>
    static void NoviceField()
    {
        var ground = new GameObject("Ground") { tag = "Ground" };
        ground.transform.position = new Vector3(0, -3.4f, 0);
        ground.AddComponent<BoxCollider>().size = new Vector3(40, 1, 4);
        var bound = new GameObject("Bound") { tag = "Bound" };
        BoxCollider box = bound.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.center = new Vector3(0, 3, 0);
        box.size = new Vector3(34, 16, 6);
    }

    /// <summary>
    /// The right tower: it moves the bottles (Blue, Red, Green, the Apple falling from InitPos onto its shelf), the
    /// box that takes five hits, and the gold box of the end, all where its hero's gun would be; bottles are
    /// triggers, the boxes are hit like a body.
    /// </summary>
    static void Bottles(Transform tower)
    {
        NoviceAiTower ai = Part<NoviceAiTower>(tower.gameObject);
        ai.moveAudio = tower.gameObject.AddComponent<AudioSource>();
        NoviceBottle bottles = Part<NoviceBottle>(tower.gameObject, "Bottle");
        ai.bottle = bottles;
        bottles.aiTower = ai;
        foreach (string name in new[] { "Blue", "Red", "Green", "Apple" })
        {
            Transform t = bottles.transform.Find(name);
            t.localPosition = new Vector3(name == "Apple" ? 1 : 0, 8.7f, 0);
            Bottle bottle = name == "Apple" ? t.gameObject.AddComponent<AppleBottle>() : t.gameObject.AddComponent<Bottle>();
            t.gameObject.AddComponent<SpriteRenderer>().size = new Vector2(1, 1);
            BoxCollider trigger = t.gameObject.AddComponent<BoxCollider>();
            trigger.isTrigger = true;
            trigger.size = new Vector3(0.8f, 1, 1);
            if (name == "Apple") trigger.center = new Vector3(0, 0.5f, 0);
        }
        Transform apple = bottles.transform.Find("Apple");
        apple.GetComponent<AppleBottle>().InitPos = bottles.transform.Find("AppleInit");
        apple.GetComponent<AppleBottle>().InitPos.localPosition = new Vector3(1, 11, 0);
        Transform shelf = bottles.transform.Find("Shelf");
        shelf.localPosition = new Vector3(1, 8.1f, 0);
        shelf.gameObject.AddComponent<BoxCollider>().size = new Vector3(1, 0.2f, 1);
        Transform box = bottles.transform.Find("Box");
        box.localPosition = new Vector3(0, 8.7f, 0);
        bottles.boxBottle = box.gameObject.AddComponent<BoxBottle>();
        for (int i = 0; i < 5; i++) box.Find("New Sprite/New Sprite" + (i == 0 ? "" : " (" + i + ")"));
        Body(box, new Vector3(1.2f, 1.2f, 1));
        Transform gold = tower.Find("GoldBox");
        gold.localPosition = new Vector3(0, 8.7f, 0);
        gold.gameObject.AddComponent<NoviceGoldBox>();
        Body(gold, new Vector3(1.6f, 1.6f, 1));
    }

    static void Body(Transform part, Vector3 size)
    {
        part.gameObject.tag = "Body";
        part.gameObject.AddComponent<BoxCollider>().size = size;
    }

    /// <summary>A hero model of the Hero bundles (&lt;hero&gt;Bone): the hero models' animator, the aim node ahead of it with its aim line and muzzle, head and body with their colliders, the Hp and Skill points.</summary>
    static void NoviceHero(GameObject hero)
    {
        hero.AddComponent<Animator>().runtimeAnimatorController = HeroController();
        Transform aim = hero.transform.Find("AimParent");
        aim.gameObject.AddComponent<AimParent>();
        aim.localPosition = new Vector3(0, 0, 0.9f);
        aim.Find("AimLine").gameObject.AddComponent<AimLine>();
        Transform muzzle = aim.Find("FirePoint");
        muzzle.gameObject.AddComponent<FirePoint>();
        muzzle.localRotation = Quaternion.Euler(0, -90, 0);
        foreach (var (name, y, size) in new[] { ("Head", 0.7f, 0.6f), ("Body", -0.3f, 1.4f) })
        {
            Transform part = hero.transform.Find(name);
            part.localPosition = new Vector3(0, y, 0);
            if (name == "Head") part.gameObject.AddComponent<HeadSpine>(); else part.gameObject.AddComponent<BodySpine>();
            part.gameObject.tag = name;
            part.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.8f, size, 0.8f);
        }
        hero.transform.Find("Hp").localPosition = new Vector3(0, 1.6f, 0);
        hero.transform.Find("Skill");
    }
}

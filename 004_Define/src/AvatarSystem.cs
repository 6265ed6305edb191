/*
 * Keeps one shared store of hero skin and weapon sources that avatars copy their looks from. Init
 * loads a hidden bone-source prefab for each hero named in the Lua config, once, and indexes its
 * skinned renderers by name. ChangeSkin then copies one of those renderers' mesh, materials and
 * name-matched bones onto an avatar's renderer. Weapon meshes and renderers are loaded lazily per
 * hero and weapon and cached in weaponBones. Clear drops pooled avatars and the weapon cache,
 * while Destroy removes the hidden source objects.
 */
using System.Collections.Generic;
using UnityEngine;


public class AvatarSystem
{
    #region 单例

    /// <summary>
    /// Lock target used only while creating the instance lazily.
    /// </summary>
    static readonly object obj = new object();
    static AvatarSystem instance;

    /// <summary>
    /// Skinned renderers from every loaded source prefab, keyed by their GameObject name;
    /// ChangeSkin looks skins up here.
    /// </summary>
    Dictionary<string, SkinnedMeshRenderer> sourceSkins;
    /// <summary>
    /// Hero name, then weapon name, mapped to the cached weapon parts; filled through
    /// GetWeaponInfo.
    /// </summary>
    Dictionary<string, Dictionary<string, WeaponInfo>> weaponBones;
    /// <summary>
    /// Source prefab instances, kept so Destroy can remove them.
    /// </summary>
    List<GameObject> sourceBones;

    AvatarSystem()
    {
        sourceSkins = new Dictionary<string, SkinnedMeshRenderer>();
        weaponBones = new Dictionary<string, Dictionary<string, WeaponInfo>>();
        sourceBones = new List<GameObject>();
    }

    /// <summary>
    /// Double-checked locking: the outer check skips the lock once the instance exists, and the
    /// inner check stops two threads that both saw null from creating two instances.
    /// </summary>
    public static AvatarSystem Instance
    {
        get
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                        instance = new AvatarSystem();
                }
            }
            return instance;
        }
    }
    #endregion

    /// <summary>
    /// Child mesh filters and renderers of one weapon instance, in hierarchy order, so ChangeWeapon
    /// can pair them by index.
    /// </summary>
    public class WeaponInfo
    {
        public MeshFilter[] meshs;
        public Renderer[] renderers;
    }

    public void Init()
    {
        LoadSourceBonus();
    }

    /// <summary>
    /// 测试
    /// </summary>
    public void Temp()
    {
        // As in LoadSourceBonus: a second entry (the tutorial replayed) would add the same skins again.
        if (sourceSkins.Count > 0)
            return;
        var bundus = (GameObject) GameObject.Instantiate(AssetBundleManager.Instance.LoadAsset("Hero", "Revolver", "RevolverBoneSource"));
        var skin = bundus.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (var item in skin)
        {
            sourceSkins.Add(item.name, item);
        }
        bundus.gameObject.transform.parent = DontDestroyCanvas.Instance.transform;
        bundus.gameObject.SetActive(false);
        sourceBones.Add(bundus);

        bundus = (GameObject)GameObject.Instantiate(AssetBundleManager.Instance.LoadAsset("Hero", "Ninjia", "NinjiaBoneSource"));
        skin = bundus.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (var item in skin)
        {
            sourceSkins.Add(item.name, item);
        }
        bundus.gameObject.transform.parent = DontDestroyCanvas.Instance.transform;
        bundus.gameObject.SetActive(false);
        sourceBones.Add(bundus);
    }

    void LoadSourceBonus()
    {
        // Makes repeat calls a no-op; otherwise Dictionary.Add would throw on renderer names
        // already present.
        if (sourceSkins.Count > 0)
            return;
        LuaManager.Instance.InitLuaTable("DataConfig");
        // Each hero name in this list drives one "<hero>BoneSource" asset from the "Hero" bundle.
        LuaManager.Instance.Get<string, List<string>>("HeroDataConfig", out List<string> list);
        foreach (var heroName in list)
        {
            var bundus = (GameObject)GameObject.Instantiate(AssetBundleManager.Instance.LoadAsset("Hero", heroName, heroName + "BoneSource"));
            var skin = bundus.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (var item in skin)
            {
                // Add throws if two source prefabs hold renderers with the same name, so names
                // must be unique across all heroes.
                sourceSkins.Add(item.name, item);
            }
            // Parented under the persistent canvas and hidden, so the sources outlive scene loads
            // but never render; they only supply meshes, materials and bones.
            bundus.gameObject.transform.parent = DontDestroyCanvas.Instance.transform;
            bundus.gameObject.SetActive(false);
            sourceBones.Add(bundus);
        }
    }
    /// <summary>
    /// 在对象池中创建一个MyAvatar
    /// </summary>
    public MyAvatar CreateAvatarInPool(string hero)
    {
        // Reuses a pooled "<hero>Bone" instance; unlike CreateAvatar, it does not call
        // Initialized.
        return GenericityPool<MyAvatar>.GetGameObject("Hero", hero, hero + "Bone");
    }
    /// <summary>
    /// 创建一个MyAvatar 并初始化 外观和武器
    /// </summary>
    public MyAvatar CreateAvatar(string hero, string skin = "Default")
    {
        // The "<hero>Bone" prefab must carry a MyAvatar component; the weapon is always "Default".
        var obj = (GameObject)GameObject.Instantiate(AssetBundleManager.Instance.LoadAsset("Hero", hero, hero + "Bone"));
        var avatar = obj.GetComponent<MyAvatar>();
        avatar.Initialized(hero, skin,"Default");
        return avatar;
    }
    /// <summary>
    /// 更改皮肤 文素为身体 武器手臂 武器上半身 武器下半身
    /// </summary>
    public void ChangeSkin(SkinnedMeshRenderer smr, List<Transform> Bonus,string hero, string part, string suffix = "All")
    {
        //生成新的网格蒙版
        var skey = hero + suffix + "_" + part;
        // For hero "Ninjia", suffix "All" and part "Default", the key is "NinjiaAll_Default".
        if (!sourceSkins.ContainsKey(skey))
        {
            Debug.LogError(skey + "  不存在");
            return;
        }
        var dic = sourceSkins[skey];
        List<Transform> list = new List<Transform>();
        // The new bone array follows the source renderer's bone order, which its skin weights
        // index into; the first same-named target wins, and a source bone without a match is
        // skipped.
        foreach (var item in dic.bones)
        {
            foreach (var target in Bonus)
            {
                if (target.name.Equals(item.name))
                {
                    list.Add(target);
                    break;
                }
            }
        }
        smr.sharedMesh = dic.sharedMesh;
        smr.materials = dic.materials;
        smr.bones = list.ToArray();
    }
    /// <summary>
    /// 加载武器骨骼
    /// </summary>
    void LoadWeaponModel(string hero, string weapon)
    {
        // This instance stays inactive and only serves as a template for its meshes and materials.
        var weaponObj = Pool.Instantiate("Hero", hero, weapon);
        weaponObj.SetActive(false);
        var info = new WeaponInfo()
        {
            meshs = weaponObj.GetComponentsInChildren<MeshFilter>(),
            renderers = weaponObj.GetComponentsInChildren<Renderer>()
        };
        // weaponBones[hero] must already exist, as GetWeaponInfo ensures.
        weaponBones[hero].Add(weapon, info);
    }
    /// <summary>
    /// 获取武器骨骼渲染器
    /// </summary>
    /// <returns></returns>
    public WeaponInfo GetWeaponInfo(string hero, string weapon)
    {
        if (!weaponBones.ContainsKey(hero))
        {
            weaponBones.Add(hero, new Dictionary<string, WeaponInfo>(1));
        }
        if (!weaponBones[hero].ContainsKey(weapon))
        {
            LoadWeaponModel(hero, weapon);
        }
        // A weapon is loaded once per hero; later calls return the cached entry.
        return weaponBones[hero][weapon];
    }

    /// <summary>
    /// 清理所有缓存
    /// </summary>
    public void Clear()
    {
        // Source skins survive this, so later skin changes still work without reloading.
        GenericityPool<MyAvatar>.Clear();
        weaponBones.Clear();
    }

    /// <summary>
    /// 销毁所有缓存
    /// </summary>
    public void Destroy()
    {
        foreach (var item in sourceBones)
        {
            // Only the instances are destroyed; the cached renderers in sourceSkins still
            // reference them.
            GameObject.DestroyImmediate(item);
        }
        sourceBones.Clear();
    }
}

/*
 * Drives one hero model's look and animation. Initialized runs once per instance: it collects
 * bones and weapon mounts, optionally binds a Lua script for the hero, builds the body renderer
 * from AvatarSystem's source skins, mounts the weapon and adds an Animator. Most public actions
 * first offer the call to Lua through ExecuteFunction and skip the C# path when it returns true.
 * ChangeWeapon swaps meshes and materials in place on weapons that AddWeapon mounted, and Close
 * returns the avatar to the pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;

public class MyAvatar : HotUpdateMono
{
    /// <summary>
    /// When false, InIdle freezes the animator by setting its speed to 0.
    /// </summary>
    public bool isPlayIdle = true;

    bool isInit = false;
    string hero;

    /// <summary>
    /// Current skin per suffix, used to skip repeated skin changes.
    /// </summary>
    Dictionary<string, string> skin;
    Animator animator;
    SkinnedMeshRenderer bodySkin;
    List<Transform> bones;

    /// <summary>
    /// Last weapon applied; starts empty so the first AddWeapon call always mounts.
    /// </summary>
    string weapon = string.Empty;


    /// <summary>
    /// 显示的英雄
    /// </summary>
    public string currentHero
    {
        get { return hero; }
    }


    void Awake()
    {
        isPlayIdle = true;
        isInit = false;
        // Registers ONDestroy with UIRoot's onDestroy event, only if a UIRoot exists.
        if (UIRoot.Instance)
            UIRoot.Instance.onDestroy += ONDestroy;
    }


    /// <summary>
    /// 控制动画速度
    /// </summary>
    void InIdle()
    {
        if (!isPlayIdle)
        {
            animator.speed = 0;
        }
    }

    /// <summary>
    /// 初始化配置
    /// </summary>
    public bool Initialized(string hero, string skin = "Default", string weapon = "Default")
    {
        // A second call returns true at once; a first call returns false, even when Lua handled
        // the setup.
        if (isInit)
            return true;
        isInit = true;
        this.hero = hero;
        this.skin = new Dictionary<string, string>(1);
        
        weaponPos = GetComponentsInChildren<WeaponPos>();
        weaponInfos = new AvatarSystem.WeaponInfo[weaponPos.Length];
        weaponObjects = new GameObject[weaponPos.Length];
        bones = new List<Transform>();
        // Every transform under this avatar, matched by name against the source skin's bones in
        // ChangeSkin.
        GetComponentsInChildren<Transform>(bones);

        CheckHotUpdate(hero);
        // When a Lua script exists and its initialized function returns true, the C# skin, weapon
        // and Animator setup is skipped.
        if (luaObject != null &&ExecuteFunction("initialized",hero, skin,weapon))
            return false;
        GameObject all = new GameObject(hero + "All");
        bodySkin = all.AddComponent<SkinnedMeshRenderer>();   //换肤
        bodySkin.transform.parent = transform;

        AvatarSystem.Instance.ChangeSkin(bodySkin, bones, hero, skin, "All");
        AddWeapon(weapon);
     
        animator = gameObject.AddComponent<Animator>();          //动画播放
        // The controller asset name is the hero name in lower case.
        animator.runtimeAnimatorController = AssetBundleManager.Instance.LoadAsset("Hero",hero,hero.ToLower()) as RuntimeAnimatorController;
        // The animator still evaluates while culled but skips writing transforms for off-screen
        // avatars.
        animator.cullingMode = AnimatorCullingMode.CullUpdateTransforms;
        return false;
    }
    /// <summary>
    /// 检查热更脚本
    /// </summary>
    /// <param name="hero"></param>
    public void CheckHotUpdate(string hero)
    {
        var luaName = hero + "Avatar";
        if (!LuaManager.Instance.ContainsLuaScript(luaName))
            return;
        LuaManager.Instance.InitLuaTable(luaName, luaName, this,out luaObject);
    }
    /// <summary>
    /// 换皮肤
    /// </summary>
    public void ChangeSkin(string skin, string suffix = "All")
    {
      // Skips work when this suffix already has this skin.
      if(this.skin.ContainsKey(suffix)&& this.skin[suffix].Equals(skin))    //避免重复换肤
            return; 
        this.skin[suffix] = skin;
        AvatarSystem.Instance.ChangeSkin(bodySkin, bones, hero, skin,"All");
    }

    /// <summary>
    /// 播放动画，replay为true时从头播放
    /// </summary>
    public void PlayAnimation(AvatarAnimation animation, bool replay)
    {
        if (ExecuteFunction("playAnimation", animation.ToString(), replay))
            return;
        animator.speed = 1;
        // Normalized time 0 restarts the state; negative infinity leaves Unity's default, so a
        // state already playing continues.
        animator.Play(animation.ToString(), 0, replay ? 0f : float.NegativeInfinity);
    }

    #region  换武器
    /// <summary>
    /// Parallel arrays with one slot per WeaponPos mount under the avatar.
    /// </summary>
    AvatarSystem.WeaponInfo[] weaponInfos;
    WeaponPos[] weaponPos;
    GameObject[] weaponObjects;
 
    /// <summary>
    /// 换武器
    /// </summary>
    public void AddWeapon(string weapon)
    {
        if (weapon.Equals(this.weapon))      //避免重复换武器
            return;
        this.weapon = weapon;

        // Records the weapon before Lua may take over, so a repeat call is skipped either way.
        if (ExecuteFunction("addWeapon", weapon))
            return;
        for (int i = 0; i < weaponInfos.Length; i++)
        {
            // Removes the previously mounted weapon so each mount holds one instance.
            if (weaponObjects[i] != null)
                Destroy(weaponObjects[i]);
            var instantiate = Pool.Instantiate("Hero", hero, weapon);
            weaponObjects[i] = instantiate.gameObject;
            instantiate.transform.SetParent(weaponPos[i].transform);      //极端情况下  角色显示出来之前就已经被重置与对象池  需判空
            // Zeroing the local offset, rotation and scale makes the weapon sit exactly on its
            // mount.
            instantiate.transform.localPosition = Vector3.zero;            //必须要重置武器的坐标和角度
            instantiate.transform.localScale = Vector3.one;
            instantiate.transform.localEulerAngles = Vector3.zero;

            weaponInfos[i] = new AvatarSystem.WeaponInfo();
            weaponInfos[i].renderers = instantiate.GetComponentsInChildren<Renderer>();
            weaponInfos[i].meshs = instantiate.GetComponentsInChildren<MeshFilter>();
        }
    }

    /// <summary>
    /// 切换武器
    /// </summary>
    public void ChangeWeapon(string weapon)
    {
        if (ExecuteFunction("changeWeapon", weapon))
            return;
        // Loads or reuses the cached template parts for this hero and weapon.
        var info = AvatarSystem.Instance.GetWeaponInfo(hero, weapon);
        for (int i = 0; i < weaponInfos.Length; i++)
        {
            var weaponInfo = weaponInfos[i];
            // Pairs parts by index, so the template must have at least as many renderers and mesh
            // filters as the mounted weapon.
            for (int j = 0; j < weaponInfo.renderers.Length; j++)
            {
                weaponInfo.renderers[j].materials = info.renderers[j].materials;
                weaponInfo.meshs[j].mesh = info.meshs[j].mesh;
            }
        }
    }

    #endregion

    public void Close()
    {
        // Returns the avatar to the generic pool; isInit stays true, so a reused avatar skips
        // Initialized.
        GenericityPool<MyAvatar>.SaveGameObject(this);
    }
}

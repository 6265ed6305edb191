/*
 * Holds the single xLua environment for the game, with Lua scripts loaded from disk in the editor
 * and from registered byte arrays elsewhere. LoadLuaScript stores the script bytes by name and
 * then binds the onUpdate and addWeapon delegates from Lua globals. InitLuaTable runs a module
 * with require, and Get reads globals into C# values. OnUpdate, AddWeapon and Tick forward to Lua
 * once bound, and Dispose clears the delegates before releasing the environment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using XLua;

public class LuaManager
{
    private static readonly object obj = new object();
    private static LuaManager instance;
    /// <summary>
    /// Lazy singleton: the second null check inside the lock keeps two threads from both creating
    /// an instance.
    /// </summary>
    public static LuaManager Instance
    {
        get
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new LuaManager();
                    }
                }
            }
            return instance;
        }
    }

    /// <summary>
    /// lua代码解密秘钥，不要修改，修改后之前加密的代码无法运行
    /// </summary>
    static string key = "BgIAAACkAABSU0ExAAQAAAEAAQCFKgkhy/eOeGiJWkM+UulLGeuiGRjn/X1MK77deQ85zHYEh9Q+YxuNUHl4Y3va1lZrUrfJasEQOHC+fE36BWbPnPQcvudPPwWK5cKBpfhkUFEcjC4InM8wjPKuebj8SQJnWtY++STQd09lpnJZ9uu/DwqzFWUKOtLrrogMzdfIqw==";
    /// <summary>
    /// Editor-only root that MyLoader searches recursively for .lua files.
    /// </summary>
    DirectoryInfo file = new DirectoryInfo(Application.dataPath + "/Editor/LuaScripts");
    LuaEnv luaEnv;
    // 内部metatable，这个不释放，否则虚拟机关闭后重新加这个功能会无效
    LuaTable metaTable;

    Action<float> onUpdate;

    Action<string, Define.Weapon> addWeapon;

    /// <summary>
    /// Script bytes keyed by file name without extension; read by the player-build loader and by
    /// ContainsLuaScript.
    /// </summary>
    Dictionary<string, byte[]> luaByteScriptes;
    /// <summary>
    /// 引擎激活：执行帧
    /// </summary>
    /// <param name="time"></param>
    public void OnUpdate(float time)
    {
        if (onUpdate != null)
        {
            onUpdate(time);
        }
    }


    /// <summary>
    /// 初始化各种变量
    /// </summary>
    private LuaManager()
    {
        luaEnv = new LuaEnv();
        metaTable = luaEnv.NewTable();
        metaTable.Set("__index", luaEnv.Global);
        luaByteScriptes = new Dictionary<string, byte[]>();
        // Editor builds read .lua files straight from disk; any other platform serves registered
        // bytes through me, wrapped in xLua's SignatureLoader with the key above.
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            luaEnv.AddLoader(MyLoader);
        }
        else
        {
            luaEnv.AddLoader(new SignatureLoader(key, me));
        }
    }

    public void InitFunction()
    {
        // Each delegate is bound once; a later call only fills in the ones still null.
        if (onUpdate == null)
        {
            InitLuaTable("OnUpdate");
            Get<string, Action<float>>("onUpdate", out onUpdate);
        }

        if (addWeapon == null)
        {
            InitLuaTable("WeaponTable");
            Get<string, Action<string, Define.Weapon>>("addWeapon", out addWeapon);
        }
    }

    public void LoadLuaScript(UnityEngine.Object[] luas)
    {

        foreach (UnityEngine.Object l in luas)
        {
            TextAsset textAsset = l as TextAsset;
            if (textAsset == null)
            {
                Debug.LogError((l != null ? l.name : "") + "   这个lua代码读不到");
                continue;
            }
            // Dictionary.Add throws if two assets share a name without extension, e.g. a.lua.txt
            // and a.lua.bytes both become "a.lua".
            luaByteScriptes.Add(Path.GetFileNameWithoutExtension(textAsset.name), textAsset.bytes);
        }
        InitFunction();

    }

    byte[] MyLoader(ref string filepath)
    {
        byte[] bytes = null;
        // bytes stays null when no file named filepath + ".lua" is found, which tells xLua this
        // loader has nothing.
        FindLuaScript(file, filepath, ref bytes);
        return bytes;
    }
    void FindLuaScript(FileSystemInfo dirInfo, string fileName, ref byte[] bytes)
    {
        FileSystemInfo[] fileInfos = ((DirectoryInfo)dirInfo).GetFileSystemInfos();
        foreach (FileSystemInfo f in fileInfos)
        {
            // Unity .meta files are skipped; subdirectories are searched depth first.
            if (f.Extension == ".meta")
            {
                continue;
            }
            FileInfo fileInfo = f as FileInfo;
            if (null != fileInfo)
            {
                if (fileInfo.Name.Equals(fileName + ".lua"))
                {
                    bytes = File.ReadAllBytes(fileInfo.FullName);
                    break;
                }
            }
            else
            {
                FindLuaScript(f, fileName, ref bytes);
            }
        }
    }
    /// <summary>
    /// 初始化lua表
    /// </summary>
    public void InitLuaTable(string script, string chunkName, object obj, out LuaObject luaObject)
    {

        // Lua's require runs a module only once and keeps it in package.loaded, so repeating this
        // call does not run the module body again.
        luaEnv.DoString("require '" + script + "'", chunkName);

        // The module must define a global named csharpCallLua plus the script name, e.g.
        // csharpCallLuaRaderImage; if it is missing, luaObject stays null and start is not called.
        Get("csharpCallLua" + script, out luaObject);
        if (luaObject == null)
        {
            UnityEngine.Debug.Log("csharpCallLua" + script + "找不到该table");
            return;
        }
        luaObject.start(obj);

    }

    public void InitLuaTable(string script)
    {
        // The check uses luaByteScriptes on every platform, so a script must be registered through
        // LoadLuaScript even in the editor, where its source is read from disk.
        if (!ContainsLuaScript(script))
        {
            return;
        }

        luaEnv.DoString("require '" + script + "'");
    }

    public void Get<TKey, TValue>(TKey key, out TValue value)
    {
        luaEnv.Global.Get(key, out value);
    }

    public bool ContainsLuaScript(string script)
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return luaByteScriptes.ContainsKey(script);
        }
        else
        {
            return luaByteScriptes.ContainsKey(script);
        }
        
    }



    public void AddWeapon(string hero, Define.Weapon weapon)
    {
         if (addWeapon != null)
        {
             addWeapon(hero, weapon);
        }
  
    }

    /// <summary>
    /// 引动垃圾回收
    /// </summary>
    public void Tick()
    {
        luaEnv.Tick();
    }

    /// <summary>
    /// 释放数据
    /// </summary>
    public void Dispose()
    {
        // The delegates point at Lua functions, so they are dropped before the environment is
        // disposed.
        onUpdate = null;
        addWeapon = null;
        luaEnv.Dispose();
    }

    /// <summary>
    /// Serves a registered script by exact name, or null so that the next loader can try.
    /// </summary>
    private byte[] me(ref string filepath)
    {
        if (luaByteScriptes.ContainsKey(filepath))
        {
            return luaByteScriptes[filepath];
        }
        return null;
    }
}

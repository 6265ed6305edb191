/*
 * Binds this preview image to the Lua table "HeroPreview" on Awake, then forwards init, change and
 * close requests to functions of that table. Each call is skipped while no Lua binding exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroPreview : HotUpdateMono
{
    private MyAvatar currentHero;
    Image tower;
    private void Awake()
    {
        tower = GetComponent<Image>();
        LuaManager.Instance.InitLuaTable("HeroPreview", "HeroPreview", this, out luaObject);
        UIRoot.Instance.onDestroy += ONDestroy;
    }

    public void Init(int id)
    {
        if (luaObject != null)
        {
            luaObject.executeFunction(this, "init", id);
        }
    }

    public void ChangeHeroPreview(string type, string arg)
    {
        if (luaObject != null)
        {
            // The Lua function name is built from type, so type "Skin" calls "changeSkin" with
            // arg.
            luaObject.executeFunction(this, "change" + type, arg);
        }
    }

    public void Close()
    {
        if (luaObject != null)
        {
            luaObject.executeFunction(this, "close");
        }
    }
}

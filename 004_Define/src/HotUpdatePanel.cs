/*
 * Panel whose lifecycle is handled in Lua. OnStart points the panel's Canvas at the main camera,
 * binds the Lua table named after the GameObject and calls its onStart. Each later enter, exit,
 * pause or resume hook calls the matching Lua function when a binding exists.
 */
using UnityEngine;

public class HotUpdatePanel : PanelBase
{
    public override void OnStart()
    {
        GetComponent<Canvas>().worldCamera = Camera.main;
        // Instantiated copies carry a "(Clone)" suffix, so "ShopPanel(Clone)" binds the script
        // "ShopPanel".
        RegisterLuaScript(gameObject.name.Replace("(Clone)", string.Empty));
        if (luaObject != null)
        {
            luaObject.executeFunction(this, "onStart");
        }
    }

    public override void OnPanelEnter()
    {
        if (luaObject != null)
        {
            luaObject.executeFunction(this, "onPanelEnter");           
        }
    }

    public override void OnPanelExit()
    {
        if (luaObject != null)
        {
            luaObject.executeFunction(this, "onPanelExit");
        }
    }

    public override void OnPanelPause()
    {
        if (luaObject != null)
        {
            luaObject.executeFunction(this, "onPanelPause");
        }
    }

    public override void OnPanelResume()
    {
        if (luaObject != null)
        {
            luaObject.executeFunction(this, "onPanelResume");
        }
    }
}

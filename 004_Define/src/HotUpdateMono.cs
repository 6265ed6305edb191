/*
 * Ties a GameObject to a Lua table and tears that binding down when either the object or UIRoot is
 * destroyed. RegisterLuaScript creates the binding and hooks UIRoot's onDestroy. ExecuteFunction
 * and IsContainsFunction report false while no binding exists. ONDestroy lets the Lua side clean
 * up once, then drops the reference so later calls see no binding.
 */
using UnityEngine;

public class HotUpdateMono : MonoBehaviour
{
    protected LuaObject luaObject;
    public LuaObject LuaObject { get { return luaObject; } }
    public virtual void RegisterLuaScript(string script)
    {
        try
        {
            if (UIRoot.Instance != null)
            {
                // Any earlier hook is removed first, so registering twice adds the destroy hook
                // once.
                UIRoot.Instance.onDestroy -= ONDestroy;
                UIRoot.Instance.onDestroy += ONDestroy;
            }

            LuaManager.Instance.InitLuaTable(script, script, this, out luaObject);
        }
        catch(System.Exception ex)
        {
            // A failed registration is only logged, and the caller sees no exception.
            Debug.LogError(ex.ToString());
        }
    }
    public bool ExecuteFunction(string function, params object[] args)
    {
        try
        {
            if (luaObject == null)
            {
                return false;
            }
            // Any exception from the Lua call is swallowed and reported as false, the same result
            // as having no binding.
            return luaObject.executeFunction(this, function, args);
        }
        catch (System.Exception)
        {

        }

        return false;
    }

    public bool IsContainsFunction(string function)
    {
        if (luaObject == null)
        {
            return false;
        }
        return luaObject.isContainsFunction(this, function);
    }
    private void OnDestroy()
    {
        if (UIRoot.Instance != null)
        {
            // Unhooking first keeps UIRoot from calling back into this component after it is gone.
            UIRoot.Instance.onDestroy -= ONDestroy;
        }
        ONDestroy();
    }
    protected virtual void ONDestroy()
    {
        try
        {
            if (luaObject != null)
            {
                luaObject.onDestroy(this);
                luaObject = null;
            }
        }
        catch (System.Exception)
        {

        }
    }
}

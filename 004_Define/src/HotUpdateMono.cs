using UnityEngine;

public class HotUpdateMono : MonoBehaviour
{
    protected LuaObject luaObject;
    public LuaObject LuaObject { get { return luaObject; } }
    /// <summary>
    /// Registration errors are logged, not rethrown, so luaObject may stay null. The other members
    /// check for that.
    /// </summary>
    public virtual void RegisterLuaScript(string script)
    {
        try
        {
            if (UIRoot.Instance != null)
            {
                // The hook is added on every call, so registering twice adds the destroy hook
                // twice.
                UIRoot.Instance.onDestroy += ONDestroy;
            }

            LuaManager.Instance.InitLuaTable(script, script, this, out luaObject);
        }
        catch(System.Exception ex)
        {
            Debug.LogError(ex.ToString());
        }
    }
    /// <summary>
    /// Returns false when no script is bound or the call throws; exceptions are silently swallowed.
    /// </summary>
    public bool ExecuteFunction(string function, params object[] args)
    {
        try
        {
            if (luaObject == null)
            {
                return false;
            }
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
    protected virtual void ONDestroy()
    {
        try
        {
            if (luaObject != null)
            {
                luaObject.onDestroy(this);
                // Clearing luaObject makes later calls no-ops and makes a repeated ONDestroy
                // harmless.
                luaObject = null;
            }
        }
        catch (System.Exception)
        {

        }
    }
}

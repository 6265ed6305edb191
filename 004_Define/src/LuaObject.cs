/// <summary>
/// Lua object contract: start, run or probe a named function, and destroy.
/// </summary>
public interface LuaObject
{
    void start(object obj);
    bool executeFunction(object obj, string function,params object[] args);
    bool isContainsFunction(object obj, string function);
    void onDestroy(object obj);
}

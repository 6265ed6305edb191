// Stand-in for xLua's XLua.LuaDLL: the raw Lua C API calls xLua-generated code makes, over KeraLua's native Lua 5.4.
using System;
using System.Runtime.InteropServices;
using KeraLua;

namespace XLua.LuaDLL
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        // Registry keys of the Lua helpers LuaEnv installs for the protected table access.
        internal const string PGetTable = "xlua_pgettable", PSetTable = "xlua_psettable";

        static KeraLua.Lua S(IntPtr L) => KeraLua.Lua.FromIntPtr(L);

        public static void lua_getref(IntPtr L, int reference) => S(L).RawGetInteger(LuaRegistry.Index, reference);

        public static int load_error_func(IntPtr L, int reference)
        {
            var s = S(L);
            s.RawGetInteger(LuaRegistry.Index, reference);
            return s.GetTop();
        }

        public static void xlua_pushasciistring(IntPtr L, string str) => lua_pushstring(L, str);

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null) S(L).PushNil(); else S(L).PushString(str);
        }

        // t[k] under pcall, t at idx, k on top: replaces k by the value; returns 0 or the error status (message on top).
        public static int xlua_pgettable(IntPtr L, int idx) => ProtectedCall(L, idx, PGetTable, 1);

        internal static int xlua_psettable(IntPtr L, int idx) => ProtectedCall(L, idx, PSetTable, 2);

        static int ProtectedCall(IntPtr L, int idx, string helper, int n)
        {
            var s = S(L);
            idx = s.AbsIndex(idx);
            s.GetField(LuaRegistry.Index, helper);
            s.PushCopy(idx);
            s.Rotate(-n - 2, 2);
            return (int)s.PCall(n + 1, n == 1 ? 1 : 0, 0);
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc) => (int)S(L).PCall(nArgs, nResults, errfunc);

        public static void lua_settop(IntPtr L, int newTop) => S(L).SetTop(newTop);

        public static void lua_pushvalue(IntPtr L, int idx) => S(L).PushCopy(idx);

        public static void lua_remove(IntPtr L, int idx) => S(L).Remove(idx);

        public static bool lua_isfunction(IntPtr L, int idx) => S(L).Type(idx) == LuaType.Function;

        public static bool lua_toboolean(IntPtr L, int idx) => S(L).ToBoolean(idx);
    }
}

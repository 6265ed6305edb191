#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

namespace XLua.CSObjectWrap
{
    public class LuaObjectBridge : LuaBase, LuaObject
    {
        public LuaObjectBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new LuaObjectBridge(reference, luaenv);
        }
        
        public void start(object obj)
        {
            RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
			LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "start");
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }

            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function start");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }

            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
                        
translator.PushAny(L, obj);
            if (LuaAPI.lua_pcall(L, 2, 0, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        public bool executeFunction(object obj, string function, object[] args)
        {
            RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
			LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "executeFunction");
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }

            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function executeFunction");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }

            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
                        
translator.PushAny(L, obj);
            LuaAPI.lua_pushstring(L, function);
            if (args != null)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    translator.PushAny(L, args[i]);
                }
            }
            if (LuaAPI.lua_pcall(L, 3 + (args == null ? 0 : args.Length), 1, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            bool __csret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __csret;
        }
        public bool isContainsFunction(object obj, string function)
        {
            RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
			LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "isContainsFunction");
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }

            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function isContainsFunction");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }

            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
                        
translator.PushAny(L, obj);
            LuaAPI.lua_pushstring(L, function);
            if (LuaAPI.lua_pcall(L, 3, 1, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            bool __csret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __csret;
        }
        
        public void onDestroy(object obj)
        {
            RealStatePtr L = luaEnv.L;
			int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
			LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "onDestroy");
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }

            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function onDestroy");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }

            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
                        
translator.PushAny(L, obj);
            if (LuaAPI.lua_pcall(L, 2, 0, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_settop(L, errFunc - 1);
        }
    }
}

// Stand-in for xLua's LuaBase, LuaTable and LuaFunction: C# handles on Lua values held by a registry reference.
using System;
using KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected bool disposed;
        protected internal readonly int luaReference;
        protected internal readonly LuaEnv luaEnv;

        public LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        ~LuaBase()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposeManagedResources)
        {
            if (disposed) return;
            // Both an explicit Dispose and the finalizer only queue the registry reference, and
            // LuaEnv.Tick or LuaEnv.Dispose frees it later. xLua's own LuaBase frees the reference
            // at once on an explicit Dispose and queues it only from the finalizer.
            if (luaReference != 0 && luaEnv != null) luaEnv.ReleaseRef(luaReference);
            disposed = true;
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            luaEnv.CheckAlive();
            var s = luaEnv.state;
            IntPtr L = luaEnv.L;
            int oldTop = s.GetTop();
            s.RawGetInteger(LuaRegistry.Index, luaReference);
            luaEnv.translator.PushAny(L, key);
            if (LuaAPI.xlua_pgettable(L, -2) != 0)
            {
                string err = s.ToString(-1);
                s.SetTop(oldTop);
                throw new LuaException(err);
            }
            try
            {
                if (s.IsNil(-1) && typeof(TValue).IsValueType && Nullable.GetUnderlyingType(typeof(TValue)) == null)
                    throw new InvalidCastException("can not assign nil to " + typeof(TValue));
                value = (TValue)luaEnv.translator.GetObject(s, -1, typeof(TValue));
            }
            finally
            {
                s.SetTop(oldTop);
            }
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            luaEnv.CheckAlive();
            var s = luaEnv.state;
            IntPtr L = luaEnv.L;
            int oldTop = s.GetTop();
            s.RawGetInteger(LuaRegistry.Index, luaReference);
            luaEnv.translator.PushAny(L, key);
            luaEnv.translator.PushAny(L, value);
            int status = LuaAPI.xlua_psettable(L, -3);
            string err = status != 0 ? s.ToString(-1) : null;
            s.SetTop(oldTop);
            if (err != null) throw new LuaException(err);
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        // Calls the function with args; returns its first result converted to returnType (null for void).
        internal object Invoke(object[] args, Type returnType)
        {
            luaEnv.CheckAlive();
            var s = luaEnv.state;
            IntPtr L = luaEnv.L;
            int oldTop = s.GetTop();
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            s.RawGetInteger(LuaRegistry.Index, luaReference);
            foreach (object a in args) luaEnv.translator.PushAny(L, a);
            bool wantResult = returnType != typeof(void);
            if (s.PCall(args.Length, wantResult ? 1 : 0, errFunc) != LuaStatus.OK) luaEnv.ThrowExceptionFromError(oldTop);
            try
            {
                return wantResult ? luaEnv.translator.GetObject(s, errFunc + 1, returnType) : null;
            }
            finally
            {
                s.SetTop(oldTop);
            }
        }
    }
}

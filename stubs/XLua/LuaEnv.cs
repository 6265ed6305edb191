// Stand-in for xLua's LuaEnv (and LuaException): one Lua 5.4 VM from NLua, with xLua's DoString, require loaders, Global and ref upkeep.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        NLua.Lua nlua;
        internal KeraLua.Lua state;
        readonly List<CustomLoader> customLoaders = new List<CustomLoader>();
        readonly ConcurrentQueue<int> releasedRefs = new ConcurrentQueue<int>();
        readonly KeraLua.LuaFunction searcher;
        internal bool disposed;

        public IntPtr L { get; private set; }
        public int errorFuncRef { get; private set; }
        public ObjectTranslator translator;
        public LuaTable Global { get; private set; }

        const string Setup = @"
local searcher = ...
local registry, traceback = debug.getregistry(), debug.traceback
registry.xlua_pgettable = function(t, k) return t[k] end
registry.xlua_psettable = function(t, k, v) t[k] = v end
table.insert(package.searchers, 2, function(name)
    local f, extra, failed = searcher(name)
    if failed then error(extra, 0) end
    return f, extra
end)
return function(e) if type(e) == 'string' then return traceback(e, 2) end return e end";

        public LuaEnv()
        {
            nlua = new NLua.Lua();
            state = nlua.State;
            state.Encoding = Encoding.UTF8;
            L = state.Handle;
            translator = new ObjectTranslator(this, nlua);
            searcher = LoadFromCustomLoaders;
            if (state.LoadString(Setup, "xlua_setup") != LuaStatus.OK) throw new LuaException(state.ToString(-1));
            state.PushCFunction(searcher);
            if (state.PCall(1, 1, 0) != LuaStatus.OK) throw new LuaException(state.ToString(-1));
            errorFuncRef = state.Ref(LuaRegistry.Index);
            state.RawGetInteger(LuaRegistry.Index, 2);
            Global = new LuaTable(state.Ref(LuaRegistry.Index), this);
        }

        // package.searchers entry: returns (chunk, path), (message) when no loader has it, or (nil, error, true) to raise.
        int LoadFromCustomLoaders(IntPtr ptr)
        {
            var s = KeraLua.Lua.FromIntPtr(ptr);
            string name = s.ToString(1);
            try
            {
                foreach (var loader in customLoaders)
                {
                    string path = name;
                    byte[] bytes = loader(ref path);
                    if (bytes == null) continue;
                    if (s.LoadBuffer(bytes, "@" + path) != LuaStatus.OK)
                    {
                        string err = s.ToString(-1);
                        s.PushNil();
                        s.PushString("error loading module " + name + " from CustomLoader, " + err);
                        s.PushBoolean(true);
                        return 3;
                    }
                    s.PushString(path);
                    return 2;
                }
                s.PushString("no such file '" + name + "' in CustomLoaders!");
                return 1;
            }
            catch (Exception e)
            {
                s.PushNil();
                s.PushString("c# exception in LoadFromCustomLoaders:" + e);
                s.PushBoolean(true);
                return 3;
            }
        }

        public void AddLoader(CustomLoader loader)
        {
            customLoaders.Add(loader);
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            CheckAlive();
            int oldTop = state.GetTop();
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            if (state.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName) == LuaStatus.OK)
            {
                if (env != null)
                {
                    state.RawGetInteger(LuaRegistry.Index, env.luaReference);
                    if (state.SetUpValue(-2, 1) == null) state.Pop(1);
                }
                if (state.PCall(0, -1, errFunc) == LuaStatus.OK)
                {
                    state.Remove(errFunc);
                    int top = state.GetTop();
                    if (top == oldTop) return null;
                    var results = new object[top - oldTop];
                    try
                    {
                        for (int i = 0; i < results.Length; i++) results[i] = translator.GetObject(state, oldTop + 1 + i, typeof(object));
                    }
                    finally { state.SetTop(oldTop); }
                    return results;
                }
            }
            ThrowExceptionFromError(oldTop);
            return null;
        }

        public LuaTable NewTable()
        {
            CheckAlive();
            state.NewTable();
            return new LuaTable(state.Ref(LuaRegistry.Index), this);
        }

        public void ThrowExceptionFromError(int oldTop)
        {
            object err = translator.GetObject(state, -1, typeof(object));
            state.SetTop(oldTop);
            if (err is Exception ex) throw ex;
            throw new LuaException(err == null ? "Unknown Lua Error" : err.ToString());
        }

        internal void ReleaseRef(int reference)
        {
            releasedRefs.Enqueue(reference);
        }

        // Frees the registry refs of the LuaBase objects disposed or collected since the last Tick.
        public void Tick()
        {
            while (releasedRefs.TryDequeue(out int r))
            {
                if (!disposed) state.Unref(LuaRegistry.Index, r);
            }
        }

        internal void CheckAlive()
        {
            if (disposed) throw new InvalidOperationException("LuaEnv disposed");
        }

        public void Dispose()
        {
            if (disposed) return;
            Tick();
            disposed = true;
            nlua.Dispose();
            nlua = null;
            state = null;
            L = IntPtr.Zero;
        }
    }
}

// Stand-in for xLua's LuaEnv (and LuaException): one Lua 5.4 VM from NLua, with xLua's DoString, require loaders, Global, CS/typeof and ref upkeep.
using System;
using System.Linq;
using System.Reflection;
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
        readonly KeraLua.LuaFunction searcher, typeAssembly, hasGenericOverload, callNonGeneric;
        internal bool disposed;

        public IntPtr L { get; private set; }
        public int errorFuncRef { get; private set; }
        public ObjectTranslator translator;
        public LuaTable Global { get; private set; }

        const string Setup = @"
local searcher, typeAssembly, hasGenericOverload, callNonGeneric = ...
local function namespace(prefix)
    return setmetatable({}, { __index = function(t, name)
        local full = prefix .. name
        local assembly = typeAssembly(full)
        if assembly then luanet.load_assembly(assembly) end
        local v = assembly and luanet.import_type(full) or namespace(full .. '.')
        rawset(t, name, v)
        return v
    end })
end
CS, typeof = namespace(''), luanet.ctype
local registry, traceback = debug.getregistry(), debug.traceback
local index, nonGeneric = registry.luaNet_indexfunction, setmetatable({}, { __mode = 'k' })
registry.luaNet_indexfunction = function(obj, name)
    local v = index(obj, name)
    if type(v) ~= 'userdata' then return v end
    local mt = getmetatable(obj)
    local known = nonGeneric[mt] or {}
    nonGeneric[mt] = known
    if known[name] == nil then
        known[name] = hasGenericOverload(obj, name) and function(self, ...) return callNonGeneric(self, name, ...) end or false
    end
    return known[name] or v
end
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
            typeAssembly = TypeAssembly;
            hasGenericOverload = HasGenericOverload;
            callNonGeneric = CallNonGeneric;
            if (state.LoadString(Setup, "xlua_setup") != LuaStatus.OK) throw new LuaException(state.ToString(-1));
            state.PushCFunction(searcher);
            state.PushCFunction(typeAssembly);
            state.PushCFunction(hasGenericOverload);
            state.PushCFunction(callNonGeneric);
            if (state.PCall(4, 1, 0) != LuaStatus.OK) throw new LuaException(state.ToString(-1));
            errorFuncRef = state.Ref(LuaRegistry.Index);
            state.RawGetInteger(LuaRegistry.Index, 2);
            Global = new LuaTable(state.Ref(LuaRegistry.Index), this);
        }

        // CS's lookup: the full name of the assembly holding the type of that full name, or nothing.
        static int TypeAssembly(IntPtr ptr)
        {
            var s = KeraLua.Lua.FromIntPtr(ptr);
            string name = s.ToString(1);
            var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetType(name) != null);
            if (assembly == null) return 0;
            s.PushString(assembly.FullName);
            return 1;
        }

        // Where a method name has open generic and plain overloads, Lua calls the plain ones, as xLua binds them (NLua would try a generic one first).
        static MethodInfo[] Overloads(object o, string name)
        {
            return o == null ? new MethodInfo[0] : o.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == name).ToArray();
        }

        int HasGenericOverload(IntPtr ptr)
        {
            var s = KeraLua.Lua.FromIntPtr(ptr);
            var methods = Overloads(translator.GetObject(s, 1, typeof(object)), s.ToString(2));
            s.PushBoolean(methods.Any(m => m.IsGenericMethodDefinition) && methods.Any(m => !m.IsGenericMethodDefinition));
            return 1;
        }

        int CallNonGeneric(IntPtr ptr)
        {
            var s = KeraLua.Lua.FromIntPtr(ptr);
            object target = translator.GetObject(s, 1, typeof(object));
            string name = s.ToString(2);
            int n = s.GetTop() - 2;
            string error = null;
            foreach (MethodInfo m in Overloads(target, name).Where(m => !m.IsGenericMethodDefinition && m.GetParameters().Length == n))
            {
                var args = new object[n];
                try { for (int i = 0; i < n; i++) args[i] = translator.GetObject(s, i + 3, m.GetParameters()[i].ParameterType); }
                catch (Exception) { continue; }
                try
                {
                    translator.PushAny(ptr, m.Invoke(target, args));
                    return 1;
                }
                catch (TargetInvocationException e) { error = e.InnerException.ToString(); }
                break;
            }
            s.PushString(error ?? "invalid arguments to " + name);
            return s.Error();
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
            // This stub disposes even while C# delegates made from Lua functions are still alive.
            // xLua's LuaEnv.Dispose throws an InvalidOperationException ("try to dispose a LuaEnv
            // with C# callback!") in that case.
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

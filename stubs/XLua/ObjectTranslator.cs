// Stand-in for xLua's ObjectTranslator: pushes C# objects to Lua (through NLua's translator) and converts Lua values to C# types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using KeraLua;

namespace XLua
{
    public class ObjectTranslator
    {
        readonly LuaEnv env;
        readonly NLua.Lua nlua;
        readonly Dictionary<Type, Func<int, LuaEnv, LuaBase>> bridgeCreators = new Dictionary<Type, Func<int, LuaEnv, LuaBase>>();

        internal ObjectTranslator(LuaEnv env, NLua.Lua nlua)
        {
            this.env = env;
            this.nlua = nlua;
        }

        public void PushAny(IntPtr L, object o)
        {
            var s = KeraLua.Lua.FromIntPtr(L);
            if (o == null) { s.PushNil(); return; }
            if (o is LuaBase b)
            {
                s.RawGetInteger(LuaRegistry.Index, b.luaReference);
                return;
            }
            if (o is byte[] bytes) { s.PushBuffer(bytes); return; }
            if (o is char) { s.PushInteger(Convert.ToInt64(o, CultureInfo.InvariantCulture)); return; }
            if (L == env.L) { nlua.Push(o); return; }
            nlua.Push(o);
            env.state.XMove(s, 1);
        }

        internal object GetObject(KeraLua.Lua s, int idx, Type type)
        {
            idx = s.AbsIndex(idx);
            LuaType lt = s.Type(idx);
            Type underlying = Nullable.GetUnderlyingType(type);
            if (lt == LuaType.Nil || lt == LuaType.None)
                return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
            if (underlying != null) type = underlying;

            if (lt == LuaType.UserData)
            {
                object o = ToClrObject(s, idx);
                if (o == null || type.IsInstanceOfType(o)) return o;
                if (type.IsEnum && o is IConvertible) return Enum.ToObject(type, o);
                throw Mismatch(s, idx, type);
            }
            if (type == typeof(object))
            {
                switch (lt)
                {
                    case LuaType.Boolean: return s.ToBoolean(idx);
                    case LuaType.Number: return s.IsInteger(idx) ? (object)s.ToInteger(idx) : s.ToNumber(idx);
                    case LuaType.String: return s.ToString(idx, false);
                    case LuaType.Table: return new LuaTable(Ref(s, idx), env);
                    case LuaType.Function: return new LuaFunction(Ref(s, idx), env);
                    case LuaType.LightUserData: return s.ToUserData(idx);
                    default: return null;
                }
            }
            if (type == typeof(string) && (lt == LuaType.String || lt == LuaType.Number))
            {
                s.PushCopy(idx);
                string str = s.ToString(-1, false);
                s.Pop(1);
                return str;
            }
            if (type == typeof(byte[]) && lt == LuaType.String) return s.ToBuffer(idx, false);
            if (type == typeof(bool)) return s.ToBoolean(idx);
            if (lt == LuaType.Number && (type.IsPrimitive || type == typeof(decimal) || type.IsEnum))
            {
                long? i = s.ToIntegerX(idx);
                double d = s.ToNumber(idx);
                bool integral = type.IsEnum || type == typeof(char) || (type.IsPrimitive && type != typeof(float) && type != typeof(double));
                if (type.IsEnum) return Enum.ToObject(type, i ?? (long)d);
                object n = integral ? (object)(i ?? (long)d) : d;
                return Convert.ChangeType(n, type, CultureInfo.InvariantCulture);
            }
            if (type.IsEnum && lt == LuaType.String) return Enum.Parse(type, s.ToString(idx, false));
            if (lt == LuaType.Function)
            {
                if (type == typeof(LuaFunction) || type == typeof(LuaBase)) return new LuaFunction(Ref(s, idx), env);
                if (typeof(Delegate).IsAssignableFrom(type)) return CreateDelegate(type, new LuaFunction(Ref(s, idx), env));
            }
            if (lt == LuaType.Table)
            {
                if (type == typeof(LuaTable) || type == typeof(LuaBase)) return new LuaTable(Ref(s, idx), env);
                if (type.IsArray) return ToArray(s, idx, type.GetElementType());
                if (type.IsGenericType)
                {
                    Type def = type.GetGenericTypeDefinition();
                    Type[] args = type.GetGenericArguments();
                    if (def == typeof(List<>) || def == typeof(IList<>) || def == typeof(IEnumerable<>) || def == typeof(ICollection<>))
                    {
                        var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(args));
                        foreach (object o in ToArray(s, idx, args[0])) list.Add(o);
                        return list;
                    }
                    if (def == typeof(Dictionary<,>) || def == typeof(IDictionary<,>))
                        return ToDictionary(s, idx, args[0], args[1]);
                }
                if (type.IsInterface) return CreateInterfaceBridge(Ref(s, idx), type);
            }
            throw Mismatch(s, idx, type);
        }

        object ToClrObject(KeraLua.Lua s, int idx)
        {
            s.PushCopy(idx);
            if (s != env.state) s.XMove(env.state, 1);
            return nlua.Pop();
        }

        static int Ref(KeraLua.Lua s, int idx)
        {
            s.PushCopy(idx);
            return s.Ref(LuaRegistry.Index);
        }

        static Exception Mismatch(KeraLua.Lua s, int idx, Type type)
        {
            return new InvalidCastException("can not assign a Lua " + s.TypeName(idx) + " to " + type);
        }

        Array ToArray(KeraLua.Lua s, int idx, Type elementType)
        {
            int n = s.RawLen(idx);
            Array array = Array.CreateInstance(elementType, n);
            for (int i = 0; i < n; i++)
            {
                s.RawGetInteger(idx, i + 1);
                try { array.SetValue(GetObject(s, -1, elementType), i); }
                finally { s.Pop(1); }
            }
            return array;
        }

        IDictionary ToDictionary(KeraLua.Lua s, int idx, Type keyType, Type valueType)
        {
            var dict = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(keyType, valueType));
            int top = s.GetTop();
            s.PushNil();
            try
            {
                while (s.Next(idx))
                {
                    object key = GetObject(s, -2, keyType);
                    object value = GetObject(s, -1, valueType);
                    if (key != null) dict[key] = value;
                    s.Pop(1);
                }
            }
            finally { s.SetTop(top); }
            return dict;
        }

        // A Lua function seen as a C# delegate: arguments pushed as by PushAny, first result converted to the return type.
        static Delegate CreateDelegate(Type delegateType, LuaFunction function)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterInfo[] parameters = invoke.GetParameters();
            // A delegate with ref or out parameters throws NotSupportedException in this stub. In
            // xLua, such parameters receive the Lua function's extra return values.
            if (parameters.Any(p => p.ParameterType.IsByRef))
                throw new NotSupportedException("ref/out parameters of " + delegateType + " are not supported");
            ParameterExpression[] ps = parameters.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression args = Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object))));
            MethodInfo call = typeof(LuaFunction).GetMethod(nameof(LuaFunction.Invoke), BindingFlags.Instance | BindingFlags.NonPublic);
            Expression body = Expression.Call(Expression.Constant(function), call, args, Expression.Constant(invoke.ReturnType, typeof(Type)));
            if (invoke.ReturnType != typeof(void)) body = Expression.Convert(body, invoke.ReturnType);
            return Expression.Lambda(delegateType, body, ps).Compile();
        }

        // xLua's generated bridges (XLua.CSObjectWrap.<full name without dots>Bridge, static __Create(int, LuaEnv)) implement interfaces over a table.
        object CreateInterfaceBridge(int reference, Type interfaceType)
        {
            if (!bridgeCreators.TryGetValue(interfaceType, out var creator))
            {
                string name = "XLua.CSObjectWrap." + interfaceType.FullName.Replace(".", "").Replace("+", "") + "Bridge";
                Type bridge = interfaceType.Assembly.GetType(name)
                    ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
                MethodInfo create = bridge?.GetMethod("__Create", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(int), typeof(LuaEnv) }, null);
                if (create == null)
                {
                    env.ReleaseRef(reference);
                    throw new InvalidCastException("This type must add to CSharpCallLua: " + interfaceType);
                }
                creator = (Func<int, LuaEnv, LuaBase>)create.CreateDelegate(typeof(Func<int, LuaEnv, LuaBase>));
                bridgeCreators[interfaceType] = creator;
            }
            return creator(reference, env);
        }
    }
}

// Stand-in for xLua's code-generation attributes (LuaCallCSharp, CSharpCallLua, GCOptimize): markers only, bindings here are by reflection.
using System;

namespace XLua
{
    public enum OptimizeFlag
    {
        Default = 0,
        PackAsTable = 1,
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event)]
    public class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute() { }

        // Takes the project's own XLua.GenFlag (declared in its assembly, hence object here).
        public LuaCallCSharpAttribute(object flag) { }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Property | AttributeTargets.Field)]
    public class CSharpCallLuaAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Class)]
    public class GCOptimizeAttribute : Attribute
    {
        public GCOptimizeAttribute(OptimizeFlag flag = OptimizeFlag.Default) { }
    }
}

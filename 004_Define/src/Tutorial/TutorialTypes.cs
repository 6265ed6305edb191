/*
 * Declares an adder interface and enum marked for Lua access, plus a two-field struct.
 */
using XLua;

namespace Tutorial
{
    [LuaCallCSharp(GenFlag.No)]
    public interface ICalc
    {
        int add(int a, int b);
    }

    public struct Param1
    {
        public int x;
        public string y;
    }

    [LuaCallCSharp(GenFlag.No)]
    public enum TestEnum
    {
        E1 = 0,
        E2 = 1,
    }
}

/*
 * XLua CSharpCallLua lets Lua functions bind to this delegate, including its out and ref
 * parameters.
 */
using XLua;

[CSharpCallLua]
public delegate int TestOutDelegate(HotfixCalc calc, int a, out double b, ref string c);

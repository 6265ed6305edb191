// Stand-in helper for the analytics SDKs (ReYun, Umeng): one recorded call, the SDK method's name and its arguments.
using System.Collections.Generic;

public sealed class SdkEvent
{
    public readonly string Method;
    public readonly object[] Args;

    public SdkEvent(string method, params object[] args)
    {
        Method = method;
        Args = args;
    }

    public override string ToString()
    {
        var parts = new List<string>();
        foreach (object a in Args) parts.Add(a is string[] arr ? "[" + string.Join(", ", arr) + "]" : a == null ? "null" : a.ToString());
        return Method + "(" + string.Join(", ", parts) + ")";
    }
}

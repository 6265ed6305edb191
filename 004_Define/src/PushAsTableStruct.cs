/*
 * XLua passes this two-int struct to Lua packed as a table.
 */
using XLua;

[GCOptimize( OptimizeFlag.PackAsTable )]
public struct PushAsTableStruct
{
    public int x;
    public int y;
}

/*
 * Keeps a clock offset equal to the mean of the last listlimit spans passed to Add; Now returns
 * local time plus that offset.
 */
using System;
using System.Collections.Generic;

public static class XTime
{
    public static TimeSpan span;
    public static List<TimeSpan> SpanList = new();
    public static int listlimit = 20;

    public static DateTime Now
    {
        get { return DateTime.Now + span; }
    }

    public static void Add(TimeSpan timespan)
    {
        var temp = TimeSpan.Zero;
        if (SpanList.Count >= listlimit) SpanList.RemoveAt(0);
        SpanList.Add(timespan);

        for (int i = 0; i < SpanList.Count; i++)
        {
            temp += SpanList[i];
        }

        // Example: spans of 2 s and 4 s give an offset of 3 s.
        double spantem = temp.Ticks / SpanList.Count;

        span = new((long)spantem);
    }
}

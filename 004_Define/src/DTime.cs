/*
 * Gives a clock corrected by a server offset. Add keeps at most listlimit recent offsets, dropping
 * the oldest, and stores their mean in span, which Now adds to the local time.
 */
using System;
using System.Collections.Generic;

public static class DTime
{
	public static DateTime Now
	{
		get
		{
			return DateTime.Now + DTime.span;
		}
	}

	public static void Add(TimeSpan timespan)
	{
		TimeSpan timeSpan = TimeSpan.Zero;
		if (DTime.SpanList.Count >= DTime.listlimit)
		{
			DTime.SpanList.RemoveAt(0);
		}
		DTime.SpanList.Add(timespan);
		for (int i = 0; i < DTime.SpanList.Count; i++)
		{
			timeSpan += DTime.SpanList[i];
		}
		// The tick total is divided as a long, so offsets of 3 and 4 ticks average to 3.
		double num = timeSpan.Ticks / DTime.SpanList.Count;
		DTime.span = new TimeSpan((long)num);
	}

	public static List<TimeSpan> SpanList = new List<TimeSpan>();

	public static TimeSpan span;

	public static int listlimit = 20;
}

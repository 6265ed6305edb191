/*
 * Stores a minimum and a span, taken from numbers or from "min~max" text. Each read of Value draws
 * a fresh random float from min toward max, with max itself excluded, or returns min when no max
 * was given.
 */
using System;

namespace Logic
{
	public class Range
	{
		private float Min;
		private float range;
		public Range(float min)
		{
			Min = min;
		}
		public Range(float min, float max)
		{
			Min = min;
			range = max - min;
		}
		public Range(string raw)
		{
			if (raw == null)
			{
				Min = 0;
				return;
			}
			string[] tmp = raw.Split('~');
			Min = float.Parse(tmp[0]);
			if (tmp.Length > 1)
			{
				range = float.Parse(tmp[1]) - Min;
			}
		}
		public float Value
		{
			get 
			{
				return (float)(Min + range * random.NextDouble());
			}
		}
		private static Random random = new Random();
	}
}

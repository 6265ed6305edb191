/*
 * Times stretches of code on named lines kept in one dictionary keyed by the Line string, with
 * "Default" used when no line is given. Start opens or restarts a line, Log and Distinct print the
 * time since the line's last point and move that point forward, and End prints the final interval
 * and removes the line. Output goes through the Debug wrapper above, so timings also reach its
 * sinks. Every access to the dictionary holds a lock on it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public static class Sec {
    private static Dictionary<string, TimePoint> Secs = new Dictionary<string, TimePoint>();
    private class TimePoint
    {
        /// <summary>
        /// 标记时间点
        /// </summary>
        public DateTime Point;
        /// <summary>
        /// 这个时间点的名称
        /// </summary>
        public string Name;
        public TimePoint(string name)
        {
            Point = DateTime.Now;
            Name = name;
        }
        /// <summary>
        /// 记录下一个时间点
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string[] NextPoint(string name)
        {
            // Elapsed milliseconds to three decimals, the previous name and the new name, in the
            // order the format strings below expect.
            string[] Result = new string[] { (DateTime.Now - Point).TotalMilliseconds.ToString("0.000"), Name, name };
            //让下一个点成为现在的点，并更新名字
            Point = DateTime.Now;
            Name = name;
            return Result;
        }
    }
    /// <summary>
    /// 统计某段执行的计时开始
    /// </summary>
    public static void Start(string Name = "Start")
    {
        Start(Name, "Default");
    }
    /// <summary>
    /// 记录一个时间点
    /// </summary>
    /// <param name="Name">记录的名字</param>
    public static void Log(string Name)
    {
        Log(Name, "Default");
    }
    /// <summary>
    /// 去掉连续相同的记录点
    /// </summary>
    /// <param name="Name"></param>
    public static void Distinct(string Name)
    {
        Distinct(Name, "Default");
    }
    /// <summary>
    /// 统计某段执行的计时结束
    /// </summary>
    public static void End(string Name = "End")
    {
        End(Name, "Default");
    }
    /// <summary>
    /// 统计某段执行的计时开始
    /// </summary>
    public static void Start(string Name, string Line)
    {
        lock (Secs)
        {
            if (!Secs.ContainsKey(Line))
            {
                Secs.Add(Line, new TimePoint(Name));
            }
            else
            {
                Secs[Line] = new TimePoint(Name);
            }
        }
    }
    /// <summary>
    /// 记录一个时间点
    /// </summary>
    /// <param name="Name">记录的名字</param>
    public static void Log(string Name, string Line)
    {
        lock (Secs)
        {
            // An unknown line starts silently, so the first Log on a line acts like Start.
            if (!Secs.ContainsKey(Line))
            {
                Secs.Add(Line, new TimePoint(Name));
            }
            else
            {
                string[] Result = Secs[Line].NextPoint(Name);
                // For example, a step from "Start" to "Load" that takes 12.5 ms on the default
                // line prints "[Default]:[Start]>>>[Load]used:[12.500ms]".
                Debug.Log(string.Format("[{3}]:[{1}]>>>[{2}]used:[{0}ms]", Result[0], Result[1], Result[2], Line));
            }
        }
    }
    /// <summary>
    /// 去掉连续相同的记录点
    /// </summary>
    /// <param name="Name"></param>
    public static void Distinct(string Name, string Line)
    {
        lock (Secs)
        {
            // Repeated calls with the same name print only once, and unknown lines are ignored;
            // the lock taken again inside Log is re-entered on the same thread.
            if (Secs.ContainsKey(Line) && !Secs[Line].Name.Equals(Name))
            {
                Log(Name, Line);
            }
        }
    }
    /// <summary>
    /// 统计某段执行的计时结束
    /// </summary>
    public static void End(string Name, string Line)
    {
        lock (Secs)
        {
            // End does nothing for a line that was never started or has already ended.
            if (Secs.ContainsKey(Line))
            {
                string[] Result = Secs[Line].NextPoint(Name);
                Debug.Log(string.Format("[{3}]:[{1}]>>>[{2}]used:[{0}ms]", Result[0], Result[1], Result[2], Line));
                Secs.Remove(Line);
            }
        }
    }
}

using Proto;
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.Rendering;

namespace PVPServer.share
{
    /// <summary>
    /// Static playback state that one background thread advances. Current indexes Playing.Line.
    /// </summary>
    public class ReplayManager
    {
        public static Replay Playing;
        public static int Current = 0;
        public static bool Running;

        public static DateTime PlayStart;
        public static Thread Playthread;
        public ReplayManager()
        {
        }

        public void Init()
        {
            Playthread = new Thread(PlayingThread);
        }

        /// <summary>
        /// Running is set to false here and nothing in this class sets it to true. The thread's
        /// loop runs only if Running is true by the time the loop checks it.
        /// </summary>
        public static void Play(Replay replay)
        {
            Playing = replay;
            Current = 0;
            Running = false;
            Thread.Sleep(100);
            PlayStart = XTime.Now;
            // A Thread can be started only once. A second Play call on the same Playthread throws
            // ThreadStateException unless Init creates a new thread first.
            Playthread.Start();
        }

        public void PlayingThread()
        {
            while(Running)
            {
                //前进
                if (float.Parse(Playing.Line[Current].Time) <= (XTime.Now - PlayStart).TotalMilliseconds)
                {
                    Current++;
                }
                //结束
                if (Current >= Playing.Line.Count)
                {
                    Running = false;
                }
                Thread.Sleep(10);
            }
        }
        public void ForceStop()
        {
            Running = false;
        }
    }
    public class Replay
    {
        public GameStartInfo StartInfo;
        public List<TimePoint> Line = new List<TimePoint>();
    }
    /// <summary>
    /// One recorded update; Time holds its offset in milliseconds as a string.
    /// </summary>
    public class TimePoint
    {
        public int ID;
        public string Time;
        public UpdateInfoList Info;

        public TimePoint() { }
        public TimePoint(int id, string time, UpdateInfoList info)
        {
            ID = id;
            Time = time;
            Info = info;
        }
    }
}

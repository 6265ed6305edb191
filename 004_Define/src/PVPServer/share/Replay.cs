using Proto;
using System;
using System.Collections.Generic;
using System.IO;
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
        /// A recorded replay, JSON in the Replay folder under persistentDataPath.
        /// </summary>
        public static Replay Load(string fileName)
        {
            return Json.Get<Replay>(File.ReadAllText(Path.Combine(Application.persistentDataPath, "Replay", fileName)));
        }

        /// <summary>
        /// Stops a replay still playing (its loop sees Running false within the 100 ms), sets up the
        /// battle from the start info as the battle server's GameInfo does, with the round starting
        /// now, then plays the line on a new thread.
        /// </summary>
        public static void Play(Replay replay)
        {
            Playing = replay;
            Current = 0;
            Running = false;
            Thread.Sleep(100);
            PlayStart = XTime.Now;
            if (replay.StartInfo != null)
            {
                replay.StartInfo.StartTime = BitConverter.GetBytes(PlayStart.ToBinary());
                Static.Battle.RoomID = replay.StartInfo.RoomID;
                Static.Match.GameState = MatchState.Confirming;
                Processer.GameInfo(Define.DataZip.Serialize(replay.StartInfo), null);
                foreach (Define.Round round in Static.Battle.Roundlist)
                {
                    round.Left.Colliders = new Logic.Colliders(round.Left);
                    round.Right.Colliders = new Logic.Colliders(round.Right);
                }
            }
            // A Thread can be started only once, so each play gets a new one.
            new ReplayManager().Init();
            Running = true;
            Playthread.Start();
        }

        public void PlayingThread()
        {
            while(Running)
            {
                //前进
                if (float.Parse(Playing.Line[Current].Time) <= (XTime.Now - PlayStart).TotalMilliseconds)
                {
                    Apply(Playing.Line[Current]);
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
        /// <summary>
        /// Feeds the recorded update to the battle as the battle server's sync would, then moves
        /// both sides' colliders to that frame.
        /// </summary>
        static void Apply(TimePoint point)
        {
            try
            {
                Processer.UpdatePV(Define.DataZip.Serialize(point.Info), null);
                Static.Battle.CurrentRound.Left.UpdateColliders(point.ID);
                Static.Battle.CurrentRound.Right.UpdateColliders(point.ID);
            }
            catch (Exception e)
            {
                Debug.Log(e);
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

/*
 * Records a tower's travel as a piecewise timeline in 10 ms units. Poslist holds breakpoints of
 * position and time, and Vellist holds, at the same index, the speed and acceleration in effect
 * from that breakpoint on. Pos finds the segment covering a time by binary search and adds that
 * segment's displacement. Add appends segments, inserting a zero-speed breakpoint where a
 * decelerating segment reaches its cutoff first.
 */
using Proto;
using System;
using System.Collections.Generic;
using System.Linq;
using Define;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
/// <summary>
/// 水车位移处理系统
/// 先按照传统向量，计算出坐标，再计算出横坐标差值，
/// </summary>
namespace Logic
{
    public class TowerTrail_x100
    {
        //Position_x100必定大于1
        public List<TrailSpot_x100> Poslist = new List<TrailSpot_x100>();
        public List<TrailVel_x100> Vellist = new List<TrailVel_x100>();
        public TowerTrail_x100(int firstpos)
        {

            // The first breakpoint is at time 0 with zero velocity, so Pos returns firstpos until
            // a segment is added.
            Poslist.Add(new TrailSpot_x100(firstpos, 0));
            Vellist.Add(new TrailVel_x100());
        }
        /// <summary>
        /// 返回最新发生的变速点
        /// </summary>
        /// <param name="timepoint_x100">时间点，单位10毫秒</param>
        /// <returns></returns>
        public int GetPosIndex(int timepoint_x100)
        {
            // A time before the first breakpoint gives -1 and one after the last gives the last
            // index; otherwise the search keeps Poslist[Startpos] at or before the time. For
            // example, times [0, 100, 250] and 120 give 1.
            if (Poslist[0].Time_100 > timepoint_x100)
                return -1;
            if (Poslist.Count == 1)
                return 0;
            if (Poslist[Poslist.Count - 1].Time_100 < timepoint_x100)
                return Poslist.Count - 1;
            //start listed pos is less than entered time
            //end listed pos is larger than entered time
            #region start>mid>timepoint
            int Startpos = 0;
            int Endpos = Poslist.Count - 1;
            while (Endpos - Startpos > 1)
            {
                if (Poslist[Startpos + (Endpos - Startpos) / 2].Time_100 > timepoint_x100)
                    Endpos = Startpos + (Endpos - Startpos) / 2;
                else
                    Startpos += (Endpos - Startpos) / 2;
            }
            #endregion
            return Startpos;
        }
        public int Pos(int time_x100)
        {
            int poindex = GetPosIndex(time_x100);
            if (poindex == -1)
                return Poslist[0].Pos_x100;
            TrailSpot_x100 position = Poslist[poindex];
            int dis = 0;
            if (poindex <= Vellist.Count - 1)
                dis = Vellist[poindex].Dis_x100(time_x100 - Poslist[poindex].Time_100);
            return position.Pos_x100 + dis;
        }
        [JsonIgnore]
        public int Total { get { return Poslist[0].Pos_x100; } }
        private void AddRaw(TrailVel_x100 vel_x100, int duration_x100)
        {
            TrailSpot_x100 last = Poslist.Last();
            TrailVel_x100 lastvel = Vellist.Last();
            // The new breakpoint is where the previous segment ends after duration_x100, so the
            // duration measures the previous velocity's run and vel_x100 applies only from the new
            // point on.
            Poslist.Add(new TrailSpot_x100(last.Pos_x100 + lastvel.Dis_x100(duration_x100), last.Time_100 + duration_x100));
            Vellist.Add(vel_x100);
        }
        public void Add(TrailVel_x100 vel_x100, int duration_x100)
        {
            TrailSpot_x100 last = Poslist.Last();
            TrailVel_x100 lastvel = Vellist.Last();
            if (lastvel.Acceleration < 0 && lastvel.Speed > 0)
            {
                // maxTime uses the same integer cutoff as Dis_x100; when it falls before duration,
                // a zero-velocity breakpoint goes there and the rest follows. With Speed 300,
                // Acceleration -10 and duration 50, breakpoints come after 30 and then 20 more
                // units.
                int maxTime = lastvel.Speed / -lastvel.Acceleration;
                if (maxTime < duration_x100)
                {
                    AddRaw(new TrailVel_x100(), maxTime);
                    duration_x100 -= maxTime;
                }
            }
            AddRaw(vel_x100, duration_x100);
        }
    }
    /// <summary>
    /// 位置
    /// 
    /// </summary>
    public struct TrailSpot_x100
    {
        public TrailSpot_x100(int pos_x100, int time_x100) { this.Pos_x100 = pos_x100; this.Time_100 = time_x100; }
        /// <summary>
        /// 水车在坐标轴中位置，必须大于1
        /// </summary>
        public int Pos_x100;
        /// <summary>
        /// 时间，单位10毫秒
        /// </summary>
        public int Time_100;
    }
    /// <summary>
    /// 速度和加速度
    /// </summary>
    public struct TrailVel_x100
    {
        public TrailVel_x100(int s = 0, int a = 0)
        {
            Speed = s; Acceleration = a;
        }
        /// <summary>
        /// 水车在横线上的速度
        /// </summary>
        public int Speed;
        /// <summary>
        /// 水车在横线上的加速度
        /// </summary>
        public int Acceleration;
        /// <summary>
        /// 运动的位移，减速到0后不再移动
        /// </summary>
        /// <param name="duration_x100">时长，单位10毫秒</param>
        public int Dis_x100(int duration_x100)
        {
            // Deceleration is limited to maxTime, and a quotient of 0 or less gives 0; with zero
            // or positive acceleration only Speed * duration is used. Speed 300, Acceleration -10
            // and duration 50 give RawDis_x100(30) = 9000 + (-9000 / 200) = 8955.
            if (Acceleration < 0)
            {
                int maxTime =  Speed / -Acceleration;
                return maxTime > 0 ? RawDis_x100(Math.Min(maxTime,duration_x100)) : 0;
            }
            else
                return Speed * duration_x100;
        }
        /// <summary>
        /// 按照给定时间数值和加速度速度计算出来的距离
        /// </summary>
        /// <param name="duration_x100"></param>
        /// <returns></returns>
        public int RawDis_x100(int duration_x100)
        {
            return Speed * duration_x100 + Acceleration * duration_x100 * duration_x100 / 200;
        }
    }
}

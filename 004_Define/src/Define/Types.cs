/*
 * Defines the packed magic-property records a weapon carries, a rage meter that fills with elapsed
 * time, a water tower whose position bounces between Min and Max, and float and x100 velocity
 * pairs with kinematic operators. Wrath counts time in 100 ms units and Tower in 10 ms units, both
 * measured from a start time the caller passes in and read against XTime.Now. Wrath and Tower each
 * convert to and from their Proto message through a constructor, Absorb and a snapshot property.
 */
using System;
using Logic;
using System.IO;
using System.Runtime.InteropServices;
using Path = System.IO.Path;
using UnityEngine;
using Proto;
using Newtonsoft.Json;
namespace Define
{
    #region 类型
    /// <summary>
    /// 魔屋属性，Id长度为8
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 2)]
    public struct MagicProperty
    {
        [FieldOffset(0)] public byte ID;
        [FieldOffset(1)] public byte Level;
        public string StringID { get { return Data.MagicPropertyIntDic[ID]; } }
    }
    /// <summary>
    /// 魔屋属性，每条需要2个byte
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 7)]
    public struct MagicPropertys
    {
        /// <summary>
        /// Count tells how many of the three 2-byte slots at offsets 1, 3 and 5 are in use; the 7
        /// bytes match the space SWeapon reserves at offset 19.
        /// </summary>
        [FieldOffset(0)] public byte Count;
        [FieldOffset(1)] public MagicProperty MP0;
        [FieldOffset(3)] public MagicProperty MP1;
        [FieldOffset(5)] public MagicProperty MP2;
        public MagicProperty this[int index]
        {
            get
            {
                // An index below 0 or at or past Count throws IndexOutOfRangeException; one that
                // passes but is beyond slot 2 returns an empty MagicProperty.
                if (index < Count && index > -1)
                {
                    switch (index)
                    {
                        case 0: return MP0;
                        case 1: return MP1;
                        case 2: return MP2;
                    }
                }
                else
                    throw new IndexOutOfRangeException();
                return new MagicProperty();
            }
        }
    }

    public class Wrath
    {
        public int CurrentTime = 0;
        public int Current = 0;
        /// <summary>
        /// Max is excluded from JSON; Current is capped at Max * 10 = 300 units.
        /// </summary>
        [JsonIgnore]
        public int Max = 30;
        public Wrath(Proto.Wrath w)
        {
            Current = w.Current;
            CurrentTime = w.CurrentTime;
        }
        public Wrath(int current)
        {
            Current = current;
            CurrentTime = 0;
        }
        public Wrath()
        {
        }

        public int GetMilliSec(DateTime start)
        {
            // Returns the 100 ms units elapsed since start, minus the time already folded into
            // Current.
            return (int)((XTime.Now - start).TotalMilliseconds / 100 - CurrentTime);
        }
        public int NewWrath(int t)
        {
            // Negative elapsed time adds nothing, and the sum is capped at Max * 10: Current 280
            // with t 50 gives 300, not 330.
            int add = t >= 0 ? t : 0;
            return add + Current >= Max * 10 ? Max * 10 : add + Current;
        }

        public void Absorb(Proto.Wrath New)
        {
            CurrentTime = New.CurrentTime;
            Current = New.Current;
        }

        public void Freeze(DateTime start)
        {
            // Folds the time since the last mark into Current and moves the mark to now, so
            // repeated calls never count an interval twice. At one unit per 100 ms, an empty meter
            // fills in 30 s.
            int avalibletime = (int)(XTime.Now - start).TotalMilliseconds / 100;
            Current = NewWrath(avalibletime - CurrentTime);
            CurrentTime = avalibletime;
        }

        public Proto.Wrath wrath
        {
            get { return new Proto.Wrath() { Current = Current, CurrentTime = CurrentTime }; }
        }
    }
    public class Tower
    {
        /// <summary>
        /// 塔底
        /// </summary>
        public const int Min = 50;
        /// <summary>
        /// 塔顶
        /// </summary>
        public const int Max = 650;
        /// <summary>
        /// TowerLenth equals Max - Min; one up-and-down cycle is twice that, the 1200 in RawPos.
        /// </summary>
        public const int TowerLenth = 600;
        public SMoveState State;
        public TowerTrail_x100 Trail;
        public Proto.TowerMove Movement;
        /// <summary>
        /// 水塔移动速度0~200
        /// </summary>
        private int Speedmodify = 100;
        /// <summary>
        /// No constructor here sets BI or Trail, so both must be assigned before DistanceofLast is
        /// called.
        /// </summary>
        [JsonIgnore]
        public BattleInfo BI;

        public Tower(Proto.Tower t)
        {

            State = (SMoveState)t.State;
            // Movement stays null when the message has none, and GetSec and the position methods
            // dereference it.
            if (t.Movement != null)
                Movement = t.Movement;
        }
        public Tower(int t)
        {
            State = SMoveState.Stop;
            Movement = new Proto.TowerMove() { Position = t };
        }
        public Tower() { }
        public int SpeedModify
        {
            get { return Speedmodify; }
            set
            {
                if (value != Speedmodify)
                {
                    Speedmodify = value;
                }

            }
        }
        public Proto.Tower tower { get { return new Proto.Tower() { State = (int)State, Movement = Movement }; } }
        /// <summary>
        /// 已经运动了多少个10毫秒
        /// </summary>
        /// <param name="start"></param>
        /// <returns></returns>
        public int GetSec(DateTime start)
        {
            return (int)(XTime.Now - start).TotalMilliseconds / 10 - Movement.CurrentTime;
        }
        public int RawPos(int t)
        {
            int raw = Movement.Position + Movement.Distance(t);
            // Folds unbounded travel into one 1200-unit cycle, so raw at or above Min lands in
            // [50, 1250).
            return Min + (raw - Min) % 1200;
        }
        public int NewPos(int t)
        {
            int raw = RawPos(t);
            // n is the 600-long leg the folded position is on, 0 or 1: leg 0 climbs from Min and
            // leg 1 returns from Max. Raw 700 has offset 650 and n = 1, giving 650 - 50 = 600; raw
            // 300 stays 300.
            int n = (raw - Min - (raw - Min) % TowerLenth) / TowerLenth;
            if (n % 2 == 0)
                return (raw - Min) % TowerLenth + Min;
            else
            {
                return -((raw - Min) % TowerLenth) + Max;
            }
        }
        public bool IsStoped(DateTime start)
        {
            // Move is never stopped and Stop always is; Slide counts as stopped once
            // Movement.Speedof reports zero or less, and any other state counts as moving.
            switch (State)
            {
                case SMoveState.Move: return false;
                case SMoveState.Slide:
                    int t = GetSec(start);
                    return Movement.Speedof(t) <= 0;
                case SMoveState.Stop: return true;
            }
            return false;
        }
        /// <summary>
        /// 最近一段时间内前进了多少
        /// </summary>
        /// <param name="t">时长，单位10毫秒</param>
        /// <returns></returns>
        public int DistanceofLast(int t)
        {
            // Both trail samples use the same 10 ms clock from BI.StartTime, so t = 100 gives the
            // distance covered in the last second.
            int history = (int)(XTime.Now - BI.StartTime).TotalMilliseconds / 10;
            int tnow = Trail.Pos(history);
            int ttemp = Trail.Pos(history - t);
            return tnow - ttemp;
        }
        public void Absorb(Proto.Tower E)
        {
            Movement = E.Movement;
            State = (SMoveState)E.State;
        }
        /// <summary>
        /// 此时水塔是否在向上移动
        /// </summary>
        public bool IsMovingUp(DateTime start)
        {
            int raw = RawPos(GetSec(start));
            int n = TowerLenth;
            // Uses the same leg test as NewPos, so the even leg, where the position grows from
            // Min, counts as moving up.
            if ((raw - Min - (raw - Min) % n) / n % 2 == 0)
                return true;
            else
                return false;
        }
    }
    #endregion
}
namespace Logic
{
    /// <summary>
    /// 向量
    /// </summary>
    public struct Vel
    {
        public Vec2 Speed;
        public Vec2 Acceleration;
        public Vel(Proto.Vel vel)
        {
            Speed = new Vec2(vel.Speed);
            Acceleration = new Vec2(vel.Acceleration);
        }

        public Vel(Vec2 s = new Vec2(), Vec2 a = new Vec2())
        {
            Speed = s;
            Acceleration = a;
        }
        [JsonIgnore]
        public Proto.Vel vel
        {
            get { return new Proto.Vel() { Speed = Speed.vec2, Acceleration = Acceleration.vec2 }; }
        }
        [JsonIgnore]
        public Vel_x100 Vel_x100 { get { return new Vel_x100(Speed.Pos_100, Acceleration.Pos_100); } }
        public static Vel operator +(Vel a, Vel b) //加法重载
        {
            return new Vel(a.Speed + b.Speed, a.Acceleration + b.Acceleration);
        }
        public static Vel operator -(Vel a) //减法重载
        {
            return new Vel(-a.Speed, -a.Acceleration);
        }
        public static Vel operator -(Vel a, Vel b) //减法重载
        {
            return new Vel(a.Speed - b.Speed, a.Acceleration - b.Acceleration);
        }

        public static Vec2 operator ^(Vel a, float t) //乘方重载
        {
            // Displacement after t at constant acceleration: s·t + a·t²/2.
            return a.Speed * t + a.Acceleration * t * t / 2;
        }
        public static Vec2 operator *(Vel a, float t)
        {
            // When y speed and acceleration have opposite signs, time is cut at -Speed.y /
            // Acceleration.y, and the clamped time also drives x. With Speed.y 10, Acceleration.y
            // -2 and t 8, t becomes 5 and y moves 10·5 - 2·25/2 = 25. A zero Speed.y with nonzero
            // acceleration moves nothing for positive t.
            if (a.Acceleration.y == 0)
            {
                return a ^ t;
            }
            else
            {
                return a ^ (a.Speed.y * a.Acceleration.y > 0 ? t : Math.Min(-a.Speed.y / a.Acceleration.y, t));
            }
        }
        public static Vec2 operator /(Vel a, float t) //除法重载
        {
            return a.Speed + a.Acceleration * t;
        }

        public Vel FreezeTower(float t)
        {
            // Keeps only the y motion at time t, zeroing speed and acceleration once y speed is at
            // or below zero: Speed.y 10 and Acceleration.y -2 at t 3 give (4, -2), and at t 6 give
            // (0, 0).
            return new Vel(new Vec2(0, Speed.y + Acceleration.y * t <= 0 ? 0 : Speed.y + Acceleration.y * t), new Vec2(0, Speed.y + Acceleration.y * t <= 0 ? 0 : Acceleration.y));
        }

        public override string ToString()
        {
            return string.Format("[{0},{1}]", Speed, Acceleration);
        }
    }
    /// <summary>
    /// 向量
    /// </summary>
    public struct Vel_x100
    {
        public Vec2_x100 Speed;
        public Vec2_x100 Acceleration;
        public Vel_x100(Proto.Vel_x100 vel_x100)
        {
            Speed = new Vec2_x100(vel_x100.Speed);
            Acceleration = new Vec2_x100(vel_x100.Acceleration);
        }

        public Vel_x100(Vec2_x100 s = new Vec2_x100(), Vec2_x100 a = new Vec2_x100())
        {
            Speed = s;
            Acceleration = a;
        }
        public Proto.Vel_x100 vel_x100
        {
            get { return new Proto.Vel_x100() { Speed = Speed.vec2_x100, Acceleration = Acceleration.vec2_x100 }; }
        }

        public static Vel_x100 operator +(Vel_x100 a, Vel_x100 b) //加法重载
        {
            return new Vel_x100(a.Speed + b.Speed, a.Acceleration + b.Acceleration);
        }
        public static Vel_x100 operator -(Vel_x100 a) //减法重载
        {
            return new Vel_x100(-a.Speed, -a.Acceleration);
        }
        public static Vel_x100 operator -(Vel_x100 a, Vel_x100 b) //减法重载
        {
            return new Vel_x100(a.Speed - b.Speed, a.Acceleration - b.Acceleration);
        }

        public static Vec2_x100 operator ^(Vel_x100 a, int t) //乘方重载
        {
            // Vec2_x100 * int divides by 100 after each multiply, so t is in hundredths: Speed.x
            // 300 with t 50 gives 150, and the acceleration term is divided by 100 twice and then
            // halved, truncating at each step.
            return a.Speed * t + a.Acceleration * t * t / 2;
        }
        public static Vec2_x100 operator /(Vel_x100 a, int t) //除法重载
        {
            return a.Speed + a.Acceleration * t;
        }
        public static bool operator ==(Vel_x100 a, Vel_x100 b)
        {
            return a.Speed == b.Speed && a.Acceleration == b.Acceleration;
        }
        public static bool operator !=(Vel_x100 a, Vel_x100 b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return string.Format("[{0},{1}](x100)", Speed, Acceleration);
        }
    }
}

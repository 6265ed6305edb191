/*
 * Gives a buff ball's position at the current time from its start position, heading, start time
 * and move type, each mode a closed-form function of elapsed seconds. The Marbles mode builds its
 * bounce path on the first query and caches it in MarblesTrail. The proto property packs the same
 * state into scaled integers.
 */
using System;
using Define;
using Newtonsoft.Json;

namespace Logic
{
    public class BuffBallMove
    {
        public Vec2 Pos;
        public Vec2 Dir;
        public DateTime Start;
        public BuffBallMoveType Type;
        public float BallRadius;
        public float StartSpeed;
        public float EndSpeed;
        public float Acceleration;
        public float Amplitude;
        public float WaveLength;

        public float StopThreshold;
        public float Radius;
        public float Damping;
        public float Mass;
        public bool ClockWise;

        [JsonIgnore]
        public MarblesTrail MarblesTrail;
        public bool Left;
        public int Slot;

        [JsonIgnore]
        private BattleInfo BattleInfo;

        public float MinSpeed;
        public float MaxSpeed;

        /// <summary>
        /// Params are the path values in field order, floats x100, bools 0/1.
        /// </summary>
        [JsonIgnore]
        public Proto.BuffBallMove proto
        {
            get
            {
                var p = new System.Collections.Generic.List<int>();
                // Each float is scaled by 100 and rounded, keeping two decimals: 1.237 is sent as
                // 124.
                foreach (float f in new float[] { Pos.x, Pos.y, Dir.x, Dir.y, BallRadius, StartSpeed, EndSpeed, Acceleration, Amplitude, WaveLength, StopThreshold, Radius, Damping, Mass })
                {
                    p.Add((int)Math.Round(f * 100));
                }
                p.Add(ClockWise ? 1 : 0);
                p.Add(Left ? 1 : 0);
                p.Add(Slot);
                p.Add((int)Math.Round(MinSpeed * 100));
                p.Add((int)Math.Round(MaxSpeed * 100));
                return new Proto.BuffBallMove(Start, (int)Type, p);
            }
        }

        public Vec2 GetPos()
        {
            float time = (float)(XTime.Now - this.Start).TotalSeconds;

            switch (Type)
            {
                case BuffBallMoveType.StraightLine:
                    return StraightLine(time);
                case BuffBallMoveType.SinCurve:
                    return SinCurve(time);
                case BuffBallMoveType.Marbles:
                    return Marbles(time);
                case BuffBallMoveType.Stay:
                    return Stay(time);
                case BuffBallMoveType.Circle:
                    return Circle(time);
                case BuffBallMoveType.Back:
                    return Back(time);
                case BuffBallMoveType.DoubleCircle:
                    return DoubleCircle(time);
                case BuffBallMoveType.Push:
                    return Push(time);
                case BuffBallMoveType.Slot:
                    return TowerSlot();
                default:
                    return Pos;
            }
        }
        /// <summary>
        /// Distance after time seconds, accelerating from StartSpeed until EndSpeed and cruising
        /// after that. With StartSpeed 2, EndSpeed 6 and Acceleration 2, speed tops out at 2 s; t=1
        /// gives 3, t=3 gives 18 - 4 = 14, and both branches give 8 at t=2. With Acceleration 0 the
        /// speed stays at StartSpeed and EndSpeed is unused.
        /// </summary>
        private float GetDis(float time)
        {
            float dis = 0;
            if (Acceleration == 0)
            {
                dis = time * StartSpeed;
            }
            else
            {
                var maxtime = (EndSpeed - StartSpeed) / Acceleration;
                if (maxtime > time)
                {
                    dis = time * StartSpeed + time * time * Acceleration / 2;
                }
                else
                {
                    dis = EndSpeed * time - maxtime * maxtime * Acceleration / 2;
                }
            }
            return dis;
        }

        private Vec2 StraightLine(float time)
        {
            return this.Pos + this.Dir * GetDis(time);
        }
        private Vec2 SinCurve(float time)
        {
            var dis = GetDis(time);
            // One full wave per Amplitude units travelled, with a peak sideways offset of
            // WaveLength; Amplitude 4 at distance 1 gives an offset of WaveLength.
            var ff = (float)Math.Sin((dis / Amplitude) * 2 * Math.PI) * WaveLength;
            return this.Pos + this.Dir * dis + this.Dir.VerticalVec * ff;
        }
        private Vec2 Marbles(float time)
        {
            // The trail is computed once and reused, so later changes to Pos, Dir or the speeds do
            // not alter an existing trail.
            if (MarblesTrail == null)
            {
                this.MarblesTrail = new MarblesTrail();
                var Vspeed = (this.Dir * this.StartSpeed).y;
                var dy = this.Pos.y - this.BallRadius;
                var a = -20f;
                var g = new Vec2(0, -20);
                // Solves Pos.y + v t - 10 t² = BallRadius for the positive t, the moment the ball
                // first reaches ground level under gravity -20.
                var time1 = (float)Math.Sqrt(((Vspeed * Vspeed) - (2 * dy * a)) / (a * a)) - Vspeed / a;
                this.MarblesTrail.Trail.Add(new MarblesHitPoint(0, time1, this.Pos, new Vel(this.Dir * this.StartSpeed, g)));
                var tempTime = time1;
                var lastendtime = time1;
                var pos = new Vec2((this.Dir * this.StartSpeed).x * time1 + this.Pos.x, this.BallRadius);
                // On landing, velocity loses a Damping fraction and its vertical part flips to
                // rebound.
                var nspeed = (this.Dir * this.StartSpeed + g * time1) * (1 - this.Damping);
                nspeed = new Vec2(nspeed.x, -nspeed.y);
                // Each rebound is a symmetric arc lasting -2v/a, so its landing velocity mirrors
                // its launch and only damping is applied for the next arc. The loop ends only once
                // damping brings the speed down to StopThreshold or below.
                while (nspeed.LenthPow > StopThreshold.Pow())
                {
                    Vspeed = nspeed.y;
                    tempTime = -2 * Vspeed / a + lastendtime;
                    this.MarblesTrail.Trail.Add(new MarblesHitPoint(lastendtime, tempTime, pos, new Vel(nspeed, g)));
                    pos = new Vec2(nspeed.x * (tempTime - lastendtime) + pos.x, this.BallRadius);
                    nspeed *= (1 - this.Damping);
                    lastendtime = tempTime;
                }
                // The resting point has equal start and end times, so no time falls inside it, and
                // MarblesTrail.GetPos returns its Pos after the last arc.
                this.MarblesTrail.Trail.Add(new MarblesHitPoint(lastendtime, tempTime, pos, new Vel(new Vec2(), g)));
            }
            return this.MarblesTrail.GetPos(time);
        }
        private Vec2 Stay(float time) { return this.Pos; }
        private Vec2 Circle(float time)
        {
            var dis = GetDis(time);
            // The angle advances 360 per unit of GetDis, so the speeds count turns per second,
            // starting from Dir.Angle; ClockWise reverses the sense.
            var pos = this.Pos + Vec2.FromAngle((ClockWise ? -1 : 1) * dis * 360 + this.Dir.Angle) * Radius;
            return pos;
        }
        private Vec2 Back(float time)
        {
            var dis = GetDis(time);
            var ff = (float)Math.Sin((dis / Amplitude) * 2 * Math.PI) * WaveLength;
            return this.Pos + this.Dir.VerticalVec * ff;
        }
        private Vec2 DoubleCircle(float time)
        {
            var dis = GetDis(time);
            // Figure-eight path: even integer parts of dis orbit a circle centred Radius ahead of
            // Pos, and odd parts orbit one Radius behind in the opposite sense. Both circles pass
            // through Pos at whole turns, so switching between them does not jump.
            if ((int)dis % 2 == 0)
            {
                return this.Pos + this.Dir * Radius + Vec2.FromAngle((ClockWise ? -1 : 1) * dis * 360 + this.Dir.Angle + 180) * Radius;
            }
            else
            {
                return this.Pos - this.Dir * Radius + Vec2.FromAngle((ClockWise ? 1 : -1) * dis * 360 + this.Dir.Angle) * Radius;
            }
        }
        private Vec2 Push(float time)
        {
            return this.Pos;
        }
        private Vec2 TowerSlot()
        {
            var td = (Left ? Static.Battle.CurrentRound.Left : Static.Battle.CurrentRound.Right);
            var y = td.Height / 100f;
            // The side sets x to -9 or 9, and each slot sits 2 units below Height/100; Height 800
            // with Slot 1 gives y 6.
            return new Vec2((float)(Left ? -9 : 9), y - Slot * 2);
        }
    }
}

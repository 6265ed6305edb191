/*
 * Float 2D vector that converts to the network Proto.Vec2, to the integer Vec2_x100 (hundredths)
 * and to a Unity Vector3 with z = 0. Every derived property is JsonIgnore'd, so only x and y are
 * serialized. Angles are in degrees in both directions.
 */
using System;
using Newtonsoft.Json;

namespace Logic
{
    /// <summary>
    /// 浮点二维向量，Vec2_x100 的浮点版本
    /// </summary>
    public struct Vec2
    {
        public float x;
        public float y;
        public Vec2(Proto.Vec2 v) { this.x = v.x; this.y = v.y; }
        public Vec2(float x_, float y_) { this.x = x_; this.y = y_; }
        [JsonIgnore]
        public Proto.Vec2 vec2 { get { return new Proto.Vec2() { x = x, y = y }; } }
        [JsonIgnore]
        public Vec2_x100 Pos_100 { get { return new Vec2_x100((int)Math.Round(x * 100), (int)Math.Round(y * 100)); } }
        [JsonIgnore]
        public float Lenth { get { return (float)Math.Sqrt(x * x + y * y); } }
        [JsonIgnore]
        public float LenthPow { get { return x * x + y * y; } }
        /// <summary>
        /// Dividing by Lenth gives NaN components for the zero vector.
        /// </summary>
        [JsonIgnore]
        public Vec2 Normalized { get { return this / Lenth; } }
        /// <summary>
        /// 垂直于本向量的一个向量
        /// </summary>
        [JsonIgnore]
        public Vec2 VerticalVec { get { return new Vec2(-y, x); } }
        [JsonIgnore]
        public Vec2 Abs { get { return new Vec2(Math.Abs(x), Math.Abs(y)); } }
        [JsonIgnore]
        public UnityEngine.Vector3 V3 { get { return new UnityEngine.Vector3(x, y); } }
        /// <summary>
        /// 与x轴正方向所成的角度（度）
        /// </summary>
        [JsonIgnore]
        public float Angle { get { return (float)(Math.Atan2(y, x) * 180 / Math.PI); } }

        /// <summary>
        /// 单位向量，angle 为角度
        /// </summary>
        public static Vec2 FromAngle(float angle)
        {
            // Inverse of Angle: FromAngle(90) gives about (0,1).
            return new Vec2((float)Math.Cos(angle / 180f * Math.PI), (float)Math.Sin(angle / 180f * Math.PI));
        }
        #region 运算符
        public static Vec2 operator +(Vec2 a, Vec2 b)
        {
            return new Vec2(a.x + b.x, a.y + b.y);
        }
        public static Vec2 operator -(Vec2 a, Vec2 b)
        {
            return new Vec2(a.x - b.x, a.y - b.y);
        }
        public static Vec2 operator -(Vec2 a)
        {
            return new Vec2(-a.x, -a.y);
        }
        public static Vec2 operator *(Vec2 a, float b)
        {
            return new Vec2(a.x * b, a.y * b);
        }
        public static Vec2 operator /(Vec2 a, float b)
        {
            return new Vec2(a.x / b, a.y / b);
        }
        // 同 Vec2_x100：按分量绝对值比较
        public static bool operator <(Vec2 a, Vec2 b)
        {
            // Both absolute components must be strictly smaller, so this is not a total order.
            // (1,5) and (2,3) are each not less than the other.
            return (Math.Abs(a.x) < Math.Abs(b.x) && Math.Abs(a.y) < Math.Abs(b.y));
        }
        public static bool operator <=(Vec2 a, Vec2 b)
        {
            return (Math.Abs(a.x) <= Math.Abs(b.x) && !(Math.Abs(a.y) > Math.Abs(b.y)));
        }
        public static bool operator >(Vec2 a, Vec2 b)
        {
            return (b < a);
        }
        public static bool operator >=(Vec2 a, Vec2 b)
        {
            return (b <= a);
        }
        #endregion
        public override string ToString()
        {
            return string.Format("({0},{1})", x.ToString("0.000"), y.ToString("0.000"));
        }

        /// <summary>
        /// 向量投影
        /// </summary>
        public float Projectiveto(Vec2 axis)
        {
            // Dot product divided by the axis length, so the axis need not be unit length. (3,4)
            // onto (2,0) gives 6/2 = 3. A zero axis divides by zero.
            return (x * axis.x + y * axis.y) / axis.Lenth;
        }
    }
}

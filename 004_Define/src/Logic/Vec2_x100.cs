/*
 * Integer 2D vector whose components are hundredths of a unit: V3 and Vec2 divide by 100, scaling
 * by an int treats it as a hundredths factor, and angles are hundredths of a degree. Dot product,
 * length and projection work on the raw scaled integers, and every division truncates toward zero.
 */
using System;
using Newtonsoft.Json;

namespace Logic
{
    /// <summary>
    /// 仅供算法使用
    /// </summary>
    public struct Vec2_x100
    {
        public int x;
        public int y;
        public Vec2_x100(Proto.Vec2_x100 v) { this.x = v.x; this.y = v.y; }
        public Vec2_x100(float x_ = 0, float y_ = 0) { this.x = (int)x_; this.y = ((int)y_); }
        public Vec2_x100(double x_ = 0, double y_ = 0) { this.x = (int)x_; this.y = ((int)y_); }
        public Vec2_x100(int x_ = 0, int y_ = 0) { this.x = (int)x_; this.y = ((int)y_); }
        public Proto.Vec2_x100 vec2_x100 { get { return new Proto.Vec2_x100() { x = x, y = y }; } }
        /// <summary>
        /// 计算模长
        /// 精确到个位
        /// </summary>
        [JsonIgnore]
        public int Lenth
        {
            get
            {
                // Integer square root of the raw components, truncated, so (300, 400) gives 500.
                return (int)(Math.Sqrt(x * x + y * y));
            }
        }
        /// <summary>
        /// Normalized scales to length 100, one unit: (300, 400) becomes (30000, 40000) / 500 =
        /// (60, 80), and a zero vector is returned unchanged.
        /// </summary>
        [JsonIgnore]
        public Vec2_x100 Normalized { get { return Lenth == 0 ? this : new Vec2_x100(x * 100, y * 100) / (float)Lenth; } }
        /// <summary>
        /// 垂直于本向量的一个向量
        /// </summary>
        [JsonIgnore]
        public Vec2_x100 VerticalVec { get { return new Vec2_x100(-y, x); } }
        [JsonIgnore]
        public Vec2_x100 Abs { get { return new Vec2_x100(Math.Abs(x), Math.Abs(y)); } }
        [JsonIgnore]
        public UnityEngine.Vector3 V3 { get { return new UnityEngine.Vector3(x / 100f, y / 100f); } }
        [JsonIgnore]
        public Vec2 Vec2 { get { return new Vec2(x / 100f, y / 100f); } }
        /// <summary>
        /// 获得这个向量和x轴正方向所成的角度
        /// </summary>
        [JsonIgnore]
        public int Angle { get { return (int)(Math.Atan2(y, Math.Abs(x)) * 100 * 180 / Math.PI); } }

        /// <summary>
        /// f(-,-)向量
        /// </summary>
        /// <param name="angle">角度，angle/180*pi</param>
        /// <returns></returns>
        public static Vec2_x100 FromAngle(float angle)
        {
            // Takes whole degrees, and each component is 100 times its cosine or sine, truncated,
            // so 45 gives (70, 70). Angle works the other way, in hundredths of a degree using
            // |x|, so (-100, 100) gives 4500.
            return new Vec2_x100((int)(Math.Cos(angle / 180f * Math.PI) * 100), (int)(Math.Sin(angle / 180 * Math.PI) * 100));
        }
        public static Vec2_x100 FromAngle(int angle)
        {
            // The int overload takes hundredths of a degree, so 4500 means 45°.
            return FromAngle(angle / 100f);
        }
        #region 运算符
        public static Vec2_x100 operator +(Vec2_x100 a, Vec2_x100 b) //加法重载
        {
            return new Vec2_x100(a.x + b.x, a.y + b.y);
        }
        public static Vec2_x100 operator -(Vec2_x100 a, Vec2_x100 b) //减法重载
        {
            return new Vec2_x100(a.x - b.x, a.y - b.y);
        }
        public static Vec2_x100 operator -(Vec2_x100 a) //减法重载
        {
            return new Vec2_x100(-a.x, -a.y);
        }
        public static Vec2_x100 operator *(Vec2_x100 a, int b) //乘法重载
        {
            // Scales by b/100 with truncation, so (150, -75) * 50 gives (75, -37).
            return new Vec2_x100((a.x * b) / 100, (a.y * b) / 100);
        }
        public static Vec2_x100 operator *(int b, Vec2_x100 a) //乘法重载
        {
            return new Vec2_x100((a.x * b) / 100, (a.y * b) / 100);
        }
        public static int operator *(Vec2_x100 a, Vec2_x100 b) //内积重载
        {
            // Not rescaled, so the result is 10000 times the dot product in whole units.
            return (a.x * b.x + a.y * b.y);
        }
        public static Vec2_x100 operator /(Vec2_x100 a, float b) //除法重载
        {
            return new Vec2_x100((int)(a.x / b), (int)(a.y / b));
        }
        public static int operator %(Vec2_x100 a, Vec2_x100 b) //外积重载
        {
            return 0;
        }

        public static Vec2_x100 operator ^(Vec2_x100 a, int b) //乘方重载
        {
            return new Vec2_x100();
        }

        public static bool operator <(Vec2_x100 a, Vec2_x100 b)
        {
            // Both absolute components must be strictly smaller, so two vectors can be neither <
            // nor > each other; <= needs both to be no larger.
            return (Math.Abs(a.x) < Math.Abs(b.x) && Math.Abs(a.y) < Math.Abs(b.y));
        }
        public static bool operator <=(Vec2_x100 a, Vec2_x100 b)
        {
            return (Math.Abs(a.x) <= Math.Abs(b.x) && !(Math.Abs(a.y) > Math.Abs(b.y)));
        }
        public static bool operator >(Vec2_x100 a, Vec2_x100 b)
        {
            return (b < a);
        }
        public static bool operator >=(Vec2_x100 a, Vec2_x100 b)
        {
            return (b <= a);
        }
        public static bool operator ==(Vec2_x100 a, Vec2_x100 b)
        {
            return a.x == b.x && a.y == b.y;
        }
        public static bool operator !=(Vec2_x100 a, Vec2_x100 b)
        {
            return !(a == b);
        }
        #endregion
        public override string ToString()
        {
            // Formats the raw scaled integers, so 150 prints as 150.000, not 1.5.
            return string.Format("({0},{1})", x.ToString("0.000"), y.ToString("0.000"));
        }

        /// <summary>
        /// 向量投影
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        public int Projectiveto(Vec2_x100 axis)
        {
            // Divides the dot product by the axis's truncated length, keeping the hundredths
            // scale: (300, 400) on (100, 0) gives 30000 / 100 = 300. A zero axis makes the int
            // division throw DivideByZeroException.
            return (int)((this * axis) / axis.Lenth);
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
    }
}

using System.Collections.Generic;
using UnityEngine;

class ssss
{
    public class Compute
    {
        /// <summary>
        /// Shared sliding window of the last three added points across all callers.
        /// </summary>
        public static List<Vector3> list = new List<Vector3>();
        public static void Add(Vector3 v3)
        {
            if (list.Count == 3)
            {
                list.RemoveAt(0);
            }
            list.Add(v3);
            // Logs only once three points are held; after that every Add logs using the newest
            // three.
            if (list.Count == 3)
            {
                double Radius;
                Vector3 xy = tcircle(list[0], list[1], list[2], out Radius);
                Debug.Log(string.Format("坐标{0}，臂长{1}", xy.ToString(), Radius));
            }
        }

        // function to find center and radius of circle passing through
        // 3 points in 2D Cartesian coordinate system
        static Vector3 tcircle(Vector3 pt1, Vector3 pt2, Vector3 pt3, out double radius)
        {
            double x1 = pt1.x;
            double x2 = pt2.x;
            double x3 = pt3.x;

            double y1 = pt1.y;
            double y2 = pt2.y;
            double y3 = pt3.y;

            // x and y differences between pt1 and pt2
            double dx12 = x1 - x2;
            double dy12 = y1 - y2;

            // x and y differences between pt1 and pt3
            double dx13 = x1 - x3;
            double dy13 = y1 - y3;

            // Some convenient temporary variables

            double temp1 = ((x1 * x1) - (x2 * x2) + ((y1 * y1) - (y2 * y2))) / 2;
            double temp2 = ((x1 * x1) - (x3 * x3) + ((y1 * y1) - (y3 * y3))) / 2;

            // Twice the signed area of the triangle; near zero means the points are collinear.
            double xynum = dy12 * dx13 - dx12 * dy13;

            //如果为0则三点位于直线上,无法描述圆
            if (System.Math.Abs(xynum) < 0.00001)
            {
                // Radius -1 with centre (0,0) marks the collinear case. E.g. (0,0),(1,1),(2,2)
                // give xynum 0.
                radius = -1;
                return new Vector3(0, 0);
            }

            // Calculating xct and yct using Cramer's rule

            double xct = -(dy13 * temp1 - dy12 * temp2) / xynum;  // x coordinate
            double yct = -(dx12 * temp2 - dx13 * temp1) / xynum;  // y coordinate

            // The formula to calculate radius of the circle

            radius = System.Math.Sqrt((System.Math.Pow(x1 - xct, 2)) + (System.Math.Pow((y1 - yct), 2)));

            Vector3 rlt = new Vector3((float)xct, (float)yct);
            return rlt;
        }
    }
}

/*
 * Weighted random choice. Add appends an item and adds its weight to Total. GetRandom draws a
 * number in [0, Total) and walks the list, subtracting each weight until one covers the number.
 */
using System.Collections.Generic;

namespace Logic
{
    /// <summary>
    /// 权重随机组类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Weight<T>
    {
        /// <summary>
        /// Static in a generic class, so each closed type, such as Weight&lt;int&gt;, has its own
        /// Random.
        /// </summary>
        public static System.Random random = new System.Random();

        /// <summary>
        /// 总权重大小
        /// </summary>
        public float Total = 0;

        /// <summary>
        /// 随机组members
        /// </summary>
        public List<WeightItem<T>> ItemList = new();

        /// <summary>
        /// 权重随机获取
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool GetRandom(out T obj)
        {
            obj = default;
            if (ItemList.Count == 0) return false;

            float r = (float)(random.NextDouble() * Total);
            for (int i = 0; i < ItemList.Count; i++)
            {
                // Example: weights 1 and 3 give a Total of 4. A draw of 2.5 is above 1, so it
                // drops to 1.5, which is at most 3 and picks the second item.
                if (r <= ItemList[i].weight)
                {
                    obj = ItemList[i].obj;
                    return true;
                }

                r -= ItemList[i].weight;
            }

            return false;
        }

        /// <summary>
        /// 随机添加方法
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="obj"></param>
        public void Add(float weight, T obj)
        {
            ItemList.Add(new WeightItem<T>(weight, obj));
            Total += weight;
        }
    }

    /// <summary>
    /// 随机成员
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class WeightItem<T>
    {
        public T obj;

        public float weight;

        public WeightItem(float w, T o)
        {
            weight = w;
            obj = o;
        }
    }
}

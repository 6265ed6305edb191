/*
 * Loads a comma-separated table from Resources/GameData/Enemy, named after T, into the static
 * DataDict once per T. Each line after the header becomes a T built by reflection. Cells are
 * matched to T's fields by position in the GetFields array, and each row is keyed by its first
 * cell parsed as K. GetData turns one cell into the field's type, splitting array cells on '|' and
 * falling back to Enum.Parse for any other type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Reflection;

public class LoadDefineFile<T>
{
    public static Hashtable DataDict { get; private set; }
    /// <summary>
    /// 加载静态配置文件
    /// </summary>
    /// <typeparam name="K">静态配置文件中的数据结构类型,例如怪物波次文件中数据结构类型是string</typeparam>
    public static void LoadFile<K>()
    {
        // Loading happens once per closed type T, so a later call, even with another K, returns
        // without reading.
        if (DataDict != null)
        {
            return;
        }
        DataDict = new Hashtable();

        string fileName = typeof(T).Name;//得到文件名
        FieldInfo[] fieldInfos = typeof(T).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);//获取字段

        //读取静态配置文件
        TextAsset _fileInfo = Resources.Load<TextAsset>("GameData/Enemy/" + fileName);

        string[] strs = _fileInfo.text.Split('\n');//得到一行数据

        // Starts at 1 to skip the header line.
        for (int i = 1; i < strs.Length; i++)
        {
            //把一行数据分割并存入datas中
            List<string> datas = new List<string>();
            datas.AddRange(strs[i].Split(','));
            // Reading stops at the first line whose first cell is empty, such as a trailing blank
            // line.
            if (string.IsNullOrEmpty(datas[0]))
            {
                break;
            }
            //静态配置文件的第一列必须是数据的索引ID，那么需要获取数据的类型
            object index = GetData(typeof(K), datas[0], fieldInfos[0].Name);
            // The key must parse as exactly K for the unboxing cast, and a repeated ID makes
            // Hashtable.Add throw.
            DataDict.Add((K)index, CreateObject(fileName, fieldInfos, datas));
        }
    }

    /// <summary>
    /// 通过反射得到对象的信息
    /// </summary>
    /// <param name="fileName">文件名</param>
    /// <param name="fields">字段数组</param>
    /// <param name="data">一行数据</param>
    /// <returns>返回由一行数据创建的对象</returns>
    static T CreateObject(string fileName, FieldInfo[] fields, List<string> data)
    {
        //创建对象实例
        T t = Activator.CreateInstance<T>();
        // Each row needs at least as many cells as T has fields, and an empty cell leaves that
        // field at its default. For fields int id, string name and int[] vals, the row 3,abc,1|2
        // gives 3, abc and [1, 2].
        for (int i = 0; i < fields.Length; i++)
        {
            Type type = fields[i].FieldType;
            if (string.IsNullOrEmpty(data[i]))
            {
                continue;
            }
            //得到数据的类型
            object value = GetData(type, data[i], fields[i].Name);
            if (value == null)
            {
                Debug.LogError(fields[i].Name + "  没有找到该字段的类型");
                continue;
            }
            //将对象字段赋值
            fields[i].SetValue(t, value);
        }
        return t;
    }

    //具体解析出数据的方法
    static object GetData(Type t, string data, string field)
    {
        object obj = null;
        if (t == typeof(byte))
        {
            obj = byte.Parse(data);
        }
        else
        {
            if (t == typeof(byte[]))
            {
                string[] strs = data.Split('|');
                byte[] bytes = new byte[strs.Length];
                for (int i = 0; i < strs.Length; i++)
                {
                    bytes[i] = byte.Parse(strs[i]);
                }
                obj = bytes;
            }
            else if (t == typeof(int))
            {
                // An empty int or float cell gives 0.
                if (string.IsNullOrEmpty(data))
                {
                    obj = 0;
                }
                else
                {
                    obj = int.Parse(data);
                }
            }
            else if (t == typeof(int[]))
            {
                string[] strs = data.Split('|');
                int[] nums = new int[strs.Length];
                for (int i = 0; i < strs.Length; i++)
                {
                    nums[i] = int.Parse(strs[i]);
                }
                obj = nums;
            }
            else if (t == typeof(float))
            {
                if (string.IsNullOrEmpty(data))
                {
                    obj = 0;
                }
                else
                {
                    obj = float.Parse(data);
                }
            }
            else if (t == typeof(float[]))
            {
                string[] strs = data.Split('|');
                float[] fs = new float[strs.Length];
                for (int i = 0; i < strs.Length; i++)
                {
                    fs[i] = float.Parse(strs[i]);
                }
                obj = fs;
            }
            else if (t == typeof(string))
            {
                obj = data;
            }
            else if (t == typeof(string[]))
            {
                obj = data.Split('|');
            }
            else
            {
                // Any other type is handed to Enum.Parse, which throws on a value it cannot match.
                obj = Enum.Parse(t, data);
            }
        }
        return obj;
    }
}

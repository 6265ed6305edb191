/*
 * Groups extension helpers for UI components, colliders, text length and LogicRequest payloads.
 * The Button and Image lookups cache GetComponent results in static dictionaries that are created
 * on first use. Colliders map to EnemyBase instances and to on/off flags through two more static
 * dictionaries. These registries outlive any single scene until Clear empties all four
 * dictionaries, which keeps them allocated for reuse.
 */
using AllInfoProto;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class FunctionExtend
{
    public static void AddRange<T>(List<T> list, T[] values) where T : struct
    {
        if (list == null)
        {
            list= new List<T>();
        }
        list.AddRange(values);
    }
    //得到按钮自带的RectTransfrom组件
    static Dictionary<Button, RectTransform> BtnRectTransformDict;
    /// <summary>
    /// The first call for a button stores its RectTransform. Later calls return the stored value
    /// until Clear runs.
    /// </summary>
    public static RectTransform rectTransform(this Button btn)
    {
        if (BtnRectTransformDict == null)
            BtnRectTransformDict = new Dictionary<Button, RectTransform>();

        if (!BtnRectTransformDict.ContainsKey(btn))
            BtnRectTransformDict.Add(btn, btn.GetComponent<RectTransform>());

        return BtnRectTransformDict[btn];
    }

    /// <summary>
    /// 设置图片颜色
    /// </summary>
    /// <param name="color"></param>
    public static void SetImageColor(this Image image, Color32 color)
    {
        image.color = color;
    }

    /// <summary>
    /// 获取这段文字的长度，中文算两位
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static int GetTextLength(this Text text)
    {
        if (Multilingual.CurrentLanguage == "SCN")
            return text.text.Length > 0 ? text.text.Length * 2 : 0;
        else return text.text.Length;
    }

    /// <summary>
    /// 获取字符串的长度，中文算一位
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static int GetStringLength(this string text)
    {
        return text.Length;
    }

    /// <summary>
    /// 设置LogicRequest请求数据
    /// </summary>
    /// <param name="request"></param>
    /// <param name="num"></param>
    public static void SetLogicRequestBytes(this LogicRequest request, int num)
    {
        request.bys = BitConverter.GetBytes(num);
    }
    /// <summary>
    /// 设置LogicRequest请求数据
    /// </summary>
    /// <param name="request"></param>
    /// <param name="str"></param>
    public static void SetLogicRequestBytes(this LogicRequest request, string str)
    {
        request.bys = Encoding.UTF8.GetBytes(str);
    }

    //通过image找到挂载的button
    static Dictionary<Image, Button> buttonDict;
    /// <summary>
    /// Only images that have a Button are cached. An image without one runs GetComponent again on
    /// every call and returns null.
    /// </summary>
    public static Button GetButton(this Image image)
    {
        if (buttonDict == null)
            buttonDict = new Dictionary<Image, Button>();

        if (buttonDict.ContainsKey(image))
            return buttonDict[image];
        Button btn = image.GetComponent<Button>();
        if (btn != null)
        {
            buttonDict.Add(image, btn);
        }
        return btn;

    }
    //存敌人
    static Dictionary<Collider, EnemyBase> enemyBaseColliderDict;
    /// <summary>
    /// The first enemy registered for a collider stays, and later calls are ignored. Use
    /// ReviseEnemyInCollider to replace it.
    /// </summary>
    public static void AddEnemyInCollider(this Collider col, EnemyBase enemy)
    {
        if (enemyBaseColliderDict == null)
        {
            enemyBaseColliderDict = new Dictionary<Collider, EnemyBase>();
        }
        if (enemyBaseColliderDict.ContainsKey(col))
        {
            return;
        }
        enemyBaseColliderDict.Add(col, enemy);

    }

    static Dictionary<Collider, bool> colliderSwitch;
    //碰撞体开关
    public static void AddColliderSwitch(this Collider col, bool isOpen)
    {
        if (colliderSwitch == null)
        {
            colliderSwitch = new Dictionary<Collider, bool>();
        }
        colliderSwitch[col] = isOpen;
      
    }
    //碰撞体是否开启
    public static bool ColliderIsOpenSwitch(this Collider col)
    {
        if (colliderSwitch !=null&&colliderSwitch.ContainsKey(col))
        {
            return colliderSwitch[col];
        }
        return true;

    }

    //存敌人
    public static void ReviseEnemyInCollider(this Collider col, EnemyBase enemy)
    {
        if (enemyBaseColliderDict == null)
        {
            enemyBaseColliderDict = new Dictionary<Collider, EnemyBase>();
        }
        if (enemyBaseColliderDict.ContainsKey(col))
        {
            enemyBaseColliderDict[col] = enemy;
        }
        else
        {
            enemyBaseColliderDict.Add(col, enemy);
        }
        
    }

    /// <summary>
    /// This returns null for an unregistered collider, or when nothing has been registered yet.
    /// </summary>
    public static EnemyBase GetEnemyByCollider(this Collider col)
    {
        EnemyBase enemy = null;
        if (enemyBaseColliderDict == null)
        {
            return null;
        }
        enemyBaseColliderDict.TryGetValue(col, out enemy);
        return enemy;
    }
    //清理数据
    public static void Clear()
    {
        if (BtnRectTransformDict!=null)
        {
            BtnRectTransformDict.Clear();
        }
        if (buttonDict!=null)
        {
            buttonDict.Clear();
        }
        if (enemyBaseColliderDict!=null)
        {
            enemyBaseColliderDict.Clear();
        }
        if (colliderSwitch!=null)
        {
            colliderSwitch.Clear();
        }

    }
}

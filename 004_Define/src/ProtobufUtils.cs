/*
 * Copies data by reflection between proto objects, read and written through public properties, and
 * bean objects, read and written through public fields, pairing members whose names are equal.
 * Serializer runs AutoBean2Proto (bean to proto) and DeSerializer runs AutoAddProtobuf (proto to
 * bean). Where the paired types differ, enums travel as int, and types whose name contains
 * "Dictionary" go through BeanDicHandler or DicHandler, which treat the proto side as a key list
 * plus a value list. "List" types go through BeanListHandler or ListHandler, and anything else
 * recurses. Nested elements come from Activator.CreateInstance, which accepts non-public
 * parameterless constructors.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using DG.Tweening;
using PVPServer.share;
using UnityEngine;
using Object = System.Object;

public class ProtobufUtils
{
    /// <summary>
    /// Private, so the only instance comes from Instance().
    /// </summary>
    private ProtobufUtils()
    {
    }

    private static ProtobufUtils _Instance;

    /// <summary>
    /// Creates the shared instance on the first call and returns that same one afterwards.
    /// </summary>
    public static ProtobufUtils Instance()
    {
        if (_Instance == null)
        {
            _Instance = new ProtobufUtils();
        }

        return _Instance;
    }

    /// <summary>
    /// 将Bean类映射到ProtoBean类中（将字典映射到proto）
    /// </summary>
    /// <param name="proto">proto基类</param>
    public Object BeanDicHandler(Object proto, Object bean)
    {
        // Fills proto from bean and returns proto. Proto's first two properties must be a key list
        // and a value list, each with an Add method; bean is a dictionary read through its Keys
        // and Values. Keys and values are added in enumeration order, which is the same for both
        // on a Dictionary, so entries stay paired by position.
        Type protoType = proto.GetType();
        Type beanType = bean.GetType();
        Type enmu = typeof(Enum);
        PropertyInfo[] protoPropertyInfos = protoType.GetProperties();
        MethodInfo KeyMI = beanType.GetMethod("get_Keys");
        MethodInfo ValueMI = beanType.GetMethod("get_Values");
        MethodInfo[] methods = beanType.GetMethods();
        foreach (MethodInfo m in methods)
        {
        }

        ICollection keyC = (ICollection) KeyMI.Invoke(bean, new object[] {}) as ICollection;
        ICollection valueC = (ICollection) ValueMI.Invoke(bean, new object[] {}) as ICollection;
        // The order returned by GetProperties decides which list is which: index 0 is used for
        // keys and index 1 for values.
        Object FkeyC = protoPropertyInfos[0].GetValue(proto);
        Object FvalueC = protoPropertyInfos[1].GetValue(proto);
        // For a Dictionary<K, V> these are K at index 0 and V at index 1.
        Type[] beanTypeGenericArguments = beanType.GetGenericArguments();
        MethodInfo AddKey = protoPropertyInfos[0].PropertyType.GetMethod("Add");
        MethodInfo AddValue = protoPropertyInfos[1].PropertyType.GetMethod("Add");
        // The bean's value type is tested by its name, so a Dictionary<K, Dictionary<...>> (type
        // name "Dictionary`2") takes this branch, and each inner dictionary becomes a new proto
        // element filled by a recursive call.
        if (beanTypeGenericArguments[1].Name.Contains("Dictionary"))
        {
            if (protoPropertyInfos[0].PropertyType.GetGenericArguments()[0] == beanTypeGenericArguments[0])
            {
                foreach (object o in keyC)
                {
                    AddKey.Invoke(FkeyC, new object[] {o});
                }
            }
            else if (protoPropertyInfos[0].PropertyType.GetGenericArguments()[0].BaseType == enmu)
            {
                foreach (object o in keyC)
                {
                    // A proto key whose element type is an enum takes the bean key unboxed as int,
                    // so the bean key must be a boxed int or an int-based enum.
                    int value = (int) o;
                    AddKey.Invoke(FkeyC, new object[] {value});
                }
            }
            else
            {
                // Key types that neither match nor map to an enum raise a bare Exception before
                // any key or value is added.
                throw new Exception();
            }


            foreach (object o in valueC)
            {
                AddValue.Invoke(
                    FvalueC, new object[]
                    {
                        BeanDicHandler(
                            Activator.CreateInstance(
                                protoPropertyInfos[1].PropertyType.GetGenericArguments()[0],
                                true), o)
                    });
            }
        }
        else
        {
            if (protoPropertyInfos[0].PropertyType.GetGenericArguments()[0] == beanTypeGenericArguments[0])
            {
                foreach (object o in keyC)
                {
                    AddKey.Invoke(FkeyC, new object[] {o});
                }
            }
            else if (protoPropertyInfos[0].PropertyType.GetGenericArguments()[0].BaseType == enmu)
            {
                foreach (object o in keyC)
                {
                    int value = (int) o;
                    AddKey.Invoke(FkeyC, new object[] {value});
                }
            }
            else
            {
                throw new Exception();
            }

            // Values go in unchanged when the element types match; otherwise each bean value is
            // copied field by field into a new proto element by AutoBean2Proto.
            if (protoPropertyInfos[1].PropertyType.GetGenericArguments()[0] == beanTypeGenericArguments[1])
            {
                foreach (object o in valueC)
                {
                    AddValue.Invoke(FvalueC, new object[] {o});
                }
            }
            else
            {
                foreach (object o in valueC)
                {
                    AddValue.Invoke(FvalueC,
                        new object[]
                        {
                            AutoBean2Proto(Activator.CreateInstance(protoPropertyInfos[1].PropertyType.GetGenericArguments()[0],true), o)
                        });
                }
            }
        }

        return proto;
    }

    /// <summary>
    /// 自动映射成员属性
    /// </summary>
    /// <param name="t">Proto ClassType</param>
    /// <param name="k">Class</param>
    private Object AutoAddProtobuf(Object t, Object k)
    {
        // Fills the bean k from the proto t for every property and field pair with equal names and
        // returns k, or returns null when t is null.
        if (t == null)
        {
            return null;
        }

        Type kType = k.GetType();
        Type tType = t.GetType();
        // Only public properties of the proto and public fields of the bean take part.
        PropertyInfo[] tPropertyInfos = tType.GetProperties();
        FieldInfo[] kFieldInfos = kType.GetFields();
        for (int i = 0; i < tPropertyInfos.Length; i++)
        {
            PropertyInfo tPropertyInfo = tPropertyInfos[i];
            for (int j = 0; j < kFieldInfos.Length; j++)
            {
                FieldInfo kFieldInfo = kFieldInfos[j];
                // A property feeds only the field of the same name, so "HeroId" does not feed "Id".
                if (tPropertyInfo.Name == kFieldInfo.Name)
                {
                    // Equal types are copied by assignment, so reference-type members end up
                    // shared between proto and bean rather than deep-copied.
                    if (tPropertyInfo.PropertyType == kFieldInfo.FieldType)
                    {
                        kFieldInfo.SetValue(k, tPropertyInfo.GetValue(t));
                    }
                    else
                    {
                        Type k1 = kFieldInfo.FieldType;
                        Type t1 = tPropertyInfo.PropertyType;
                        Type enmu = typeof(Enum);
                        // An enum field takes the proto value unboxed as int, so the proto
                        // property must hold an int or an int-based enum.
                        if (k1.BaseType == enmu)
                        {
                            int value = (int) tPropertyInfo.GetValue(t);
                            kFieldInfo.SetValue(k, value);
                        }
                        else if (kFieldInfo.FieldType.Name.Contains("Dictionary"))
                        {
                            // An existing bean dictionary is kept and filled further rather than
                            // replaced; if its Add rejects duplicates, as Dictionary's does,
                            // overlapping keys make the copy throw.
                            Object bj = null;
                            if (kFieldInfo.GetValue(k) == null)
                            {
                                bj = Activator.CreateInstance(k1, true);
                            }
                            else
                            {
                                bj = kFieldInfo.GetValue(k);
                            }

                            // When the proto property is null, DicHandler returns null and the
                            // bean field is set to null.
                            kFieldInfo.SetValue(k, DicHandler(tPropertyInfo.GetValue(t), bj));
                        }
                        else if (kFieldInfo.FieldType.Name.Contains("List"))
                        {
                            // As with dictionaries, an existing bean list is appended to rather
                            // than replaced.
                            Object bj = null;
                            if (kFieldInfo.GetValue(k) == null)
                            {
                                bj = Activator.CreateInstance(k1, true);
                            }
                            else
                            {
                                bj = kFieldInfo.GetValue(k);
                            }

                            kFieldInfo.SetValue(k, ListHandler(tPropertyInfo.GetValue(t), bj));
                        }
                        else
                        {
                            // A nested object. Null sides are replaced with fresh instances before
                            // the recursive copy. Any exception is logged and the field keeps its
                            // previous object, though that object may already be partly filled.
                            try
                            {
                                Object obj1 = null;
                                Object obj2 = null;
                                if (tPropertyInfo.GetValue(t) == null)
                                {
                                    obj2 = Activator.CreateInstance(kFieldInfo.FieldType, true);
                                }
                                else
                                {
                                    obj2 = tPropertyInfo.GetValue(t);
                                }

                                if (kFieldInfo.GetValue(k) == null)
                                {
                                    obj1 = Activator.CreateInstance(k1, true);
                                }
                                else
                                {
                                    obj1 = kFieldInfo.GetValue(k);
                                }

                                kFieldInfo.SetValue(k, AutoAddProtobuf(obj2, obj1));
                            }
                            catch (Exception e)
                            {
                                Debug.LogError(e);
                            }
                        }

                        // This runs after the branches above, so when the proto property is an
                        // enum the field ends up holding its int value whichever branch ran.
                        if (t1.BaseType == enmu)
                        {
                            int value = (int) tPropertyInfo.GetValue(t);
                            kFieldInfo.SetValue(k, value);
                        }
                    }
                }
            }
        }

        return k;
    }

    private Object ListHandler(Object v1, Object v2)
    {
        // Appends every item of the proto list v1 to the bean list v2 and returns v2. A null on
        // either side returns null, and a non-generic v2 gets nothing added.
        if (v1 == null || v2 == null)
        {
            return null;
        }

        Type type1 = v1.GetType();
        Type type2 = v2.GetType();
        MethodInfo[] methodInfos = v1.GetType().GetMethods();
        // Count and indexer are found by their getter names, so v1 must expose get_Count and an
        // int-indexed get_Item.
        MethodInfo get_count = v1.GetType().GetMethod("get_Count");
        MethodInfo get_item = v1.GetType().GetMethod("get_Item");
        MethodInfo addMI = v2.GetType().GetMethod("Add");
        // The count is read once before the loop, so items added to v1 during the copy are not
        // visited.
        int count1 = (int) get_count.Invoke(v1, new object[] { });
        for (int i = 0; i < count1; i++)
        {
            Object obj0 = get_item.Invoke(v1, new object[] {i});
            Type TYPE = v2.GetType();
            if (TYPE.IsGenericType)
            {
                Type[] GTT = TYPE.GetGenericArguments();
                // Identical list types take each item unchanged. Otherwise a new bean element is
                // made for each generic argument of v2 (one for a List<T>) and filled from the
                // item.
                if (TYPE == type1)
                {
                    addMI.Invoke(v2, new object[] {obj0});
                }
                else
                {
                    for (var j = 0; j < GTT.Length; j++)
                    {
                        addMI.Invoke(v2, new object[]
                        {
                            AutoAddProtobuf(
                                obj0,
                                Activator.CreateInstance(GTT[j],true))
                        });
                    }
                }
            }
        }


        return v2;
    }

    /// <summary>
    /// 处理服务器发送过来的字典数据（ProtoBuf中的字典类型）
    /// </summary>
    private Object DicHandler(Object t, Object k)
    {
        // Fills the bean dictionary k from a proto t that carries a key list and a value list, and
        // returns k. A null t returns null, and a non-generic k is returned untouched.
        if (t != null)
        {
            Type tType = t.GetType();
            Type kType = k.GetType();
            PropertyInfo[] tPropertyInfos = tType.GetProperties();
            if (kType.IsGenericType)
            {
                Object keyC = null;
                Object valueC = null;
                for (int i = 0; i < tPropertyInfos.Length; i++)
                {
                    // The lists are found by property name: any name containing "Key" or "Value"
                    // qualifies, a later match replaces an earlier one, and a name containing both
                    // goes to the key side.
                    if (tPropertyInfos[i].Name.Contains("Key"))
                    {
                        keyC = tPropertyInfos[i].GetValue(t);
                    }
                    else if (tPropertyInfos[i].Name.Contains("Value"))
                    {
                        valueC = tPropertyInfos[i].GetValue(t);
                    }
                }

                if (keyC == null || valueC == null)
                {
                    throw new Exception();
                }

                MethodInfo get_count = keyC.GetType().GetMethod("get_Count");
                MethodInfo get_itemKey = keyC.GetType().GetMethod("get_Item");
                MethodInfo get_itemValue = valueC.GetType().GetMethod("get_Item");
                // GetMethod("Add") with no parameter types needs exactly one public Add; on a
                // Dictionary that is Add(key, value), called here with both arguments.
                MethodInfo addMI = k.GetType().GetMethod("Add");
                Debug.LogError("对字典进行封装！！");

                Type[] GTT = kType.GetGenericArguments();
                // Keys and values are paired by index i up to the key count, so the value list
                // must hold at least as many items as the key list.
                if (GTT[0] == keyC.GetType().GetGenericArguments()[0])
                {
                    int fcount = (int) get_count.Invoke(keyC, new object[] { });

                    for (int i = 0; i < fcount; i++)
                    {
                        Object obj1 = null;
                        // Values whose types match are passed through unchanged; others become a
                        // new GTT[1] filled from the proto value by AutoAddProtobuf.
                        if (GTT[1] == valueC.GetType().GetGenericArguments()[0])
                        {
                            Debug.LogError("类型一致！");
                            obj1 = get_itemValue.Invoke(valueC, new object[] {i});
                        }
                        else
                        {
                            obj1 = AutoAddProtobuf(get_itemValue.Invoke(valueC, new object[] {i}),
                                Activator.CreateInstance(GTT[1], true));
                        }

                        addMI.Invoke(k, new object[] {get_itemKey.Invoke(keyC, new object[] {i}), obj1});
                    }
                }
                else
                {
                    // The key types differ on this path, so each proto key is unboxed as int and
                    // passed to Add unchanged.
                    int fcount = (int) get_count.Invoke(keyC, new object[] { });
                    Type enmu = typeof(Enum);
                    for (int i = 0; i < fcount; i++)
                    {
                        Object obj0 = null;
                        Object obj1 = null;
                        if (GTT[1] == valueC.GetType().GetGenericArguments()[0])
                        {
                            Debug.LogError("类型一致！");
                            obj0 = get_itemValue.Invoke(valueC, new object[] {i});
                        }
                        else
                        {
                            Debug.LogError("类型不一致！");
                            obj0 = AutoAddProtobuf(get_itemValue.Invoke(valueC, new object[] {i}),
                                Activator.CreateInstance(GTT[1], true));
                        }

                        if (GTT[0] == keyC.GetType().GetGenericArguments()[0])
                        {
                            obj1 = get_itemKey.Invoke(keyC, new object[] {i});
                        }
                        else
                        {
                            int value = (int) get_itemKey.Invoke(keyC, new object[] {i});
                            obj1 = value;
                        }

                        addMI.Invoke(k, new object[] {obj1, obj0});
                    }
                }
            }
        }
        else
        {
            k = null;
        }

        return k;
    }

    /// <summary>
    /// 自动添加proto数据
    /// </summary>
    /// <param name="proto">proto基类</param>
    /// <param name="bean">bean类</param>
    private Object AutoBean2Proto(Object proto, Object bean)
    {
        // Copies public bean fields into proto properties; it is the reverse of AutoAddProtobuf
        // and uses the same matching by equal names.
        if (null == proto || null == bean)
        {
            return null;
        }

        Type beanType = bean.GetType();
        Type protoType = proto.GetType();
        PropertyInfo[] protoPropertyInfos = protoType.GetProperties();
        FieldInfo[] beanFieldInfos = beanType.GetFields();
        for (int i = 0; i < protoPropertyInfos.Length; i++)
        {
            PropertyInfo protoPropertyInfo = protoPropertyInfos[i];
            for (int j = 0; j < beanFieldInfos.Length; j++)
            {
                FieldInfo beanFieldInfo = beanFieldInfos[j];
                if (protoPropertyInfo.Name == beanFieldInfo.Name)
                {
                    if (protoPropertyInfo.PropertyType == beanFieldInfo.FieldType)
                    {
                        // Same-typed lists are merged item by item into the proto's list rather
                        // than assigned, so items already in the proto list stay and the bean's
                        // items follow them.
                        if (protoPropertyInfo.PropertyType.Name.Contains("List"))
                        {
                            MethodInfo addMI = protoPropertyInfo.PropertyType.GetMethod("Add");
                            MethodInfo get_count = beanFieldInfo.FieldType.GetMethod("get_Count");
                            MethodInfo get_item = beanFieldInfo.FieldType.GetMethod("get_Item");

                            var FbeanLisyt = beanFieldInfo.GetValue(bean);
                            var FprotoList = protoPropertyInfo.GetValue(proto);
                            // A null bean list is swapped for an empty one, so nothing gets added.
                            if (FbeanLisyt == null)
                            {
                                FbeanLisyt = Activator.CreateInstance(beanFieldInfo.FieldType, true);
                            }

                            if (FprotoList == null)
                            {
                                FprotoList = Activator.CreateInstance(protoPropertyInfo.PropertyType, true);
                            }
Debug.LogError(FbeanLisyt+"         "+FprotoList);
                            int count = (int) get_count.Invoke(FbeanLisyt, new object[] { });
                            for (int k = 0; k < count; k++)
                            {
                                addMI.Invoke(FprotoList,
                                    new object[] {get_item.Invoke(FbeanLisyt, new object[] {k})});
                            }
                        }
                        else
                        {
                            //相等就填写
                            protoPropertyInfo.SetValue(proto, beanFieldInfo.GetValue(bean));
                        }
                    }
                    else
                    {
                        Type type2 = beanFieldInfo.FieldType;
                        Type type1 = protoPropertyInfo.PropertyType;
                        Type enmu = typeof(Enum);

                        // An enum on either side moves as an int: the bean value is unboxed as int
                        // and stored in the proto property.
                        if (type2.BaseType == enmu || type1.BaseType == enmu)
                        {
                            if (beanFieldInfo.GetValue(bean) == null)
                            {
                                continue;
                            }

                            int value = (int) beanFieldInfo.GetValue(bean);
                            protoPropertyInfo.SetValue(proto, value);
                        }

                        else if (beanFieldInfo.FieldType.Name.Contains("Dictionary"))
                        {
                            // BeanDicHandler fills the object the proto property already holds, so
                            // that property must be non-null before the copy; a null bean
                            // dictionary becomes an empty one.
                            Object FobjBean = null;
                            if (beanFieldInfo.GetValue(bean) == null)
                            {
                                FobjBean = Activator.CreateInstance(type2, true);
                            }
                            else
                            {
                                FobjBean = beanFieldInfo.GetValue(bean);
                            }

                            protoPropertyInfo.SetValue(proto,
                                BeanDicHandler(protoPropertyInfo.GetValue(proto), FobjBean));
                        }
                        else if (beanFieldInfo.FieldType.Name.Contains("List"))
                        {
                            // 处理链表
                            Object FobjBean = null;
                            if (beanFieldInfo.GetValue(bean) == null)
                            {
                                FobjBean = Activator.CreateInstance(type2, true);
                            }
                            else
                            {
                                FobjBean = beanFieldInfo.GetValue(bean);
                            }

                           // BeanListHandler adds into the list the proto property already holds,
                           // in place; when that list is null it returns at once and nothing is
                           // copied.
                           BeanListHandler(protoPropertyInfo.GetValue(proto), FobjBean);
                        }
                        else
                        {
                            // Any other type is a nested object: missing sides get new instances,
                            // the bean's value is copied into the proto's by recursion, and the
                            // result is stored back.
                            Object fob1 = null;
                            Object fob2 = null;
                            if (beanFieldInfo.GetValue(bean) == null)
                            {
                                fob1 = Activator.CreateInstance(beanFieldInfo.FieldType, true);
                            }
                            else
                            {
                                fob1 = beanFieldInfo.GetValue(bean);
                            }

                            if (protoPropertyInfo.GetValue(proto) == null)
                            {
                                fob2 = Activator.CreateInstance(protoPropertyInfo.PropertyType, true);
                            }
                            else
                            {
                                fob2 = protoPropertyInfo.GetValue(proto);
                            }

                            protoPropertyInfo.SetValue(proto, AutoBean2Proto(fob2, fob1));
                        }
                    }
                }
            }
        }

        return proto;
    }
    
    
    /// <summary>
    /// list处理
    /// </summary>
    private object BeanListHandler(object proto, object bean)
    {
        // Appends the bean list's items to the proto list and returns the proto list; a null on
        // either side returns null.
        if (proto == null || bean == null)
        {
            return null;
        }
        
        Type type1 = proto.GetType();
        Type type2 = bean.GetType();
        MethodInfo get_count = bean.GetType().GetMethod("get_Count");
        MethodInfo get_item = bean.GetType().GetMethod("get_Item");
        MethodInfo addMI = proto.GetType().GetMethod("Add");
        int count1 = (int) get_count.Invoke(bean, new object[] { });
        for (var i = 0; i < count1; i++)
        {
            Object obj0 = get_item.Invoke(bean, new object[] {i});
            Type[] GTT = type1.GetGenericArguments();
            // Lists of the same type share their items; otherwise each item is copied into a new
            // instance of the proto list's first generic argument.
            if (type1 == type2)
            {
                addMI.Invoke(proto, new object[] {obj0});
            }
            else
            {
                addMI.Invoke(proto, new object[]
                {
                    AutoBean2Proto(Activator.CreateInstance(GTT[0],
                        true),obj0)
                });
            }
        }


        return proto;
    }


    /// <summary>
    /// 将Bean类底下的成员属性赋值进proto类中
    /// </summary>
    public Object Serializer(Object proto, Object bean)
    {
        // Bean to proto: proto is filled in place and returned.
        return AutoBean2Proto(proto, bean);
    }

    /// <summary>
    /// 将proto赋值给bean数据结构
    /// </summary>
    public Object DeSerializer(Object proto, Object bean)
    {
        // Proto to bean. Note the argument order: the proto is the source, and the bean is the
        // target that gets filled and returned.
        return AutoAddProtobuf(proto, bean);
    }

    private static ProtobufSerializerse _Serializer = new ProtobufSerializerse();
}

/*
 * Keeps inactive instances of asset-bundle prefabs for reuse, keyed by the name given to each
 * clone, so that a fetch can hand back a stored object instead of loading and instantiating again.
 * Both pools work the same way: a fetch builds the key from type, bundle and asset, takes the
 * oldest stored instance if one exists, and otherwise instantiates a new one and names it with the
 * key. Returning an object stores it under its current name and deactivates it, so only objects
 * that still carry that name come back on the next fetch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Being a static field of a generic class, the dictionary is separate for each T, so
/// GenericityPool&lt;A&gt; never hands out objects stored through GenericityPool&lt;B&gt;.
/// </summary>
public class GenericityPool<T> where T : Component {
    private static Dictionary<string, List<T>> pool = new Dictionary<string, List<T>>();
    static object obj = new object();

    /// <summary>
    /// Always creates a new object and never looks in the pool, but it gives the clone the pool's
    /// name, so SaveGameObject can still take it in later.
    /// </summary>
    public static T Instantiate(string type, string bundleName, string assetName, Vector3 vec, Quaternion qua) {
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(AssetBundleManager.Instance.LoadAsset(type, bundleName, assetName), vec, qua);
        go.name = type + "_" + bundleName + "_" + assetName + "(Clone)";
        return go.GetComponent<T>();
    }

    public static T GetGameObject(string type, string bundleName, string assetName, Vector3 vec = default, Quaternion qua = default) {
        // For example, "Hero", "b1" and "Knight" give "Hero_b1_Knight(Clone)", the same name that
        // Instantiate and SaveGameObject use.
        string name = type + "_" + bundleName + "_" + assetName + "(Clone)";
        T t;
        if (pool.ContainsKey(name) && pool[name].Count > 0) {
            // Index 0 holds the object stored earliest, so reuse is first in, first out.
            t = pool[name][0];
            pool[name].RemoveAt(0);
            t.transform.position = vec;
            t.transform.eulerAngles = qua.eulerAngles;
            t.gameObject.SetActive(true);
        } else {
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(AssetBundleManager.Instance.LoadAsset(type, bundleName, assetName), vec, qua);
            t = go.GetComponent<T>();
            go.name = name;
        }
        return t;
    }

    public static void SaveGameObject(T go) {
        // The key is read from the object's name, so renaming a pooled object puts it under a
        // different key.
        string name = go.gameObject.name;
        if (pool.ContainsKey(name)) {
            pool[name].Add(go);
        } else {
            pool.Add(name, new List<T>() { go });
        }
        go.gameObject.SetActive(false);
    }

    public static void Clear() {
        // Only drops the references; objects that were stored stay in the scene, inactive.
        pool.Clear();
    }
}

public class Pool {
    static Dictionary<string, List<GameObject>> pool = new Dictionary<string, List<GameObject>>();

    public static GameObject Instantiate(string type, string bundleName, string assetName, Vector3 vec = default, Quaternion qua = default) {
        // Unlike GenericityPool this key has no underscores ("Hero", "b1", "Knight" give
        // "Herob1Knight(Clone)"), so objects from one pool never match keys in the other.
        string bundleName1 = type + bundleName + assetName + "(Clone)";
        GameObject go = UnityEngine.Object.Instantiate(AssetBundleManager.Instance.LoadAsset(type, bundleName, assetName), vec, qua) as GameObject;
        go.name = bundleName1;
        return go;
    }

    public static GameObject GetGameObject(string type, string bundleName, string assetName, Vector3 vec, Quaternion qua) {
        string name = type + bundleName + assetName + "(Clone)";
        GameObject go;
        if (pool.ContainsKey(name) && pool[name].Count > 0) {
            go = pool[name][0];
            pool[name].RemoveAt(0);
            go.transform.position = vec;
            go.transform.eulerAngles = qua.eulerAngles;
            go.SetActive(true);
        } else {
            go = UnityEngine.Object.Instantiate(AssetBundleManager.Instance.LoadAsset(type, bundleName, assetName), vec, qua) as GameObject;
            go.name = name;
        }
        return go;
    }

    public static void SaveGameObject(GameObject go) {
        string name = go.name;
        if (pool.ContainsKey(name)) {
            pool[name].Add(go);
        } else {
            pool.Add(name, new List<GameObject>() { go });
        }
        go.SetActive(false);
    }

    public static void Clear() {
        pool.Clear();
    }
}

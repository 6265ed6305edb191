/*
 * Each frame Update calls Check, which walks every unordered pair of entries in the shared static
 * List once and evaluates whether their colliders overlap.
 */
using System.Collections.Generic;
using UnityEngine;

public class ColliderManager : MonoBehaviour
{
    public static List<NewCollider> List = new List<NewCollider>();

    void Start()
    {

    }

    void Update()
    {
        Check();
    }
    public static void Check()
    {
        if (List.Count > 1)
        {
            for (int i = 0; i < List.Count - 1; i++)
            {
                for (int j = i + 1; j < List.Count; j++)
                {
                    if (List[i].Collider * List[j].Collider)
                        continue;
                }
            }
        }
    }
}

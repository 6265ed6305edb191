/*
 * Loads the data-server panel and entry prefabs from Resources once and keeps them in static
 * fields for DataServersManager and DataServersPanel to instantiate.
 */
using System;
using UnityEngine;
namespace LoginNS
{
    public static class Prefab
    {
        private static bool Inited = false;
        public static GameObject DataServersPanel;
        public static GameObject SingleDataServer;

        public static void Init()
        {
            if (!Inited)
            {
                // The flag is set before loading, so a failed load is logged and never retried. A
                // missing resource leaves its field null.
                Inited = true;
                try
                {
                    DataServersPanel = Resources.Load("DataServerPanel/DataServerPanel") as GameObject;
                    SingleDataServer = Resources.Load("DataServerPanel/SingleDataServer") as GameObject;
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                }
            }
        }
    }
}

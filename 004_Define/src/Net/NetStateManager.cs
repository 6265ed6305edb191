/*
 * Runs a background loop that tests regions one round at a time. Each round builds a map from
 * region to addresses out of ServerInfo.Set and GameInit.IPDic, shuffles each region's addresses
 * and creates a SingleNetState for every region that has no result in NetState yet, counting them
 * in StartCount. The loop then sleeps for SingleNetState's fixed test time, polls once a second
 * until EndCount reaches StartCount, logs NetState and waits ReTestDuration before the next round.
 * The constructor starts this thread immediately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Object = UnityEngine.Object;

namespace Net
{
    public class NetStateManager
    {
        public bool Active = true;
        public int TolerationLevel;
        public Dictionary<string, List<string>> RegionDic;
        /// <summary>
        /// 15 * 60 * 1000 = 900000 ms, so rounds are at least 15 minutes apart.
        /// </summary>
        public int ReTestDuration = 15 * 60 * 1000;
        public Dictionary<string, int[]> NetState = new Dictionary<string, int[]>();
        public List<SingleNetState> SingleNetStateGroup;
        public int EndCount;
        public int StartCount;
        public Thread MainThread;
        public bool Quit = false;

        public NetStateManager()
        {
            Debug.Log("NetStateManager Create");
            MainThread = new Thread(MainTrying);
            MainThread.Start();
        }

        public void MainTrying()
        {
            while (true)
            {
                // Quit is checked only at the top of each pass, so stopping can take up to a whole
                // ReTestDuration sleep.
                if (Quit)
                {
                    break;
                }
                if (Active)
                {
                    Start(GetRegionDic());
                    // Waits the longest time a single test can take: EndWait plus TryCount times
                    // TryDuration.
                    Thread.Sleep(SingleNetState.EndWait + SingleNetState.TryCount * SingleNetState.TryDuration);
                    while (!IsEnd)
                    {
                        Thread.Sleep(1000);
                    }
                    Json.Log(NetState);
                }
                Thread.Sleep(ReTestDuration);
            }
        }

        /// <summary>
        /// Rebuilt from scratch on each call to GetRegionDic.
        /// </summary>
        private Dictionary<string, List<string>> jalleza;
        /// <summary>
        /// Region name to the addresses known for it: the login servers of ServerInfo.Set, then the
        /// game's own region hosts once GameInit has resolved them.
        /// </summary>
        public Dictionary<string, List<string>> GetRegionDic()
        {
            jalleza = new Dictionary<string, List<string>>();
            foreach (var server in LoginNS.ServerInfo.Set)
            {
                // Each login server gets a one-address list; a later server with the same name
                // replaces the earlier one.
                jalleza[server.Name] = new List<string> { server.Ip };
            }
            if (GameInit.IPDic != null)
            {
                foreach (var pair in GameInit.IPDic)
                {
                    // The 自定义 entry is skipped; other keys use the enum name, so a region sharing
                    // a login server's name joins that server's list.
                    if (pair.Key != GameInit.CloudIP.自定义)
                    {
                        if (!jalleza.ContainsKey(pair.Key.ToString()))
                            jalleza[pair.Key.ToString()] = new List<string>();
                        jalleza[pair.Key.ToString()].Add(pair.Value);
                    }
                }
            }
            return jalleza;
        }

        public bool IsEnd
        {
            get
            {
                // True at once when StartCount is 0, for example when every region already had a
                // result, so the wait loop ends immediately.
                return (EndCount >= StartCount);
            }
        }

        public void ReOrderDic()
        {
            Dictionary<string, List<string>> Dic = new Dictionary<string, List<string>>();
            foreach (var VARIABLE in RegionDic.Keys)
            {
                Dic.Add(VARIABLE, ReOrder(RegionDic[VARIABLE]));
            }
            RegionDic = Dic;
        }

        /// <summary>
        /// Removes duplicates, then draws a random permutation. For example, [a, b, a, c] becomes
        /// [a, b, c], which is then returned in random order.
        /// </summary>
        public List<string> ReOrder(List<string> list)
        {
            System.Random rad = new System.Random();
            List<string> Re = new List<string>();
            list = list.Distinct().ToList();
            int a = list.Count;
            for (int j = 0; j < a; j++)
            {
                var rs = list[rad.Next(0, list.Count)];
                Re.Add(rs);
                list.Remove(rs);
            }

            return Re;
        }
        /// <summary>
        /// 启动器
        /// </summary>
        public void Start(Dictionary<string, List<string>> regiondic)
        {
            StartCount = 0;
            EndCount = 0;
            SingleNetStateGroup = new List<SingleNetState>();
            Dictionary<string, int[]> timeDic = new Dictionary<string, int[]>();
            RegionDic = regiondic;
            ReOrderDic();
            foreach (var VARIABLE in RegionDic.Keys)
            {
                if (NetState.ContainsKey(VARIABLE))
                {
                    timeDic.Add(VARIABLE, NetState[VARIABLE]);
                }
                else
                {
                    // Only the first address of each shuffled list is tested, so the address tried
                    // varies from round to round. The lists are never empty, since GetRegionDic
                    // adds an address whenever it creates a key.
                    SingleNetStateGroup.Add(new SingleNetState(this, VARIABLE, RegionDic[VARIABLE][0]));
                    StartCount++;
                }
            }
            // Replacing NetState keeps only results for regions still in the map and drops regions
            // that have disappeared.
            NetState = timeDic;
        }
    }
}

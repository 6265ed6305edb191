/*
 * Loads both achievement tables first, because Achieve.Init reads them to build Achieve.Set.
 */
using Logic;
using Newtonsoft.Json;
using UnityEngine;

namespace Define
{
    public static class AchieveManager
    {
        public static void Init()
        {
            Achieve_Func.Init();
            Achieve_Reward.Init();
            Define.Achieve.Init();
        }
    }
}

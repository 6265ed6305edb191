// Stand-in for the data server's tutorial (Logic_NewPlayer): the coin run's coins, the coins picked up, the end's reward and unlocks.
using System.Collections.Generic;
using System.Linq;
using DataServerMessage;
using AllInfo = AllInfoProto.AllInfo;
using HeroType = AllInfoProto.HeroType;

namespace GameServer
{
    public sealed partial class DataService
    {
        /// <summary>The client's LogicRequestCode.Logic_NewPlayer, which the server's own LogicRequestCode lacks.</summary>
        static class NewPlayerLogic { public const int Code = (int)DataServerMessage.LogicRequestCode.Logic_NewPlayer; }

        /// <summary>The gold of each coin of the coin run (NoviceStep5 spreads them over 30 s) and of the tutorial's gold box.</summary>
        public static readonly int[] NoviceCoins = { 10, 20, 10, 50, 10, 20, 10, 100, 20, 10 };
        public const int NoviceGoldBox = 3000;

        /// <summary>
        /// New_Hit_Coin: the coin list (4302); New_Step_2: the collected indices of that list are credited once each;
        /// New_Step_3, the end: the gold box is credited and Revolver, Bazooka and Sniper unlocked (4300), or, with
        /// Revolver already unlocked (a replay), nothing but 4301.
        /// </summary>
        void NewPlayer(Session session, byte[] bytes)
        {
            var request = Wire.Deserialize<NewPlayerRequest>(bytes);
            AllInfo save = session.Account.Save;
            switch (request.Code)
            {
                case NewPlayerCode.New_Hit_Coin:
                    var coins = new HitCoins();
                    coins.Coins.AddRange(NoviceCoins);
                    session.Send(ResponseCode.GAMECONTROL_RESPONSE_NEW_PLAYER_HIT_COIN, Wire.Serialize(coins));
                    break;
                case NewPlayerCode.New_Step_2:
                    lock (server.State)
                        if (Locked(save)) save.GoldCoin += request.Coins.Where(i => i >= 0 && i < NoviceCoins.Length).Distinct().Sum(i => NoviceCoins[i]);
                    break;
                case NewPlayerCode.New_Step_3:
                    bool first;
                    lock (server.State)
                    {
                        first = Locked(save);
                        if (first)
                        {
                            save.GoldCoin += NoviceGoldBox;
                            foreach (var own in save.Own.Own.Where(o => new[] { HeroType.Revolver, HeroType.Bazooka, HeroType.Sniper }.Contains((HeroType)o.key)))
                                own.value.IsLock = false;
                        }
                    }
                    session.Send(first ? ResponseCode.GAMECONTROL_RESPONSE_NEW_PLAYER : ResponseCode.GAMECONTROL_RESPONSE_NEW_PLAYER_PASSED);
                    break;
            }
        }

        static bool Locked(AllInfo save) => save.Own.Own.Any(o => (HeroType)o.key == HeroType.Revolver && o.value.IsLock);
    }
}

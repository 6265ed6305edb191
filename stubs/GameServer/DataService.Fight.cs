// Stand-in for the data server's side of a battle's end, as the battle server reports it: the rewards credited to the save and the settlement pushed to the client.
using System;
using System.Linq;
using AllInfoProto;
using DataServerMessage;

namespace GameServer
{
    public sealed partial class DataService
    {
        /// <summary>
        /// A battle's end for the account (its UID and the wealth its side won or lost): coins and fame credited to the save, FIGHT_SETTLEMENT
        /// to its sessions and, after a win, the award round's new prize wall (SETTLEMENT_GAME_INIT), whose hits Settlement_Finished credits.
        /// </summary>
        internal void Settle(Account account, long uid, Proto.Wealth wealth, bool won)
        {
            var settlement = new FightSettlement { Settlement = new SingleSettlement { Onlycode = uid, Coin = wealth.Coin, Fame = wealth.Fame, Statistic = new HeroDic() } };
            var wall = new PropList();
            lock (server.State)
            {
                account.Save.GoldCoin += wealth.Coin;
                account.Save.Honor += wealth.Fame;
                if (won) wall.things.AddRange(prizeWalls[account] = NewPrizeWall(new Random()));
            }
            foreach (Session session in Sessions.Where(s => s.Account == account))
            {
                session.Send(ResponseCode.FIGHT_SETTLEMENT, Wire.Serialize(settlement));
                if (won) session.Send(ResponseCode.SETTLEMENT_GAME_INIT, Wire.Serialize(wall));
            }
        }
    }
}

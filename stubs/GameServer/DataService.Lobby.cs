// Stand-in for the data server's lobby: shop, boxes, ranks, titles, the player's icon, achievements and the award round, on the account's save.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AllInfoProto;
using AllInfo = AllInfoProto.AllInfo;
using HeroType = AllInfoProto.HeroType;
using PlayerOwn = AllInfoProto.PlayerOwn;
using RoleInfo = AllInfoProto.RoleInfo;
using DataServerMessage;
using Box = AllInfoProto.Box;
using BoxList = AllInfoProto.BoxList;
using BoxRequest = DataServerMessage.BoxRequest;
using PropKind = AllInfoProto.PropKind;
using Shop = AllInfoProto.Shop;
using Shop_Page = AllInfoProto.Shop_Page;
using ShopThing = AllInfoProto.ShopThing;
using Title = AllInfoProto.Title;

namespace GameServer
{
    public sealed partial class DataService
    {
        /// <summary>Shop refresh price in coins, and the minutes of the shop, free box and rank reward cycles (as the client counts them).</summary>
        public const int ShopFlushPrice = 3000, ShopMinutes = 240, FreeBoxMinutes = 240, RankRewardMinutes = 240;

        /// <summary>Sessions that started an ad (AdBusiness) not yet spent on an ad reward.</summary>
        readonly HashSet<Session> adsStarted = new HashSet<Session>();

        /// <summary>Milliseconds since 1970-01-01 08:00 local time, the clock of the client's box and shop times.</summary>
        public static long Ms(DateTime time) => (time - new DateTime(1970, 1, 1, 8, 0, 0)).Ticks / 10000;

        static ShopThing Thing(PropKind kind, int id, int num, int price, byte[] value = null) =>
            new ShopThing { Kind = kind, ID = id, Num = num, Price = price, Value = value };

        /// <summary>The random stock (page 0, for coins): four of these, drawn anew at each refresh.</summary>
        static readonly ShopThing[] Stock0 =
        {
            Thing(PropKind.PROP, 1, 5, 500), Thing(PropKind.PROP, 2, 3, 800), Thing(PropKind.PROP, 4, 2, 1200),
            Thing(PropKind.PROP, 5, 10, 300), Thing(PropKind.TITLE, 101, 1, 900), Thing(PropKind.TITLE, 102, 1, 900),
        };

        static Shop_Page Page(IEnumerable<ShopThing> things)
        {
            var page = new Shop_Page();
            page.thing.AddRange(things);
            return page;
        }

        /// <summary>Pages 0 random stock, 1 boxes (ruby), 2 coins (ruby), 3 specials; the random page drawn with the given seed.</summary>
        static Shop NewShop(int seed)
        {
            var random = new Random(seed);
            var shop = new Shop();
            shop.Shops.Add(new Shop.ShopsEntry { key = 0, value = Page(Stock0.OrderBy(t => random.Next()).Take(4).Select(t => Thing(t.Kind, t.ID, t.Num, t.Price))) });
            shop.Shops.Add(new Shop.ShopsEntry { key = 1, value = Page(new[] { Thing(PropKind.BOX, 1, 1, 60), Thing(PropKind.BOX, 2, 1, 150) }) });
            shop.Shops.Add(new Shop.ShopsEntry { key = 2, value = Page(new[] { Thing(PropKind.GOLDCOIN, 0, 1000, 10), Thing(PropKind.GOLDCOIN, 1, 6000, 50) }) });
            shop.Shops.Add(new Shop.ShopsEntry { key = 3, value = Page(new[] { Thing(PropKind.ENERGY, 0, 5, 20) }) });
            return shop;
        }

        /// <summary>
        /// A new save's lobby: every hero (the client looks each HeroType up), locked unless owned, with its first weapon of
        /// the weapon table (ID hero*1000+1; feature bytes as Weapon.NewAtk gives a new one) as its current weapon; the shop;
        /// the box slots: 0 rank reward, 1 free box, 2 hero box (wins of 10), then the victory boxes.
        /// </summary>
        public static void Stock(AllInfo save)
        {
            foreach (HeroType hero in Enum.GetValues(typeof(HeroType)))
                if (!save.Own.Own.Any(o => o.key == (int)hero))
                {
                    var role = new RoleInfo { ID = hero, IsLock = true, CurrentSkin = (int)hero * 1000 + 1 };
                    role.SkinInfo.Add(role.CurrentSkin);
                    save.Own.Own.Add(new PlayerOwn.OwnEntry { key = (int)hero, value = role });
                }
            foreach (var own in save.Own.Own.Where(o => o.value.WeaponInfo.Count == 0))
            {
                int weapon = own.key * 1000 + 1;
                own.value.WeaponInfo.Add(new RoleInfo.WeaponInfoEntry { key = weapon, value = new AllInfoProto.Weapon { Key = weapon, Name = weapon, Hero = (HeroType)own.key, Star = 1, Rank = 1, Quality = 1, Featrues = new byte[] { 50, 50 } } });
                own.value.CurrentWeapon = weapon;
            }
            save.Shops = NewShop(save.ID);
            save.LastShopFlushedTime = Ms(DateTime.Now);
            save.Blist = new BoxList();
            save.Blist.box.Add(new Box { BoxID = 0 });
            save.Blist.box.Add(new Box { BoxID = 1 });
            save.Blist.box.Add(new Box { BoxID = 2, Cost = 0 });
        }

        static ShopThing Find(AllInfo save, int page, int index)
        {
            var entry = save.Shops.Shops.FirstOrDefault(e => e.key == page);
            return entry == null || index < 0 || index >= entry.value.thing.Count ? null : entry.value.thing[index];
        }

        /// <summary>Credits a reward or a purchase to the save, as the client's PlayerAddItem does on its side; fame and the award round's energy too.</summary>
        static void Credit(AllInfo save, ShopThing thing)
        {
            switch (thing.Kind)
            {
                case PropKind.PROP:
                    var prop = save.Props.Props.FirstOrDefault(p => p.key == thing.ID);
                    if (prop == null) save.Props.Props.Add(prop = new PropEntry.PropsEntry { key = thing.ID, value = new Prop { ID = thing.ID } });
                    prop.value.Num += thing.Num;
                    break;
                case PropKind.TITLE:
                    if (!save.Titles.Titles.Contains(thing.ID)) save.Titles.Titles.Add(thing.ID);
                    break;
                case PropKind.TOWER:
                    if (!save.Towers.Towers.Contains(thing.ID)) save.Towers.Towers.Add(thing.ID);
                    break;
                case PropKind.GOLDCOIN: save.GoldCoin += thing.Num; break;
                case PropKind.RUBY: save.Ruby += thing.Num; break;
                case PropKind.BOX:
                    if (save.Blist.box.Count < 7) save.Blist.box.Add(Wire.Deserialize<Box>(thing.Value));
                    break;
                case PropKind.HERO: Role(save, thing.ID).IsLock = false; break;
                case PropKind.SKIN:
                    var skins = Role(save, thing.ID / 1000).SkinInfo;
                    if (!skins.Contains(thing.ID)) skins.Add(thing.ID);
                    break;
                case PropKind.WEAPON:
                    var weapon = Wire.Deserialize<AllInfoProto.Weapon>(thing.Value);
                    var weapons = Role(save, (int)weapon.Hero).WeaponInfo;
                    if (!weapons.Any(w => w.key == weapon.Key)) weapons.Add(new RoleInfo.WeaponInfoEntry { key = weapon.Key, value = weapon });
                    break;
                case PropKind.FAME: save.Honor += thing.Num; break;
                case PropKind.ENERGY: save.Pve.Engery += thing.Num; break;
            }
        }

        /// <summary>The save's entry of the hero (Stock gives every hero one).</summary>
        static RoleInfo Role(AllInfo save, int hero) => save.Own.Own.First(o => o.key == hero).value;

        /// <summary>
        /// Shop_Business. Buy (page 0 for coins, 1 and 2 for ruby): a sold item replies BUSINESS_GOOD_SELL_OUT, too little money
        /// GOLDCOIN_NOT_ENOUGHT; a box opens at once (BOX_RESPONSE with its contents) and, like coins, is answered as a currency
        /// purchase (BUSINESS_SUCCESS with kind GOLDCOIN); anything else is credited and answered with the item. Refreshes draw a
        /// new random page (FRESH_SUCCESS with the shop): for coins, after an ad, or when the 4 hours are up; otherwise
        /// RESPONSE_FLUSHSHOP_OVERDUE.
        /// </summary>
        void ShopBusiness(Session session, Request request)
        {
            var body = Wire.Deserialize<ShopRequest>(request.Requestbys);
            AllInfo save = session.Account.Save;
            lock (server.State)
            {
                if (body.Code == ShopRequestCode.ShopBusiness)
                {
                    ShopThing item = Find(save, body.Page, body.ID);
                    if (item == null || item.Num < 0 || body.Page > 2) { session.Send(ResponseCode.BUSINESS_GOOD_SELL_OUT); return; }
                    if ((body.Page == 0 ? save.GoldCoin : save.Ruby) < item.Price) { session.Send(ResponseCode.GOLDCOIN_NOT_ENOUGHT); return; }
                    if (body.Page == 0) save.GoldCoin -= item.Price; else save.Ruby -= item.Price;
                    var bought = Thing(item.Kind, item.ID, item.Num, item.Price, item.Value);
                    if (body.Page == 0) item.Num = -1;
                    if (item.Kind == PropKind.BOX)
                    {
                        session.Send(ResponseCode.BOX_RESPONSE, Wire.Serialize(Open(save, item.ID + 2)));
                        bought = Thing(PropKind.GOLDCOIN, 0, 0, item.Price);
                    }
                    else if (item.Kind != PropKind.GOLDCOIN) Credit(save, item);
                    else save.GoldCoin += item.Num;
                    session.Send(ResponseCode.BUSINESS_SUCCESS, Wire.Serialize(bought));
                    return;
                }
                bool paid = body.Code == ShopRequestCode.ShopGoldFlush && save.GoldCoin >= ShopFlushPrice;
                bool ad = body.Code == ShopRequestCode.ShopAdFlush && SpendAd(session);
                bool due = body.Code == ShopRequestCode.ShopTimeFlush && Ms(DateTime.Now) - save.LastShopFlushedTime >= (ShopMinutes - 1) * 60000L;
                if (!paid && !ad && !due) { session.Send(ResponseCode.RESPONSE_FLUSHSHOP_OVERDUE); return; }
                if (paid) save.GoldCoin -= ShopFlushPrice;
                save.Shops = NewShop(Environment.TickCount);
                save.LastShopFlushedTime = Ms(DateTime.Now);
                session.Send(ResponseCode.FRESH_SUCCESS, Wire.Serialize(save.Shops));
            }
        }

        /// <summary>AdBusiness: the client tells an ad started; the ad's reward request may follow once.</summary>
        void AdStarted(Session session, Request request)
        {
            lock (adsStarted) adsStarted.Add(session);
        }

        bool SpendAd(Session session)
        {
            lock (adsStarted) return adsStarted.Remove(session);
        }
    
        /// <summary>A box's contents, by level (1-3 victory boxes, 4 free, 5 hero), credited to the save.</summary>
        static PropList Open(AllInfo save, int level)
        {
            var list = new PropList();
            list.things.Add(Thing(PropKind.GOLDCOIN, 0, 100 * level, 0));
            list.things.Add(Thing(PropKind.PROP, 1 + level % 7, level, 0));
            if (level >= 3) list.things.Add(Thing(PropKind.RUBY, 0, 2 * level, 0));
            foreach (var thing in list.things) Credit(save, thing);
            return list;
        }

        /// <summary>The Fame of ranks 2-10 (the client's RankConfig), and the rank reward's coins and ruby per rank (as RankPanel shows them).</summary>
        static readonly int[] FameSteps = { 100, 300, 600, 1000, 1500, 2100, 2800, 3600, 4500 },
            RankCoins = { 100, 500, 1500, 2000, 3000, 5000, 8000, 10000, 15000, 20000 }, RankRubies = { 1, 2, 3, 4, 5, 7, 10, 15, 20, 30 };

        /// <summary>The rank reward for the save's honour: its rank is that of the first Fame step not yet reached (RankFameManager's).</summary>
        static PropList RankReward(AllInfo save)
        {
            int tier = Math.Min(FameSteps.Count(f => save.Honor >= f) + 2, RankCoins.Length) - 1;
            var list = new PropList();
            list.things.Add(Thing(PropKind.GOLDCOIN, 0, RankCoins[tier], 0));
            list.things.Add(Thing(PropKind.RUBY, 0, RankRubies[tier], 0));
            foreach (var thing in list.things) Credit(save, thing);
            return list;
        }

        /// <summary>
        /// BoxControl, with the slot of Static.Shop.Boxlist as decimal text. Slots 3-6 (victory boxes): Box_Start starts the
        /// unlock (BOX_RESPONSE_STARTTIME) unless another one is unlocking; Box_TimeOpen opens one whose BoxLevel minutes are up,
        /// Box_GoldOpen one for its Cost in ruby, Box_AdOpen one after an ad; an opened one leaves the list. Slot 0 (rank reward)
        /// and 1 (free box) open every 240 minutes, slot 2 (hero box) at 10 wins. Opening replies BOX_RESPONSE with the contents;
        /// anything else BOX_RESPONSE_NOT_EXIST.
        /// </summary>
        void BoxControl(Session session, Request request)
        {
            var body = Wire.Deserialize<BoxRequest>(request.Requestbys);
            AllInfo save = session.Account.Save;
            int.TryParse(Encoding.UTF8.GetString(body.Bytes ?? new byte[0]), out int slot);
            long now = Ms(DateTime.Now);
            lock (server.State)
            {
                List<Box> boxes = save.Blist.box;
                Box box = slot >= 0 && slot < boxes.Count ? boxes[slot] : null;
                bool open = false;
                if (box == null) { }
                else if (slot >= 3 && body.Code == BoxRequestCode.Box_Start)
                {
                    if (box.StartTime == 0 && !boxes.Skip(3).Any(b => b.StartTime > 0))
                    {
                        box.StartTime = now;
                        session.Send(ResponseCode.BOX_RESPONSE_STARTTIME);
                        return;
                    }
                }
                else if (slot >= 3 && body.Code == BoxRequestCode.Box_GoldOpen) open = box.StartTime > 0 && save.Ruby >= box.Cost;
                else if (slot >= 3 && body.Code == BoxRequestCode.Box_AdOpen) open = box.StartTime > 0 && SpendAd(session);
                else if (body.Code == BoxRequestCode.Box_TimeOpen)
                {
                    if (slot >= 3) open = box.StartTime > 0 && now - box.StartTime >= box.BoxLevel * 60000L;
                    else if (slot == 2) open = box.Cost >= 10;
                    else open = box.StartTime == 0 || now - box.StartTime >= (slot == 0 ? RankRewardMinutes : FreeBoxMinutes) * 60000L;
                }
                if (!open) { session.Send(ResponseCode.BOX_RESPONSE_NOT_EXIST); return; }
                if (body.Code == BoxRequestCode.Box_GoldOpen) save.Ruby -= box.Cost;
                if (slot >= 3) boxes.RemoveAt(slot);
                else if (slot == 2) { box.Cost = -10; box.StartTime = now; }
                else box.StartTime = now;
                session.Send(ResponseCode.BOX_RESPONSE, Wire.Serialize(slot == 0 ? RankReward(save) : Open(save, slot >= 3 ? box.BoxID - 2 : 6 - slot)));
            }
        }
    
        /// <summary>A statistic of the save, in hundredths as stored: hero (255 all), kind (0 add, 1 max, 2 min), type; 0 when absent.</summary>
        public static int Stat(AllInfo save, int hero, int kind, int type) =>
            save.Statistics.index.Where(h => h.key == hero).SelectMany(h => h.value.index).Where(k => k.key == kind)
                .SelectMany(k => k.value.index_2).Where(t => t.key == type).Select(t => t.value).FirstOrDefault();

        /// <summary>Sets a statistic of the save (hundredths), adding its entries as needed.</summary>
        public static void SetStat(AllInfo save, int hero, int kind, int type, int value)
        {
            var h = save.Statistics.index.FirstOrDefault(e => e.key == hero);
            if (h == null) save.Statistics.index.Add(h = new AllInfoProto.Statistics.IndexEntry { key = hero, value = new Statistic() });
            var k = h.value.index.FirstOrDefault(e => e.key == kind);
            if (k == null) h.value.index.Add(k = new Statistic.IndexEntry { key = kind, value = new Statistic_2() });
            var t = k.value.index_2.FirstOrDefault(e => e.key == type);
            if (t == null) k.value.index_2.Add(t = new Statistic_2.Index2Entry { key = type });
            t.value = value;
        }

        /// <summary>The player's UID as the client makes it (OnlyCode.IntIndex): its first two letters as numbers, then the ID in 6 digits.</summary>
        public static long Uid(AllInfo save)
        {
            string number = "";
            foreach (int c in save.OnlyCode.ToLower().Substring(0, 2).Select(c => (int)c))
            {
                int n = c > 96 ? c - 96 : c > 30 ? c - 30 : c;
                number += n.ToString("00");
            }
            return long.Parse(number) * 1000000 + save.ID;
        }

        /// <summary>Logic_RankList, the kind as a little-endian int: 1 honour (RANK_FAME), 2 best win streak (RANK_WIN); the top 100 accounts.</summary>
        void RankList(Session session, byte[] bytes)
        {
            bool fame = BitConverter.ToInt32(bytes, 0) == 1;
            var list = new DataServerMessage.RankList();
            lock (server.State)
                list.players.AddRange(server.State.Accounts.Values.Select(a => a.Save)
                    .Select(s => new Player { ID = Uid(s), Name = s.Name, Icon = s.IconPath, Score = fame ? s.Honor : Stat(s, 255, 1, 1004) })
                    .OrderByDescending(p => p.Score).ThenBy(p => p.ID).Take(100));
            session.Send(fame ? ResponseCode.GAMECONTROL_RESPONSE_RANK_FAME : ResponseCode.GAMECONTROL_RESPONSE_RANK_WIN, Wire.Serialize(list));
        }
    
        /// <summary>The achievements (as the client's Achieve tables): each condition a statistic (all heroes, summed) at least a count, and the reward.</summary>
        static readonly Dictionary<int, (int type, int count)[]> Achievements = new Dictionary<int, (int, int)[]>
        {
            [101] = new[] { (2, 10) }, [102] = new[] { (2, 50) }, [201] = new[] { (15, 100), (25, 10) },
            [401] = new[] { (10, 100) }, [501] = new[] { (47, 10) }, [601] = new[] { (8, 1000) },
        };
        static readonly Dictionary<int, ShopThing[]> AchievementRewards = new Dictionary<int, ShopThing[]>
        {
            [101] = new[] { Thing(PropKind.GOLDCOIN, 0, 100, 0) },
            [102] = new[] { Thing(PropKind.GOLDCOIN, 0, 500, 0), Thing(PropKind.TITLE, 2, 1, 0) },
            [201] = new[] { Thing(PropKind.GOLDCOIN, 0, 300, 0), Thing(PropKind.RUBY, 0, 10, 0) },
            [401] = new[] { Thing(PropKind.GOLDCOIN, 0, 200, 0) }, [501] = new[] { Thing(PropKind.GOLDCOIN, 0, 200, 0) },
            [601] = new[] { Thing(PropKind.GOLDCOIN, 0, 200, 0) },
        };

        /// <summary>
        /// Achievement, the id as decimal text: claimed already, ACHIEVEMENT_FINISHED with the claimed list; conditions not met,
        /// ACHIEVEMENT_UNFINISHED with the save's statistics; else the reward is credited (ACHIEVEMENT, the PropList).
        /// </summary>
        void Achievement(Session session, Request request)
        {
            int.TryParse(Encoding.UTF8.GetString(request.Requestbys ?? new byte[0]), out int id);
            AllInfo save = session.Account.Save;
            lock (server.State)
            {
                if (!Achievements.TryGetValue(id, out var conditions)) return;
                if (save.Achievements.Achieves.Contains(id))
                    session.Send(ResponseCode.GAMECONTROL_RESPONSE_ACHIEVEMENT_FINISHED, Wire.Serialize(save.Achievements));
                else if (conditions.Any(c => Stat(save, 255, 0, c.type) < c.count * 100))
                    session.Send(ResponseCode.GAMECONTROL_RESPONSE_ACHIEVEMENT_UNFINISHED, Wire.Serialize(save.Statistics));
                else
                {
                    var list = new PropList();
                    list.things.AddRange(AchievementRewards[id].Select(t => Thing(t.Kind, t.ID, t.Num, 0)));
                    foreach (var thing in list.things) Credit(save, thing);
                    save.Achievements.Achieves.Add(id);
                    session.Send(ResponseCode.GAMECONTROL_RESPONSE_ACHIEVEMENT, Wire.Serialize(list));
                }
            }
        }
    
        /// <summary>Logic_TitleChange: the composed title (up to 5 owned title ids, -1 for a blank) is saved and echoed (SETTITLE); one not owned, SETTITLE_FAILED.</summary>
        void TitleChange(Session session, byte[] bytes)
        {
            var title = Wire.Deserialize<Title>(bytes);
            AllInfo save = session.Account.Save;
            lock (server.State)
            {
                if (title.Titlebean.Count > 5 || title.Titlebean.Any(t => t >= 0 && !save.Titles.Titles.Contains(t)))
                {
                    session.Send(ResponseCode.GAMECONTROL_RESPONSE_SETTITLE_FAILED);
                    return;
                }
                save.Titlebean = title;
                session.Send(ResponseCode.GAMECONTROL_RESPONSE_SETTITLE, Wire.Serialize(title));
            }
        }

        /// <summary>Logic_DeleteTitle: the listed titles leave the owned ones and the composed title (DELETETITLE).</summary>
        void DeleteTitle(Session session, byte[] bytes)
        {
            var list = Wire.Deserialize<TitleList>(bytes);
            AllInfo save = session.Account.Save;
            lock (server.State)
            {
                save.Titles.Titles.RemoveAll(list.titles.Contains);
                for (int i = 0; i < save.Titlebean.Titlebean.Count; i++)
                    if (list.titles.Contains(save.Titlebean.Titlebean[i])) save.Titlebean.Titlebean[i] = -1;
            }
            session.Send(ResponseCode.GAMECONTROL_RESPONSE_DELETETITLE);
        }

        /// <summary>Logic_PlayerIcon: Icon_Change saves the icon's name (Path) as the save's IconPath and echoes it (ICONCHANGE); a blank path or another code, ICONCANTUSER.</summary>
        void PlayerIcon(Session session, byte[] bytes)
        {
            var request = Wire.Deserialize<PlayerIconRequest>(bytes);
            if (request.Code != IconControlCode.Icon_Change || string.IsNullOrEmpty(request.Path))
            {
                session.Send(ResponseCode.GAMECONTROL_RESPONSE_ICONCANTUSER);
                return;
            }
            lock (server.State) session.Account.Save.IconPath = request.Path;
            session.Send(ResponseCode.GAMECONTROL_RESPONSE_ICONCHANGE, Encoding.UTF8.GetBytes(request.Path));
        }
    
        /// <summary>The prize wall each account was last sent (15 prizes), for the award round's end.</summary>
        readonly Dictionary<Account, List<ShopThing>> prizeWalls = new Dictionary<Account, List<ShopThing>>();

        /// <summary>15 random prizes, at most one of them a box (the client shows a wall's first box only).</summary>
        static List<ShopThing> NewPrizeWall(Random random)
        {
            bool boxed = false;
            return Enumerable.Range(0, 15).Select(i =>
            {
                switch (random.Next(boxed ? 4 : 5))
                {
                    case 0: return Thing(PropKind.GOLDCOIN, 0, 50 * random.Next(1, 10), 0);
                    case 1: return Thing(PropKind.RUBY, 0, random.Next(1, 10), 0);
                    case 2: return Thing(PropKind.ENERGY, 0, random.Next(1, 5), 0);
                    case 4: boxed = true; return Thing(PropKind.BOX, 3 + random.Next(3), 1, 0, Wire.Serialize(new Box { BoxID = 3, BoxLevel = 30, Cost = 10 }));
                    default: return Thing(PropKind.PROP, random.Next(1, 8), random.Next(1, 4), 0);
                }
            }).ToList();
        }

        /// <summary>
        /// Logic_SettlementGame (the award round). Settlement_Init: a new prize wall (SETTLEMENT_GAME_INIT); Settlement_Fresh or
        /// Settlement_Default, after an ad: a new wall (SETTLEMENT_GAME_FRESH), without one SETTLEMENT_GAME_LOST; Settlement_Finished:
        /// the prizes hit (HitList, at most 3, indices into the last wall) are credited (SETTLEMENT_GAME_FINSHED, the PropList).
        /// </summary>
        void Settlement(Session session, byte[] bytes)
        {
            var request = Wire.Deserialize<SettlementRequest>(bytes);
            lock (server.State)
            {
                prizeWalls.TryGetValue(session.Account, out var wall);
                if (request.Code == SettlementCode.Settlement_Finished)
                {
                    var won = new PropList();
                    if (wall != null) won.things.AddRange(request.HitList.Where(i => i >= 0 && i < wall.Count).Distinct().Take(3).Select(i => wall[i]));
                    foreach (var thing in won.things) Credit(session.Account.Save, thing);
                    prizeWalls.Remove(session.Account);
                    session.Send(ResponseCode.SETTLEMENT_GAME_FINSHED, Wire.Serialize(won));
                    return;
                }
                bool fresh = request.Code != SettlementCode.Settlement_Init;
                if (fresh && !SpendAd(session)) { session.Send(ResponseCode.SETTLEMENT_GAME_LOST); return; }
                var list = new PropList();
                list.things.AddRange(prizeWalls[session.Account] = NewPrizeWall(new Random()));
                session.Send(fresh ? ResponseCode.SETTLEMENT_GAME_FRESH : ResponseCode.SETTLEMENT_GAME_INIT, Wire.Serialize(list));
            }
        }
    }
}

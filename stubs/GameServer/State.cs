// Stand-in for the servers' database: accounts, one save (AllInfo) per account, the device each account last logged in from.
using System;
using System.Collections.Generic;
using AllInfoProto;

namespace GameServer
{
    public sealed class Account
    {
        public int ID;
        public string Name;
        public string Password;
        public bool Locked;
        public bool Online;
        public Dictionary<string, string> UUIDS = new Dictionary<string, string>();
        public string LastLoginServer;
        public long RegisterTime;
        public long LastControlTime;
        public AllInfo Save;
    }

    /// <summary>Handlers lock the State while they read or change it; a test may do the same.</summary>
    public sealed class State
    {
        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public readonly Dictionary<string, string> Devices = new Dictionary<string, string>();
        int nextId = 1;

        public static long Now => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        /// <summary>Adds an account with a new save; tutorial: its Revolver is locked, so the client runs the tutorial.</summary>
        public Account AddAccount(string name, string password, bool tutorial = true)
        {
            lock (this)
            {
                if (Accounts.ContainsKey(name)) throw new ArgumentException("account exists: " + name);
                var account = new Account { ID = nextId++, Name = name, Password = password, RegisterTime = Now };
                account.Save = NewSave(name, account.ID, tutorial);
                Accounts.Add(name, account);
                return account;
            }
        }

        public Account AddGuest()
        {
            lock (this)
            {
                string name = "guest" + nextId;
                while (Accounts.ContainsKey(name)) name += "0";
                return AddAccount(name, RandomPassword());
            }
        }

        public Account Find(string name)
        {
            lock (this) return name != null && Accounts.TryGetValue(name, out var a) ? a : null;
        }

        public Account ByDevice(string device)
        {
            lock (this) return device != null && Devices.TryGetValue(device, out var name) ? Find(name) : null;
        }

        static string RandomPassword()
        {
            const string chars = "abcdefghijkmnpqrstuvwxyz23456789";
            var c = new char[8];
            for (int i = 0; i < c.Length; i++) c[i] = chars[Random.Shared.Next(chars.Length)];
            return new string(c);
        }

        /// <summary>
        /// A new account's save: every block the client reads present and empty; Sniper, Revolver and Bazooka owned
        /// (the tutorial's end unlocks these three) and in the fight config; no name yet, so the client asks for one.
        /// </summary>
        public static AllInfo NewSave(string onlyCode, int id, bool tutorial = true)
        {
            var save = new AllInfo
            {
                OnlyCode = onlyCode,
                ID = id,
                Name = "",
                Own = new PlayerOwn(),
                Statistics = new Statistics(),
                Achievements = new Unlocked_Achievements(),
                Towers = new Unlocked_Towers(),
                Titles = new Unlocked_Title(),
                Last30useHero = new Last30usedHero(),
                FightConfig = new FigthConfig(),
                Titlebean = new Title(),
                Pve = new PVEMessage(),
                Shops = new Shop(),
                Blist = new BoxList(),
                Props = new PropEntry(),
                limitMessge = new LimitEntry(),
                Technology = new Technologys(),
                Timer = new AllInfoProto.Timer(),
                RegisterTime = Now,
            };
            foreach (var hero in new[] { HeroType.Sniper, HeroType.Revolver, HeroType.Bazooka })
            {
                var role = new RoleInfo { ID = hero, IsLock = tutorial, CurrentSkin = (int)hero * 1000 + 1 };
                role.SkinInfo.Add(role.CurrentSkin);
                save.Own.Own.Add(new PlayerOwn.OwnEntry { key = (int)hero, value = role });
                save.FightConfig.FightConfig.Add(hero);
            }
            DataService.Stock(save);
            return save;
        }
    }
}

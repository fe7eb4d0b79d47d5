// Stand-in for the game's servers: the plain in-memory state they share (accounts, tokens, roles).
using System;
using System.Collections.Generic;
using LogicSer;

namespace GameServer
{
    public partial class World
    {
        public readonly object Sync = new object();
        public readonly Dictionary<string, string> Settings;
        public readonly Dictionary<string, string> Accounts = new Dictionary<string, string>();
        public readonly Dictionary<string, string> Tokens = new Dictionary<string, string>();
        public readonly Dictionary<string, Role> Roles = new Dictionary<string, Role>();
        public readonly Dictionary<string, string> LastServer = new Dictionary<string, string>();
        public string ServerUid = "1";
        public string ServerName = "一区";
        public string Bulletin = "欢迎来到传奇（本地服务器）";
        private long nextUid = 10000;

        public World(Dictionary<string, string> settings)
        {
            Settings = settings;
            if (settings.TryGetValue("Bulletin", out string bulletin))
                Bulletin = bulletin;
        }

        public long NewUid()
        {
            return ++nextUid;
        }

        public static long NowSeconds()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        public Role FindRole(long uuid)
        {
            foreach (var role in Roles.Values)
                if (role.Info != null && role.Info.UUID == uuid)
                    return role;
            return null;
        }
    }

    // One player's role on the logic server; Info is null until the role is created.
    public partial class Role
    {
        public string Account;
        public AccountInfo Info;
        public bool Online;
        public long LastOnline;
        public List<Item> Storage = new List<Item>();
        public List<Mail> Mails = new List<Mail>();
        public Dictionary<int, LogicSer.EquipCollection> Collection = new Dictionary<int, LogicSer.EquipCollection>();
        public Dictionary<int, GameInstanceBigWorld> Instances = new Dictionary<int, GameInstanceBigWorld>();
        public int WorldPoint;
    }
}

// Stand-in for the game's servers: the guilds the logic server keeps (members and their ranks, applications, siege sign-ups).
using System.Collections.Generic;
using LogicSer;

namespace GameServer
{
    public partial class World
    {
        public readonly List<GuildState> Guilds = new List<GuildState>();
        public int NextGuildId = 0;

        public GuildState FindGuild(int guildId)
        {
            return Guilds.Find(g => g.Id == guildId);
        }

        public GuildState FindGuild(string guildName)
        {
            return Guilds.Find(g => g.Name == guildName);
        }
    }

    public class GuildState
    {
        public int Id;
        public string Name;
        public string Bulletin = "";
        public int MinLevel;
        public bool SiegeSigned;
        // role UUID -> rank, in joining order
        public readonly List<long> Members = new List<long>();
        public readonly Dictionary<long, GuildPersonType> Ranks = new Dictionary<long, GuildPersonType>();
        public readonly List<long> Requests = new List<long>();

        public long OwnerUid
        {
            get { return Members.Find(uid => Ranks[uid] == GuildPersonType.GuilderPlus); }
        }
    }

    public partial class Role
    {
        // the day (days since 1970, UTC) the guild's daily reward was last taken
        public long GuildRewardDay = -1;
    }
}

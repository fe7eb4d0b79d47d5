// Stand-in for the game's servers: the state of the trading market, the CD keys and the daily ads.
using System;
using System.Collections.Generic;
using LogicSer;

namespace GameServer
{
    public partial class World
    {
        // the goods on sale; the market opens with a few goods of the system seller (Belong 0)
        public readonly List<SellBean> Market = new List<SellBean>()
        {
            SystemGood("sys1", 1328, 1, 100),
            SystemGood("sys2", 1299, 1, 300),
        };

        // CD key -> the items it gives ("itemId#count"); each key once per role
        public readonly Dictionary<string, string[]> CdKeys = new Dictionary<string, string[]>()
        {
            ["MIR2024"] = new[] { "3#2500000000", "2#10000", "1300#5", "984#50", "985#10", "31#20", "32#20" },
        };

        private static SellBean SystemGood(string id, int itemId, long count, long price)
        {
            return new SellBean()
            {
                Id = id,
                PutOnTimeSec = NowSeconds(),
                SellType = ItemShow.GetItemType(itemId),
                Good = Goods.New(0, itemId, count),
                Price = new SimpleItem() { ItemId = Goods.Diamond, Count = price },
                Belong = 0,
                BelongName = "系统",
            };
        }
    }

    public partial class Role
    {
        public List<SellBean> TradeHistory = new List<SellBean>();
        public HashSet<string> UsedCdKeys = new HashSet<string>();
        public DateTime AdDay;
        public int AdsWatched;
    }
}

// Stand-in for the game's logic server: the settings page's requests — redeem a CD key (CdKeyReward) and the reward
// of a watched ad (WatchAd, at most 12 a day).
using System;
using System.Collections.Generic;
using LogicSer;
using Serializer;

namespace GameServer
{
    public partial class LogicServer
    {
        private void RegisterOption()
        {
            Handle<ReqCdKeyReward>(MsgId.CdKeyReward, CdKeyReward);
            Handle<ReqWatchAd>(MsgId.WatchAd, WatchAd);
        }

        private ISerializable CdKeyReward(Session s, Role role, ReqCdKeyReward req)
        {
            string key = (req.Key ?? "").Trim();
            if (!world.CdKeys.TryGetValue(key, out string[] rewards))
            {
                s.Error(MsgId.CdKeyReward, "无效激活码", 1);
                return null;
            }
            if (!role.UsedCdKeys.Add(key))
            {
                s.Error(MsgId.CdKeyReward, "激活码已使用", 1);
                return null;
            }
            var res = new ResCdKeyReward();
            foreach (var reward in rewards)
            {
                var parts = reward.Split('#');
                res.List.AddRange(Goods.Give(world, role, int.Parse(parts[0]), long.Parse(parts[1]), 0));
            }
            return res;
        }

        private ISerializable WatchAd(Session s, Role role, ReqWatchAd req)
        {
            if (role.AdDay != DateTime.Today)
            {
                role.AdDay = DateTime.Today;
                role.AdsWatched = 0;
            }
            if (role.AdsWatched >= 12)
            {
                s.Error(MsgId.WatchAd, "今日观看次数已用完", 1);
                return null;
            }
            role.AdsWatched++;
            role.Info.LeftGoldAdTimes = 12 - role.AdsWatched;
            return new ResWatchAd();
        }
    }
}

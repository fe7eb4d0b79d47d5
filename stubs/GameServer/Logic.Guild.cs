// Stand-in for the game's logic server: the guild messages (list, apply, create, home page, bulletin, minimum level,
// daily reward, leave, applications, members and ranks, siege sign-up, sneak attack), answered from World.Guilds.
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using Serializer;

namespace GameServer
{
    public partial class LogicServer
    {
        const int GuildMaxPerson = 50;
        const int GuildCreateLevel = 35;     // SystemUnlock 工会 and the create confirm: 等级达到35级
        const long GuildCreateGold = 1000000; // 金币*100W
        const int GuildHornId = 487;         // 沃玛号角 (Global.TouXiangId)
        const int GuildTouxiMinPerson = 20;
        const long GuildRewardGold = 10000;

        private void RegisterGuild()
        {
            Handle<ReqGuildList>(MsgId.GuildList, GuildList);
            Handle<ReqGuildRequest>(MsgId.GuildRequest, GuildRequest);
            Handle<ReqGuildCreateGuild>(MsgId.GuildCreateGuild, GuildCreateGuild);
            Handle<ReqGuildPage>(MsgId.GuildPage, GuildPage);
            Handle<ReqAlterGuildBulletin>(MsgId.AlterGuildBulletin, AlterGuildBulletin);
            Handle<ReqGuildSetEnterMinLevel>(MsgId.GuildSetEnterMinLevel, GuildSetEnterMinLevel);
            Handle<ReqGuildReward>(MsgId.GuildReward, GuildReward);
            Handle<ReqGuildLeaveGuild>(MsgId.GuildLeaveGuild, GuildLeaveGuild);
            Handle<ReqGuildRequestOption>(MsgId.GuildRequestOption, GuildRequestOption);
            Handle<ReqGuildDelPerson>(MsgId.GuildDelPerson, GuildDelPerson);
            Handle<ReqGuildSetOfficer>(MsgId.GuildSetOfficer, GuildSetOfficer);
            Handle<ReqGuildJoinGongCheng>(MsgId.GuildJoinGongCheng, GuildJoinGongCheng);
            Handle<ReqGuildLookGongCheng>(MsgId.GuildLookGongCheng, GuildLookGongCheng);
            Handle<ReqGuildTouxiShaBaKe>(MsgId.GuildTouxiShaBaKe, GuildTouxiShaBaKe);
        }

        private ISerializable GuildList(Session s, Role role, ReqGuildList req)
        {
            var res = new ResGuildList() { Max = GuildMaxPerson };
            foreach (var g in world.Guilds)
                res.List.Add(new GuildBaseInfo() { GuildName = g.Name, NumOfPerson = g.Members.Count, Owner = GuildRoleName(g.OwnerUid), LevelEnter = g.MinLevel });
            return res;
        }

        private ISerializable GuildRequest(Session s, Role role, ReqGuildRequest req)
        {
            var g = world.FindGuild(req.GuildName);
            string refused = role.Info.GuildId != 0 ? "你已经有行会了"
                : g == null ? "行会不存在"
                : role.Info.Level < g.MinLevel ? "等级不足" + g.MinLevel + "级"
                : g.Members.Count >= GuildMaxPerson ? "行会人数已满"
                : g.Requests.Contains(role.Info.UUID) ? "已经申请过了，请等待审核" : null;
            if (refused != null)
                return GuildError(s, MsgId.GuildRequest, refused);
            g.Requests.Add(role.Info.UUID);
            var notify = new GuildRequestNotify() { Person = GuildPersonOf(role, GuildPersonType.Member) };
            foreach (var uid in g.Members)
                if (g.Ranks[uid] == GuildPersonType.GuilderPlus || g.Ranks[uid] == GuildPersonType.GuilderFu)
                    GuildPush(uid, MsgId.GuildRequestNotify, notify);
            return new ResGuildRequest() { Succeed = true };
        }

        private ISerializable GuildCreateGuild(Session s, Role role, ReqGuildCreateGuild req)
        {
            string name = req.GuildName ?? "";
            string refused = name.Length <= 0 || name.Length > 10 || name.Contains(" ") || name.Contains("\u3000") ? "行会名字不规范"
                : role.Info.GuildId != 0 ? "你已经有行会了"
                : world.FindGuild(name) != null ? "行会名字已被使用"
                : role.Info.Level < GuildCreateLevel ? "等级达到35级才能创建行会"
                : GuildItemCount(role, GuildHornId) < 1 ? "缺少沃玛号角"
                : GuildItemCount(role, 1) < GuildCreateGold ? "金币不足100W" : null;
            if (refused != null)
                return GuildError(s, MsgId.GuildCreateGuild, refused);
            GuildChangeItems(s, role, false, new Item() { ItemId = GuildHornId, Count = 1, ChangeType = ChangeType.Del },
                new Item() { ItemId = 1, Count = GuildCreateGold, ChangeType = ChangeType.Del });
            var g = new GuildState() { Id = ++world.NextGuildId, Name = name };
            world.Guilds.Add(g);
            GuildJoin(g, role, GuildPersonType.GuilderPlus);
            return new ResGuildCreateGuild() { GuildId = g.Id };
        }

        private ISerializable GuildPage(Session s, Role role, ReqGuildPage req)
        {
            var g = world.FindGuild(role.Info.GuildId);
            if (g == null)
                return GuildError(s, MsgId.GuildPage, "你还没有行会");
            var res = new ResGuildPage() { GuildName = g.Name, GuildId = g.Id, Bulletin = g.Bulletin, OwnerUserId = g.OwnerUid, Owner = GuildRoleName(g.OwnerUid) };
            foreach (var uid in g.Members)
            {
                var m = world.FindRole(uid);
                if (m != null)
                    res.PersonList.Add(GuildPersonOf(m, g.Ranks[uid]));
            }
            foreach (var uid in g.Requests)
            {
                var m = world.FindRole(uid);
                if (m != null)
                    res.RequestList.Add(GuildPersonOf(m, GuildPersonType.Member));
            }
            return res;
        }

        private ISerializable AlterGuildBulletin(Session s, Role role, ReqAlterGuildBulletin req)
        {
            var g = GuildOfRank(s, role, MsgId.AlterGuildBulletin, GuildPersonType.GuilderPlus);
            if (g == null)
                return null;
            string msg = req.Msg ?? "";
            if (msg.Length > 100)
                return GuildError(s, MsgId.AlterGuildBulletin, "公告不能超过100字");
            g.Bulletin = msg;
            foreach (var uid in g.Members)
                GuildPush(uid, MsgId.GuildBulletinNotify, new GuildBulletinNotify() { Bulletin = msg });
            return new ResAlterGuildBulletin();
        }

        private ISerializable GuildSetEnterMinLevel(Session s, Role role, ReqGuildSetEnterMinLevel req)
        {
            var g = GuildOfRank(s, role, MsgId.GuildSetEnterMinLevel, GuildPersonType.GuilderPlus);
            if (g == null)
                return null;
            if (req.Level < 0 || req.Level > 90)
                return GuildError(s, MsgId.GuildSetEnterMinLevel, "等级限制不正确");
            g.MinLevel = req.Level;
            return new ResGuildSetEnterMinLevel();
        }

        // once a day per member: gold, shown by ItemChangeNotify
        private ISerializable GuildReward(Session s, Role role, ReqGuildReward req)
        {
            var g = world.FindGuild(role.Info.GuildId);
            long today = World.NowSeconds() / 86400;
            if (g == null)
                return GuildError(s, MsgId.GuildReward, "你还没有行会");
            if (role.GuildRewardDay == today)
                return GuildError(s, MsgId.GuildReward, "今日已领取");
            role.GuildRewardDay = today;
            GuildChangeItems(s, role, true, new Item() { ItemId = 1, Count = GuildRewardGold, ChangeType = ChangeType.Add });
            return new ResGuildReward() { Succeed = true };
        }

        private ISerializable GuildLeaveGuild(Session s, Role role, ReqGuildLeaveGuild req)
        {
            var g = world.FindGuild(role.Info.GuildId);
            if (g == null)
                return GuildError(s, MsgId.GuildLeaveGuild, "你还没有行会");
            if (g.Ranks[role.Info.UUID] == GuildPersonType.GuilderPlus && g.Members.Count > 1)
                return GuildError(s, MsgId.GuildLeaveGuild, "请先转让会长");
            GuildRemove(g, role);
            if (g.Members.Count == 0)
                world.Guilds.Remove(g);
            return new ResGuildLeaveGuild() { Succeed = true };
        }

        private ISerializable GuildRequestOption(Session s, Role role, ReqGuildRequestOption req)
        {
            var g = GuildOfRank(s, role, MsgId.GuildRequestOption, GuildPersonType.GuilderFu);
            if (g == null)
                return null;
            var res = new ResGuildRequestOption();
            foreach (var uid in req.UserId)
            {
                if (!g.Requests.Remove(uid))
                    continue;
                var other = world.FindRole(uid);
                if (req.Reject || other == null || other.Info.GuildId != 0)
                    continue;
                if (g.Members.Count >= GuildMaxPerson)
                    return GuildError(s, MsgId.GuildRequestOption, "行会人数已满");
                foreach (var og in world.Guilds)
                    og.Requests.Remove(uid);
                GuildJoin(g, other, GuildPersonType.Member);
                GuildPush(uid, MsgId.GuildEnterNotify, new GuildEnterNotify() { GuildName = g.Name, GuildId = g.Id });
                res.NewList.Add(GuildPersonOf(other, GuildPersonType.Member));
            }
            return res;
        }

        private ISerializable GuildDelPerson(Session s, Role role, ReqGuildDelPerson req)
        {
            var g = GuildOfRank(s, role, MsgId.GuildDelPerson, GuildPersonType.GuilderFu);
            if (g == null)
                return null;
            var other = world.FindRole(req.PersonUid);
            if (other == null || !g.Ranks.ContainsKey(req.PersonUid))
                return GuildError(s, MsgId.GuildDelPerson, "该玩家不在行会中");
            if (g.Ranks[req.PersonUid] >= g.Ranks[role.Info.UUID])
                return GuildError(s, MsgId.GuildDelPerson, "没有管理权限");
            GuildRemove(g, other);
            GuildPush(req.PersonUid, MsgId.GuildEnterNotify, new GuildEnterNotify() { GuildName = "", GuildId = 0 });
            return new ResGuildDelPerson() { Succeed = true };
        }

        // Officer by the leader or a vice leader; vice leader and handing over the lead (GuilderPlus) by the leader only
        private ISerializable GuildSetOfficer(Session s, Role role, ReqGuildSetOfficer req)
        {
            var need = req.Tp == GuildPersonType.Officer || req.Tp == GuildPersonType.Member ? GuildPersonType.GuilderFu : GuildPersonType.GuilderPlus;
            var g = GuildOfRank(s, role, MsgId.GuildSetOfficer, need);
            if (g == null)
                return null;
            if (!g.Ranks.ContainsKey(req.PersonUid) || req.PersonUid == role.Info.UUID)
                return GuildError(s, MsgId.GuildSetOfficer, "该玩家不在行会中");
            if (g.Ranks[req.PersonUid] >= g.Ranks[role.Info.UUID])
                return GuildError(s, MsgId.GuildSetOfficer, "没有管理权限");
            g.Ranks[req.PersonUid] = req.Tp;
            if (req.Tp == GuildPersonType.GuilderPlus)
                g.Ranks[role.Info.UUID] = GuildPersonType.Member;
            return new ResGuildSetOfficer() { Succeed = true };
        }

        // the leader signs the guild up for the siege with a 沃玛号角
        private ISerializable GuildJoinGongCheng(Session s, Role role, ReqGuildJoinGongCheng req)
        {
            var g = GuildOfRank(s, role, MsgId.GuildJoinGongCheng, GuildPersonType.GuilderPlus);
            if (g == null)
                return null;
            if (g.SiegeSigned)
                return GuildError(s, MsgId.GuildJoinGongCheng, "行会已经报名了");
            if (GuildItemCount(role, GuildHornId) < 1)
                return GuildError(s, MsgId.GuildJoinGongCheng, "你没有头像可以提交");
            GuildChangeItems(s, role, false, new Item() { ItemId = GuildHornId, Count = 1, ChangeType = ChangeType.Del });
            g.SiegeSigned = true;
            return new ResGuildJoinGongCheng();
        }

        private ISerializable GuildLookGongCheng(Session s, Role role, ReqGuildLookGongCheng req)
        {
            var res = new ResGuildLookGongCheng();
            foreach (var g in world.Guilds)
                if (g.SiegeSigned)
                    res.GuildList[g.Name] = g.Members.Count;
            return res;
        }

        // the leader, in the secret passage (a map of GuildKind 1) with at least 20 of the guild, takes them into the palace
        private ISerializable GuildTouxiShaBaKe(Session s, Role role, ReqGuildTouxiShaBaKe req)
        {
            var g = GuildOfRank(s, role, MsgId.GuildTouxiShaBaKe, GuildPersonType.GuilderPlus);
            if (g == null)
                return null;
            if (!GuildInPassage(role))
                return GuildError(s, MsgId.GuildTouxiShaBaKe, "请先进入秘密栈道");
            var there = g.Members.Select(uid => world.FindRole(uid)).Where(r => r != null && r.Online && r.InstanceMap == role.InstanceMap
                && r.InstanceLine == role.InstanceLine).ToList();
            if (there.Count < GuildTouxiMinPerson)
                return GuildError(s, MsgId.GuildTouxiShaBaKe, "人数不足20人");
            s.Send(MsgId.GuildTouxiShaBaKe, new ResGuildTouxiShaBaKe());
            foreach (var r in there)
                GuildPush(r.Info.UUID, MsgId.GuildTransportNotify, new GuildTransportNotify());
            return null;
        }

        private static bool GuildInPassage(Role role)
        {
            var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Instance>(role.InstanceMap);
            return cnf != null && cnf.GuildKind == 1;
        }

        // the role's guild if its rank is at least `rank`; otherwise sends the error and returns null
        private GuildState GuildOfRank(Session s, Role role, MsgId msgId, GuildPersonType rank)
        {
            var g = world.FindGuild(role.Info.GuildId);
            if (g == null)
                GuildError(s, msgId, "你还没有行会");
            else if (g.Ranks[role.Info.UUID] < rank)
                GuildError(s, msgId, "没有管理权限");
            else
                return g;
            return null;
        }

        private ISerializable GuildError(Session s, MsgId msgId, string info)
        {
            s.Error(msgId, info, 1);
            return null;
        }

        private void GuildJoin(GuildState g, Role role, GuildPersonType rank)
        {
            g.Members.Add(role.Info.UUID);
            g.Ranks[role.Info.UUID] = rank;
            role.Info.GuildId = g.Id;
            role.Info.GuildName = g.Name;
        }

        private void GuildRemove(GuildState g, Role role)
        {
            g.Members.Remove(role.Info.UUID);
            g.Ranks.Remove(role.Info.UUID);
            role.Info.GuildId = 0;
            role.Info.GuildName = "";
        }

        private string GuildRoleName(long uid)
        {
            var r = world.FindRole(uid);
            return r == null ? "" : r.Info.Name;
        }

        private GuildPerson GuildPersonOf(Role r, GuildPersonType rank)
        {
            return new GuildPerson()
            {
                Name = r.Info.Name, RoleId = r.Info.UUID, Level = r.Info.Level, Online = r.Online, TypeOfPerson = rank,
                LastOnlineTime = r.Online ? 0 : World.NowSeconds() - r.LastOnline,
            };
        }

        // sends a notify to the role's logic session, if it is online
        private void GuildPush(long uid, MsgId msgId, ISerializable notify)
        {
            foreach (var other in Sessions())
                if (other.Role != null && other.Role.Info != null && other.Role.Info.UUID == uid)
                    other.Send(msgId, notify);
        }

        private long GuildItemCount(Role role, int itemId)
        {
            long n = 0;
            foreach (var item in role.Info.Package.Items)
                if (item.ItemId == itemId)
                    n += item.Count;
            return n;
        }

        // applies item gains/costs to the package and tells the client by ItemChangeNotify
        private void GuildChangeItems(Session s, Role role, bool show, params Item[] changes)
        {
            var items = role.Info.Package.Items;
            foreach (var c in changes)
            {
                c.ItemType = EquipType.ItemTypeSCROLL; // 金币 and 沃玛号角: StdMode 功能性道具, as ItemShow.GetItemType maps it
                var have = items.Find(i => i.ItemId == c.ItemId);
                if (c.ChangeType == ChangeType.Add && have == null)
                    items.Add(new Item() { ItemUUID = world.NewUid(), ItemId = c.ItemId, Count = c.Count, ItemType = c.ItemType });
                else if (c.ChangeType == ChangeType.Add)
                    have.Count += c.Count;
                else if ((have.Count -= c.Count) <= 0)
                    items.Remove(have);
            }
            s.Send(MsgId.ItemChangeNotify, new ItemChangeNotify() { List = new List<Item>(changes), Show = show });
        }
    }
}

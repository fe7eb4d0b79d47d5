// Stand-in for the game's logic server: answers each LogicSer request with its response type from the plain
// in-memory state of the player's role. One method per MsgId, registered in the table of the constructor;
// each page's handlers are added there (and in their own file of this partial class), page by page.
using System;
using System.Collections.Generic;
using LogicSer;
using Serializer;

namespace GameServer
{
    public partial class LogicServer : FrameServer
    {
        public LogicServer(World world) : base("logic", world)
        {
            On<ReqLogin>(MsgId.Login, Login);
            On<ReqCreateNewRole>(MsgId.CreateNewRole, CreateNewRole);
            Handle<ReqEnterGame>(MsgId.EnterGame, EnterGame);
            Handle<ReqOfflineReward>(MsgId.OfflineReward, OfflineReward);
            // the four loads of UIManager.loadAllPage
            Handle<ReqGetStorageData>(MsgId.GetStorageData, GetStorageData);
            Handle<ReqEquipCollectionInfo>(MsgId.EquipCollectionInfo, EquipCollectionInfo);
            Handle<ReqMailList>(MsgId.MailList, MailList);
            Handle<ReqGameInstanceData>(MsgId.GameInstanceData, GameInstanceData);
            RegisterGuild();
            RegisterOption();
            RegisterTrade();
            RegisterCombine();
            RegisterGamePlay();
            RegisterRole();
            RegisterIdleBattle();
            RegisterTown();
            RegisterLobby();
        }

        // A request of a player whose role exists: the handler returns the response, sent back under the same id
        // (null = nothing to send, e.g. the handler sent an error frame itself).
        private void Handle<TReq>(MsgId msgId, Func<Session, Role, TReq, ISerializable> handler) where TReq : ISerializable, new()
        {
            On<TReq>(msgId, delegate (Session s, TReq req)
            {
                if (s.Role == null || s.Role.Info == null)
                {
                    s.Error(msgId, "请先登录", 1);
                    return;
                }
                var res = handler(s, s.Role, req);
                if (res != null)
                    s.Send(msgId, res);
            });
        }

        protected override void OnClosed(Session session)
        {
            if (session.Role != null && !Sessions().Exists(o => o.Role == session.Role))
            {
                session.Role.Online = false;
                session.Role.LastOnline = World.NowSeconds();
            }
        }

        private void Login(Session s, ReqLogin req)
        {
            if (req.Token == null || !world.Tokens.TryGetValue(req.Token, out string account))
            {
                s.Error(MsgId.Login, "登录已失效，请重新登录", 3);
                return;
            }
            if (!world.Roles.TryGetValue(account, out Role role))
            {
                role = new Role() { Account = account };
                world.Roles[account] = role;
            }
            foreach (var other in Sessions())
                if (other != s && other.Role == role)
                    other.Close();
            s.Account = account;
            s.Role = role;
            role.Online = true;
            if (role.Info != null)
                role.Info.ServerTime = World.NowSeconds();
            s.Send(MsgId.Login, new ResLogin() { IsNewHuman = role.Info == null, Info = role.Info });
        }

        private void CreateNewRole(Session s, ReqCreateNewRole req)
        {
            if (s.Role == null)
            {
                s.Error(MsgId.CreateNewRole, "请先登录", 1);
                return;
            }
            if (s.Role.Info != null)
            {
                s.Error(MsgId.CreateNewRole, "角色已存在", 1);
                return;
            }
            if (string.IsNullOrEmpty(req.Name))
            {
                s.Error(MsgId.CreateNewRole, "名字不能为空", 1);
                return;
            }
            foreach (var role in world.Roles.Values)
            {
                if (role.Info != null && role.Info.Name == req.Name)
                {
                    s.Error(MsgId.CreateNewRole, "名字已被使用", 1);
                    return;
                }
            }
            s.Role.Info = NewRoleInfo(req.Name);
            GiveStartingBag(s.Role);
            world.SeedNewRole(s.Role.Info);
            s.Role.LastOnline = World.NowSeconds();
            s.Role.Mails.Add(new Mail()
            {
                MailId = world.NewUid().ToString(),
                Title = "欢迎",
                Msg = "欢迎来到" + world.ServerName,
                SendTime = World.NowSeconds(),
                EndTime = World.NowSeconds() + 30 * 24 * 3600,
            });
            s.Send(MsgId.CreateNewRole, new ResCreateNewRole() { Succeed = true, Info = s.Role.Info });
        }

        private AccountInfo NewRoleInfo(string name)
        {
            return new AccountInfo()
            {
                UUID = world.NewUid(),
                Level = 1,
                Name = name,
                MapId = 1,
                UnlockMap = 1,
                WorldBossBattleTime = 3,
                LeftGoldAdTimes = 12,
                ServerName = world.ServerName,
                ServerTime = World.NowSeconds(),
                Package = new Package()
                {
                    Items = new List<Item>()
                    {
                        new Item() { ItemUUID = world.NewUid(), ItemId = 1, Count = 1000 },
                        new Item() { ItemUUID = world.NewUid(), ItemId = 2, Count = 100 },
                    }
                },
                RoleAttribute = new LogicSer.Attribute()
                {
                    Hpmax = 100, Mpmax = 50, Atkmin = 3, Atkmax = 6, Defmin = 1, Defmax = 2, Hit = 10, AtkSpeed = 100,
                },
            };
        }

        private ISerializable EnterGame(Session s, Role role, ReqEnterGame req)
        {
            EnteredGame(s, role);
            return new ResEnterGame();
        }

        // The time away since the role's last logout and its gains on the role's map: the map's GoldPerMin gold and
        // PerExp exp a minute, given as the idle battle gives its drops.
        private ISerializable OfflineReward(Session s, Role role, ReqOfflineReward req)
        {
            long away = role.LastOnline == 0 ? 0 : World.NowSeconds() - role.LastOnline;
            role.LastOnline = World.NowSeconds();
            var res = new ResOfflineReward() { Long = (int)Math.Min(away, 24 * 3600) };
            var map = PlanTable.ConfigManager.GetConfigById<PlanTable.MapInfo>(role.Info.MapId);
            if (map != null)
                foreach (var (id, gain) in new[] { (1, map.GoldPerMin * (long)res.Long / 60), (3, map.PerExp * (long)res.Long / 60) })
                    if (gain > 0)
                        res.List.Add(world.GiveGoods(role.Info, id, gain));
            return res;
        }

        private ISerializable GetStorageData(Session s, Role role, ReqGetStorageData req)
        {
            return new ResGetStorageData() { List = role.Storage };
        }

        private ISerializable EquipCollectionInfo(Session s, Role role, ReqEquipCollectionInfo req)
        {
            return new ResEquipCollectionInfo() { CollectionInfo = role.Collection, TotalAttribute = new LogicSer.Attribute() };
        }

        private ISerializable MailList(Session s, Role role, ReqMailList req)
        {
            return new ResMailList() { MailList = role.Mails };
        }

        private ISerializable GameInstanceData(Session s, Role role, ReqGameInstanceData req)
        {
            InstanceLines(role);
            return new ResGameInstanceData() { InstanceList = role.Instances, WorldPoint = role.WorldPoint };
        }
    }
}

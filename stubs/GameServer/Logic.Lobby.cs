// Stand-in for the game's logic server: what entering the game starts (the idle battle, the server's line notice to
// everyone in the game, the server-opening gift mail, the red packets the role has not taken), taking a red packet
// (TakeRedProfit) and renaming (AlterName).
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using Serializer;

namespace GameServer
{
    public partial class LogicServer
    {
        private const long AlterNameCost = 1000;

        private void RegisterLobby()
        {
            Handle<ReqTakeRedProfit>(MsgId.TakeRedProfit, TakeRedProfit);
            Handle<ReqAlterName>(MsgId.AlterName, AlterName);
        }

        private void EnteredGame(Session s, Role role)
        {
            StartIdleBattle(s, role);
            var notice = new GameLineNoticeNotify() { Msg = "欢迎 " + role.Info.Name + " 来到" + world.ServerName };
            foreach (var other in Sessions())
                if (other.Role != null && other.Role.Battle != null && other.Role.Online)
                    other.Send(MsgId.GameLineNoticeNotify, notice);
            if (!role.OpeningGiftSent)
            {
                // the server-opening gift comes once to every role, by mail
                role.OpeningGiftSent = true;
                var mail = new Mail()
                {
                    MailId = world.NewUid().ToString(), Title = "开服礼包", Msg = "恭喜开服，送上开服礼包一份",
                    SendTime = World.NowSeconds(), EndTime = World.NowSeconds() + 7 * 24 * 3600,
                    ItemList = { new SimpleItem() { ItemId = 2, Count = 100 }, new SimpleItem() { ItemId = 31, Count = 10 } },
                };
                role.Mails.Add(mail);
                s.Send(MsgId.NewMailNotify, new NewMailNotify() { MailList = { mail } });
            }
            foreach (var red in world.RedPackets)
                if (red.Left > 0 && !role.TakenRedPackets.Contains(red.Uid))
                    s.Send(MsgId.HongBaoNotify, new HongBaoNotify() { Uid = red.Uid, SendRoleName = red.SendRoleName, Msg = red.Msg, Count = red.Count });
        }

        private ISerializable TakeRedProfit(Session s, Role role, ReqTakeRedProfit req)
        {
            var red = world.RedPackets.Find(r => r.Uid == req.Uid);
            if (red == null || red.Left <= 0)
            {
                s.Error(MsgId.TakeRedProfit, "红包已被抢光", 1);
                return null;
            }
            if (!role.TakenRedPackets.Add(red.Uid))
            {
                s.Error(MsgId.TakeRedProfit, "你已经领取过这个红包", 1);
                return null;
            }
            red.Left--;
            var got = world.GiveGoods(role.Info, red.ItemId, red.Each);
            SendChanges(s, new List<Item>() { got });
            return new ResTakeRedProfit() { List = { got } };
        }

        private ISerializable AlterName(Session s, Role role, ReqAlterName req)
        {
            if (string.IsNullOrEmpty(req.Name) || req.Name.Length > 5)
            {
                s.Error(MsgId.AlterName, "名字也太长了吧", 1);
                return null;
            }
            if (world.Roles.Values.Any(r => r.Info != null && r != role && r.Info.Name == req.Name))
            {
                s.Error(MsgId.AlterName, "名字已被使用", 1);
                return null;
            }
            if (world.GoodsCount(role.Info, 2) < AlterNameCost)
            {
                s.Error(MsgId.AlterName, "元宝不足", 1);
                return null;
            }
            SendChanges(s, world.TakeGoods(role.Info, 2, AlterNameCost));
            role.Info.Name = req.Name;
            return new ResAlterName();
        }
    }
}

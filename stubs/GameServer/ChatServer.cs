// Stand-in for the game's chat server: AssignToServer puts the player on it (with the recent world lines),
// ChangeTroop puts the player in a troop (a guild, by name; with its recent lines). Chat lines of kind 1 (world)
// are relayed to every player on it, lines of kind 2 (guild) to the players of the sender's troop.
using System;
using System.Collections.Generic;
using Chat;

namespace GameServer
{
    public class ChatServer : FrameServer
    {
        private readonly List<ResChat> history = new List<ResChat>();
        private readonly Dictionary<string, List<ResChat>> troopHistory = new Dictionary<string, List<ResChat>>();
        private readonly Dictionary<Session, string> troops = new Dictionary<Session, string>();

        public ChatServer(World world) : base("chat", world)
        {
            On<ReqAssignToServer>(MsgId.AssignToServer, AssignToServer);
            On<ReqChangeTroop>(MsgId.ChangeTroop, ChangeTroop);
            On<ReqChat>(MsgId.Chat, Chat);
        }

        protected override void OnClosed(Session session)
        {
            troops.Remove(session);
        }

        private void AssignToServer(Session s, ReqAssignToServer req)
        {
            s.ChatUserId = req.UserId;
            s.Send(MsgId.AssignToServer, new ResAssignToServer()
            {
                Succeed = true,
                ServerTime = World.NowSeconds(),
                HistoryChat = new List<ResChat>(history),
            });
        }

        private void ChangeTroop(Session s, ReqChangeTroop req)
        {
            if (s.ChatUserId == null || string.IsNullOrEmpty(req.TroopId))
            {
                s.Error(MsgId.ChangeTroop, "未连接聊天服", 1);
                return;
            }
            troops[s] = req.TroopId;
            troopHistory.TryGetValue(req.TroopId, out List<ResChat> lines);
            s.Send(MsgId.ChangeTroop, new ResChangeTroop()
            {
                Succeed = true,
                HistoryChat = new List<ResChat>(lines ?? new List<ResChat>()),
            });
        }

        private void Chat(Session s, ReqChat req)
        {
            if (s.ChatUserId == null)
            {
                s.Error(MsgId.Chat, "未连接聊天服", 1);
                return;
            }
            string troop = null;
            if (req.Kind == ChatKind.Guild && !troops.TryGetValue(s, out troop))
            {
                s.Error(MsgId.Chat, "你还没有工会", 1);
                return;
            }
            if (string.IsNullOrEmpty(req.Msg) || req.Msg.Length > 40)
            {
                s.Error(MsgId.Chat, "消息过长", 1);
                return;
            }
            long.TryParse(s.ChatUserId, out long uuid);
            var role = world.FindRole(uuid);
            var line = new ResChat()
            {
                Msg = req.Msg,
                Kind = req.Kind,
                Way = troop ?? req.Way,
                SelfUid = s.ChatUserId,
                SelfName = role?.Info?.Name ?? s.ChatUserId,
                Level = role?.Info?.Level ?? req.Level,
                Time = World.NowSeconds(),
                ServerName = world.ServerName,
            };
            List<ResChat> lines = history;
            if (troop != null && !troopHistory.TryGetValue(troop, out lines))
                troopHistory[troop] = lines = new List<ResChat>();
            lines.Add(line);
            if (lines.Count > 50)
                lines.RemoveAt(0);
            foreach (var other in Sessions())
                if (other.ChatUserId != null && (troop == null || (troops.TryGetValue(other, out string t) && t == troop)))
                    other.Send(MsgId.Chat, line);
        }
    }
}

// Stand-in for the game's chat server: AssignToServer puts the player on it (with the recent history),
// Chat lines are relayed to every player on it.
using System;
using System.Collections.Generic;
using Chat;

namespace GameServer
{
    public class ChatServer : FrameServer
    {
        private readonly List<ResChat> history = new List<ResChat>();

        public ChatServer(World world) : base("chat", world)
        {
            On<ReqAssignToServer>(MsgId.AssignToServer, AssignToServer);
            On<ReqChat>(MsgId.Chat, Chat);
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

        private void Chat(Session s, ReqChat req)
        {
            if (s.ChatUserId == null)
            {
                s.Error(MsgId.Chat, "未连接聊天服", 1);
                return;
            }
            long.TryParse(s.ChatUserId, out long uuid);
            var role = world.FindRole(uuid);
            var line = new ResChat()
            {
                Msg = req.Msg,
                Kind = req.Kind,
                Way = req.Way,
                SelfUid = s.ChatUserId,
                SelfName = role?.Info?.Name ?? s.ChatUserId,
                Level = role?.Info?.Level ?? req.Level,
                Time = World.NowSeconds(),
                ServerName = world.ServerName,
            };
            history.Add(line);
            if (history.Count > 50)
                history.RemoveAt(0);
            foreach (var other in Sessions())
                if (other.ChatUserId != null)
                    other.Send(MsgId.Chat, line);
        }
    }
}

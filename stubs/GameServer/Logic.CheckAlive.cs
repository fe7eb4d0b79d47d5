// Stand-in for the game's logic server: the anti-AFK question of the idle battle. With the setting CheckAliveSeconds
// (unset: never) a role that has been that long in the idle battle is asked a sum of two digits, with the ten digit
// pictures of common_p/code to click (MapCheckAliveNotify); a right answer (InputCheckLineString) ends it, a wrong one
// brings another question, and the third wrong one kicks the role out of its instance (MapAutoKickNotify).
using LogicSer;
using Serializer;

namespace GameServer
{
    public partial class LogicServer
    {
        private void CheckAlive(Role role)
        {
            if (world.Settings.TryGetValue("CheckAliveSeconds", out string seconds) && role.Answer == null && ++role.AliveFor >= int.Parse(seconds))
                Ask(role);
        }

        private void Ask(Role role)
        {
            int x = battleRandom.Next(1, 9), y = battleRandom.Next(1, 10 - x);
            role.Answer = (x + y).ToString();
            var n = new MapCheckAliveNotify() { Question = x + " + " + y + " = ?" };
            for (int i = 0; i < 10; i++)
                n.Img.Add(i.ToString());
            role.Battle.Session.Send(MsgId.MapCheckAliveNotify, n);
        }

        private ISerializable InputCheckLineString(Session s, Role role, ReqInputCheckLineString req)
        {
            bool right = role.Answer == null || req.Line == role.Answer;
            if (!right)
                s.Error(MsgId.InputCheckLineString, "答案错误", 1);
            if (!right && ++role.Wrong < 3)
            {
                Ask(role);
                return null;
            }
            role.Answer = null;
            role.AliveFor = role.Wrong = 0;
            if (right)
                return new ResInputCheckLineString();
            s.Send(MsgId.MapAutoKickNotify, new MapAutoKickNotify());
            GameInstanceLeave(s, role, null);
            return null;
        }
    }

    public partial class Role
    {
        public string Answer;        // the anti-AFK question's answer while one is asked
        public int AliveFor, Wrong;  // seconds in the idle battle since the last question, wrong answers to this one
    }
}

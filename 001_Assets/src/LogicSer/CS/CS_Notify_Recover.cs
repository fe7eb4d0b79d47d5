/*
 * Periodic recovery notice: a BattleType enum followed by a list of BattleRoleRecover structs,
 * read back in the same order by Deserialize.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //定时回复
    public class RecoverNotify : ISerializable
    {
        public BattleType BattleTp;
        public List<BattleRoleRecover> MsgList = new List<BattleRoleRecover>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(this.BattleTp);
            writer.WriteStructList(this.MsgList);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.BattleTp = reader.ReadEnum<BattleType>();
            this.MsgList = reader.ReadStructList<BattleRoleRecover>();
        }

        public void Detect(BinaryWriter writer)
        {
            // MainBattle is the enum value treated as the default here; a null or empty MsgList
            // raises the second flag.
            writer.Detect(this.BattleTp == BattleType.MainBattle);
            writer.Detect(this.MsgList == null || this.MsgList.Count == 0);
        }
    }
}

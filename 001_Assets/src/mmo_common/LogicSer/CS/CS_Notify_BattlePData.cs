/*
 * Per-round battle push: the BattleType enum goes on the wire first, then the BattleRoundData
 * struct, and Deserialize reads them back in that order.
 */
using Serializer;

namespace LogicSer
{
    //战斗每回合数据推送
    public class BattleDataNotify : ISerializable
    {
        public BattleType BattleTp;
        public BattleRoundData Data;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(this.BattleTp);
            writer.WriteStruct(this.Data);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.BattleTp = reader.ReadEnum<BattleType>();
            this.Data = reader.ReadStruct<BattleRoundData>();
        }

        public void Detect(BinaryWriter writer)
        {
            // MainBattle is the enum value treated as the default here.
            writer.Detect(this.BattleTp == BattleType.MainBattle);
            writer.Detect(this.Data == null);
        }
    }
}

/*
 * Rank-list request holding one RankType enum, written with WriteEnum and read with ReadEnum.
 * Detect treats RankType.Level as the default value and flags it.
 */
using Serializer;

namespace LogicSer
{
    //排行列表请求
    public class ReqRanKList : ISerializable
    {
        public RankType RankType;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(this.RankType);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.RankType = reader.ReadEnum<RankType>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.RankType == RankType.Level);
        }
    }
}

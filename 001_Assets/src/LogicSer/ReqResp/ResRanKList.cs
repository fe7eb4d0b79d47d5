/*
 * Response with a list of RankBean entries and one more RankBean, Self, with the list sent first.
 */
using Serializer;
using System.Collections.Generic;

namespace LogicSer
{
    public class ResRanKList : ISerializable
    {
        public List<RankBean> RankList = new List<RankBean>();
        public RankBean Self;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(RankList);
            writer.WriteStruct(Self);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Reads the list before Self, matching Serialize.
            RankList = reader.ReadStructList<RankBean>();
            Self = reader.ReadStruct<RankBean>();
        }

        public void Detect(BinaryWriter writer)
        {
            // A null or empty RankList sets the first flag, and a null Self sets the second.
            writer.Detect(RankList == null || RankList.Count == 0);
            writer.Detect(Self == null);
        }
    }
}

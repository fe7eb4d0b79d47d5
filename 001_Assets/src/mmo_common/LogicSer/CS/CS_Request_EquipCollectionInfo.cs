/*
 * Equipment collection info request with no fields; all three methods are empty, so nothing is
 * moved.
 */
using Serializer;

namespace LogicSer
{
    //装备收集数据
    public class ReqEquipCollectionInfo : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }
}

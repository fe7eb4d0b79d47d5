/*
 * Settings response with no fields; all three methods are empty, so nothing is written or read.
 */
using Serializer;

namespace LogicSer
{
    //设置反馈
    public class ResAutoGameOption : ISerializable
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

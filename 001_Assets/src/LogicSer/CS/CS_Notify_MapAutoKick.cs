/*
 * Random monster-kick notice with no payload; all three methods are empty, so nothing is written
 * or read.
 */
using Serializer;

namespace LogicSer
{
    //随机驱离怪物
    public class MapAutoKickNotify : ISerializable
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

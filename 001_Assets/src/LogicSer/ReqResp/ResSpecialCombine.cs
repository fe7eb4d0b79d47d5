/*
 * Response with no payload: nothing is written or read, and Detect is empty.
 */
using Serializer;

namespace LogicSer
{
    public class ResSpecialCombine : ISerializable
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

/*
 * Midnight notice with no fields, so Serialize, Deserialize and Detect neither write nor read
 * anything.
 */
using Serializer;

namespace LogicSer
{
    //零点通知
    public class ZeroTimeInvokeNotify : ISerializable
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

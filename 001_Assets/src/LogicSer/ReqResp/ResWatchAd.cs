/*
 * Response with no payload: all three methods have empty bodies.
 */
using Serializer;

namespace LogicSer
{
    public class ResWatchAd : ISerializable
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

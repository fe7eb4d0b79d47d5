/*
 * Guild transport-finished notice with no fields, so all three methods write and read nothing.
 */
using Serializer;

namespace LogicSer
{
    //公会任务运输完成推送
    public class GuildTransportNotify : ISerializable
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

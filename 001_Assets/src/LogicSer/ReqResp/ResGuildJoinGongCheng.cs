/*
 * A reply without fields; all three methods are empty, so it adds nothing to the stream and reads
 * nothing back.
 */
using Serializer;

namespace LogicSer
{
    ///<summary>
    ///公会选择后，加入公会
    ///</summary>
    public class ResGuildJoinGongCheng : ISerializable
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

/*
 * Wraps one GuildPerson record for a guild join-request push, passed through the struct writer and
 * reader. Detect flags a null Person.
 */
using Serializer;

namespace LogicSer
{
    //公会入会申请推送
    public class GuildRequestNotify : ISerializable
    {
        public GuildPerson Person;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct<GuildPerson>(this.Person);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Person = reader.ReadStruct<GuildPerson>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Person == null);
        }
    }
}

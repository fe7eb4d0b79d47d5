/*
 * Under-attack notice carrying the attacker's name and Int64 uid, string first. Deserialize
 * mirrors that order, and Detect flags an empty name and a zero uid separately.
 */
using Serializer;

namespace LogicSer
{
    //被攻击通知
    public class BeingAtkNotify : ISerializable
    {
        public string Attacker;
        public long AttackerUid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(this.Attacker);
            writer.WriteInt64(this.AttackerUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Attacker = reader.ReadString();
            this.AttackerUid = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Attacker == "");
            writer.Detect(this.AttackerUid == 0);
        }
    }
}

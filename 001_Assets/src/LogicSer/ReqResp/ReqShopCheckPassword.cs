/*
 * Request with two strings, sent as Password and then Uid; Deserialize must read them in that same
 * order or the two values swap.
 */
using Serializer;

namespace LogicSer
{
    public class ReqShopCheckPassword : ISerializable
    {
        public string Password;
        public string Uid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Password);
            writer.WriteString(Uid);
        }

        public void Deserialize(BinaryReader reader)
        {
            Password = reader.ReadString();
            Uid = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            // One flag per field, in wire order, each true only for an exact empty string.
            writer.Detect(Password == "");
            writer.Detect(Uid == "");
        }
    }
}

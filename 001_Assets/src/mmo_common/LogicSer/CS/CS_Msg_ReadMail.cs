/*
 * Read-mail request mapping uid strings to bool values in a Dictionary, so each uid appears once.
 * WriteStringBool and ReadStringBool move the map, and Detect flags it when null or empty.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //读邮件
    public class ReqReadMail : ISerializable
    {
        public Dictionary<string /* Uid */, bool> MailUidList = new Dictionary<string /* Uid */, bool>(); //邮件id

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStringBool(this.MailUidList);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.MailUidList = reader.ReadStringBool();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.MailUidList == null || this.MailUidList.Count == 0);
        }
    }
}

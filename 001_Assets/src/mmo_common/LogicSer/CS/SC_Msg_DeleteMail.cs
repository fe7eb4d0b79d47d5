/*
 * Delete-mail response listing mail uids as strings through the string-list helpers. Detect gives
 * one flag, true when the list is null or has no entries.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //删除邮件
    public class ResDeleteMail : ISerializable
    {
        public List<string /* Uid */> MailUidList = new List<string /* Uid */>(); //邮件id

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStringList(this.MailUidList);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.MailUidList = reader.ReadStringList();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.MailUidList == null || this.MailUidList.Count == 0);
        }
    }
}

/*
 * Mail list response holding a list of Mail structs. Deserialize swaps in the reader's list in
 * place of the initializer's, and Detect flags a null or empty list.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //邮件列表
    public class ResMailList : ISerializable
    {
        public List<Mail> MailList = new List<Mail>(); //邮件列表

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(this.MailList);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.MailList = reader.ReadStructList<Mail>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.MailList == null || this.MailList.Count == 0);
        }

    }
}

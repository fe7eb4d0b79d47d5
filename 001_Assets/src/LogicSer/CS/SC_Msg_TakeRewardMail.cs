/*
 * Reward-claim response with two uid string lists, MailUidList first and TimeOutList second.
 * Serialize fixes that order and Deserialize repeats it.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //领取邮件奖励
    public class ResTakeRewardMail : ISerializable
    {
        public List<string /* Uid */> MailUidList = new List<string /* Uid */>(); //邮件id
        public List<string /* Uid */> TimeOutList = new List<string /* Uid */>(); //邮件id

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStringList(this.MailUidList);
            writer.WriteStringList(this.TimeOutList);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.MailUidList = reader.ReadStringList();
            this.TimeOutList = reader.ReadStringList();
        }

        /// <summary>
        /// Each list gets its own flag, true when null or empty, so either one can be empty while
        /// the other is not.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.MailUidList == null || this.MailUidList.Count == 0);
            writer.Detect(this.TimeOutList == null || this.TimeOutList.Count == 0);
        }
    }
}

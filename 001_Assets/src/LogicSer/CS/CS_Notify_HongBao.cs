/*
 * Pushes a red packet: its Int64 uid, the sender's name, a message and the packet count.
 * Deserialize reads long, string, string, int in exactly the order Serialize writes them, so the
 * two methods must change together.
 */
using System;
using Serializer;

namespace LogicSer
{
    //推送红包
    public class HongBaoNotify : ISerializable
    {
        public long Uid;       //红包UID
        public string SendRoleName; //发送者
        public string Msg;          //发送语
        public int Count;          //红包数量

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(this.Uid);
            writer.WriteString(this.SendRoleName);
            writer.WriteString(this.Msg);
            writer.WriteInt32(this.Count);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Uid = reader.ReadInt64();
            this.SendRoleName = reader.ReadString();
            this.Msg = reader.ReadString();
            this.Count = reader.ReadInt32();
        }

        /// <summary>
        /// Emits one flag per field in wire order; each flag is true when its field is 0 or equals
        /// the empty string.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Uid == 0);
            writer.Detect(this.SendRoleName == "");
            writer.Detect(this.Msg == "");
            writer.Detect(this.Count == 0);
        }
    }
}

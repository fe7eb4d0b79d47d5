/*
 * Special combine request listing item uids as Int64 values through the Int64 list helpers.
 * Deserialize replaces Uid with the reader's list, and Detect flags it when null or empty.
 */
using System;
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //开始特殊合成
    public class ReqSpecialCombine : ISerializable
    {
        public List<Int64> Uid = new List<Int64>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64List(this.Uid);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Uid = reader.ReadInt64List();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Uid == null || this.Uid.Count == 0);
        }
    }
}

/*
 * Refine request listing item uids as Int64 values through the Int64 list helpers. Deserialize
 * swaps in the reader's list, and Detect flags a null or empty list.
 */
using System;
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //充值洗练
    public class ReqTakePartEquipRefine : ISerializable
    {
        public List<Int64> ItemUid = new List<Int64>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64List(this.ItemUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.ItemUid = reader.ReadInt64List();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.ItemUid == null || this.ItemUid.Count == 0);
        }
    }
}

/*
 * Request with an item uid, a count and a diamond amount; the wire order is ItemUid, Count,
 * NeedDiamond, which differs from the field declaration order.
 */
using Serializer;

namespace LogicSer
{
    public class ReqShopPutItemToSell : ISerializable
    {
        public int Count;
        public long ItemUid;
        public int NeedDiamond;

        public void Serialize(BinaryWriter writer)
        {
            // Deserialize and Detect follow this same order: the Int64 first, then the two Int32
            // values.
            writer.WriteInt64(ItemUid);
            writer.WriteInt32(Count);
            writer.WriteInt32(NeedDiamond);
        }

        public void Deserialize(BinaryReader reader)
        {
            ItemUid = reader.ReadInt64();
            Count = reader.ReadInt32();
            NeedDiamond = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            // Each flag is true when its field is zero, checked in wire order.
            writer.Detect(ItemUid == 0);
            writer.Detect(Count == 0);
            writer.Detect(NeedDiamond == 0);
        }
    }
}

/*
 * Equip-from-storage request carrying the item's Int64 uid and an Int32 CnfId, written uid first
 * and read in that same order. Detect gives one flag per field, true at zero.
 */
using Serializer;

namespace LogicSer
{
    //仓库装备放在装备槽
    public class ReqPutEquipOn : ISerializable
    {
        public long ItemUid;
        public int CnfId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(this.ItemUid);
            writer.WriteInt32(this.CnfId);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.ItemUid = reader.ReadInt64();
            this.CnfId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.ItemUid == 0);
            writer.Detect(this.CnfId == 0);
        }
    }
}

/*
 * Equipment refine request naming the item by its Int64 ItemUid. Detect flags a zero uid as the
 * default.
 */
using Serializer;

namespace LogicSer
{
    //装备洗练
    public class ReqEquipRefine : ISerializable
    {
        public long ItemUid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(this.ItemUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.ItemUid = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.ItemUid == 0);
        }
    }
}

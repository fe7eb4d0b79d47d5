/*
 * Carries an item's 64-bit ItemUid and an IsWearing bool. Serialize writes the uid, then the bool,
 * and Deserialize reads them in the same order. Detect flags a zero uid and a false IsWearing.
 */
using Serializer;

namespace LogicSer
{
    //装备穿戴使用
    public class ReqHeroEquip : ISerializable
    {

        public long ItemUid;
        public bool IsWearing;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(ItemUid);
            writer.WriteBool(IsWearing);
        }

        public void Deserialize(BinaryReader reader)
        {
            ItemUid = reader.ReadInt64();
            IsWearing = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(ItemUid == 0);
            writer.Detect(IsWearing == false);
        }
    }
}

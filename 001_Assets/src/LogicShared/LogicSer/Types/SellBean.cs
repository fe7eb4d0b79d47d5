/*
 * Carries a string Id, a 64-bit PutOnTimeSec, an EquipType, an Item, a SimpleItem Price, a 64-bit
 * Belong and a BelongName. Good and Price are written with WriteStruct between SellType and
 * Belong, so a change to either nested type shifts Belong and BelongName on the wire. Detect sends
 * seven flags in field order; the two nested objects are flagged only when null, and SellType when
 * it equals ItemTypeCLOTHWOMAN.
 */
using Serializer;

namespace LogicSer
{
    public class SellBean : ISerializable
    {
        public string Id;
        public long PutOnTimeSec;
        public EquipType SellType;
        public Item Good;
        public SimpleItem Price;
        public long Belong;
        public string BelongName;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Id);
            writer.WriteInt64(PutOnTimeSec);
            writer.WriteEnum<EquipType>(SellType);
            writer.WriteStruct(Good);
            writer.WriteStruct(Price);
            writer.WriteInt64(Belong);
            writer.WriteString(BelongName);
        }

        public void Deserialize(BinaryReader reader)
        {
            Id = reader.ReadString();
            PutOnTimeSec = reader.ReadInt64();
            SellType = reader.ReadEnum<EquipType>();
            Good = reader.ReadStruct<Item>();
            Price = reader.ReadStruct<SimpleItem>();
            Belong = reader.ReadInt64();
            BelongName = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Id == "");
            writer.Detect(PutOnTimeSec == 0);
            writer.Detect(SellType == EquipType.ItemTypeCLOTHWOMAN);
            writer.Detect(Good == null);
            writer.Detect(Price == null);
            writer.Detect(Belong == 0);
            writer.Detect(BelongName == "");
        }
    }
}

/*
 * Holds a 32-bit MinLevel, a 32-bit Star and an On bool, written and read in that order. Detect
 * sends three flags in the same order, each true at zero or false.
 */
using Serializer;

namespace LogicSer
{
    public class RecycleOption : ISerializable
    {
        public int MinLevel;
        public int Star;
        public bool On;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(MinLevel);
            writer.WriteInt32(Star);
            writer.WriteBool(On);
        }

        public void Deserialize(BinaryReader reader)
        {
            MinLevel = reader.ReadInt32();
            Star = reader.ReadInt32();
            On = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(MinLevel == 0);
            writer.Detect(Star == 0);
            writer.Detect(On == false);
        }
    }
}

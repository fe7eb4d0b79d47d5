/*
 * World battlefield notice carrying a single Int32 Point. Serialize and Deserialize move only that
 * value, and Detect flags a zero Point.
 */
using Serializer;

namespace LogicSer
{
    //世界战场通知
    public class WorldBattlePointFlashNotify : ISerializable
    {
        public int Point;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(this.Point);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Point = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Point == 0);
        }
    }
}

/*
 * World boss spawn notice naming the map by its Int32 MapId. Detect raises its only flag when
 * MapId is 0.
 */
using Serializer;

namespace LogicSer
{
    //世界BOSS进入场景通知
    public class WorldBossSpawnNotify : ISerializable
    {
        public int MapId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(this.MapId);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.MapId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.MapId == 0);
        }
    }
}

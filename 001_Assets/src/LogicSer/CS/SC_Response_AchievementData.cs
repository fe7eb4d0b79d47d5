/*
 * Achievement data response wrapping one Achievement, which in turn serializes a value list and a
 * taken-id list. Detect flags a null Data.
 */
using Serializer;

namespace LogicSer
{
    //成就数据
    public class ResAchievementData : ISerializable
    {
        public Achievement Data;     //成就数据

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(this.Data);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Data = reader.ReadStruct<Achievement>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Data == null);
        }
    }
}

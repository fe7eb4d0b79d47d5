/*
 * Liveness-check notice carrying a question string and then a list of image strings, both moved
 * through the string and string-list helpers.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //存活检测通知
    public class MapCheckAliveNotify :ISerializable
    {
        public string Question; //问题
        public List<string> Img = new List<string>();   //图片填空

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(this.Question);
            writer.WriteStringList(this.Img);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Question = reader.ReadString();
            this.Img = reader.ReadStringList();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Question == "");
            // Flags the image list when it is null or has no entries; the question gets its flag
            // only when it equals the empty string.
            writer.Detect(this.Img == null || this.Img.Count == 0);
        }
    }
}

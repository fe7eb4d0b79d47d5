using System.IO;

namespace Serializer
{
    /// <summary>
    /// 可序列化数据结构接口，未用此接口，所有数据结构会加入大量运行时开销
    /// </summary>
    public interface ISerializable
    {
        /// <summary>
        /// 存储自身数据
        /// 显式声明为了可以提前知道内部数据成员的顺序
        /// </summary>
        /// <param name="writer"></param>
        void Serialize(BinaryWriter writer);

        /// <summary>
        /// 读取数据并自填自身
        /// </summary>
        /// <param name="reader"></param>
        void Deserialize(BinaryReader reader);

        /// <summary>
        /// 探测所需序列化量
        /// 以此预留缓冲
        /// </summary>
        /// <param name="writer"></param>
        void Detect(BinaryWriter writer);
    }

    /// <summary>
    /// LittleEndian is 0 and the default. BinaryWriter and BinaryReader themselves always use
    /// little-endian byte order.
    /// </summary>
    public enum ByteOrder
    {
        LittleEndian,
        BigEndian,
    }
}

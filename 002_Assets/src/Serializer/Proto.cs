namespace Serializer
{
    // A message on the wire is laid out as one struct (see BinaryWriter), in network byte order.
    public static class Proto
    {
        private const ByteOrder Order = ByteOrder.BigEndian;

        public static byte[] Marshal<T>(T obj) where T : ISerializable
        {
            BinaryWriter writer = new BinaryWriter(Order);
            writer.writeStruct(obj);
            return writer.ToArray();
        }

        public static void Unmarshal<T>(byte[] bytes, ref T obj) where T : ISerializable, new()
        {
            if (bytes == null || bytes.Length == 0)
                return;
            obj = new BinaryReader(bytes, Order).readStruct<T>();
        }

        public static T CloneObject<T>(T obj) where T : ISerializable, new()
        {
            T ret = default;
            Unmarshal(Marshal(obj), ref ret);
            return ret;
        }
    }
}

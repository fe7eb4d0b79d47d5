/*
 * Decodes a byte buffer into primitives, strings, enums, nested ISerializable objects, arrays,
 * lists and dictionaries, moving a single cursor forward through the buffer. A 64-bit presence
 * mask decides whether each guarded public read touches the buffer at all. isSerialize takes the
 * mask's lowest bit and shifts it out, so guarded reads must come in the same order the fields
 * were written, and an absent field yields a default without consuming bytes. Fixed-width numbers
 * are assembled byte by byte in the configured byte order, while counts, string lengths and object
 * headers use a 7-bit variable-length encoding. readStruct installs a nested mask taken from each
 * object's header around that object's Deserialize call, then restores the outer mask.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Serializer
{
    /// <summary>
    /// A new instance starts with mFlag at zero, so every guarded read returns its default and
    /// consumes nothing until SetFlag supplies the top-level mask.
    /// </summary>
    public class BinaryReader
    {
        /// <summary>
        /// Consumes one presence bit. If the bit is set, it reads a bounded element count and then
        /// that many 4-byte enum values. In little-endian order, the values 1 and 2 occupy 9 bytes:
        /// count byte 0x02, then 01 00 00 00 02 00 00 00.
        /// </summary>
        public T[] ReadEnumArray<T>() where T : Enum{
            if (isSerialize()){
                // readCount throws when the count exceeds the number of unread bytes, so an
                // oversized count fails here, before the array is allocated.
                ulong length = readCount();
                T[] dataArray = new T[length];
                for (ulong i = 0; i < length; ++i){
                    // Elements carry no presence bits of their own; only the single bit consumed
                    // above governs the whole array.
                    dataArray[i] = readEnum<T>();
                }
                return dataArray;
            }
            // Absent field: the result is an empty array rather than null, and the cursor does not
            // move.
            return new T[0];
        }
        /// <summary>
        /// Each element is eight bytes decoded through readFloat64, so a count of 3 consumes 24
        /// bytes after the count prefix.
        /// </summary>
        public double[] ReadFloat64Array()
        {
            if (isSerialize()){
                ulong length = readCount();
                double[] dataArray = new double[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readFloat64();
                }
                return dataArray;
            }
            return new double[0];
        }
        /// <summary>
        /// Each element is four bytes in the reader's byte order. A count of 0 still consumes its
        /// single prefix byte and yields an empty array.
        /// </summary>
        public int[] ReadInt32Array()
        {
            if (isSerialize()){
                ulong length = readCount();
                int[] dataArray = new int[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readInt32();
                }
                return dataArray;
            }
            return new int[0];
        }
        /// <summary>
        /// Each element has its own bounded length prefix followed by UTF-8 bytes. Elements are
        /// never null here, because readString returns an empty string for a zero length.
        /// </summary>
        public string[] ReadStringArray()
        {
            if (isSerialize()){
                ulong length = readCount();
                string[] dataArray = new string[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readString();
                }
                return dataArray;
            }
            return new string[0];
        }
        /// <summary>
        /// Each element is four bytes decoded by GetUint32 with no signed cast, so bytes FF FF FF
        /// FF give 4294967295.
        /// </summary>
        public uint[] ReadUInt32Array()
        {
            if (isSerialize()){
                ulong length = readCount();
                uint[] dataArray = new uint[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readUInt32();
                }
                return dataArray;
            }
            return new uint[0];
        }
        /// <summary>
        /// Each element is eight bytes, so the byte check in readCount is looser than the real
        /// need: a count of 2 passes with only 2 unread bytes, and the shortfall surfaces later as
        /// an exception from the element reads.
        /// </summary>
        public ulong[] ReadUInt64Array()
        {
            if (isSerialize()){
                ulong length = readCount();
                ulong[] dataArray = new ulong[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readUInt64();
                }
                return dataArray;
            }
            return new ulong[0];
        }
        /// <summary>
        /// Elements are read with readStruct, which consumes no outer presence bit. Each element
        /// has its own mask header, and a zero header leaves default(T) in that slot, which is null
        /// when T is a class.
        /// </summary>
        public T[] ReadStructArray<T>() where T : ISerializable, new(){
            if (isSerialize()){
                ulong length = readCount();
                T[] dataArray = new T[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readStruct<T>();
                }
                return dataArray;
            }
            return new T[0];
        }
        /// <summary>
        /// One byte per element, and any nonzero byte reads as true, so 0x02 decodes as true.
        /// </summary>
        public bool[] ReadBoolArray()
        {
            if (isSerialize()){
                ulong length = readCount();
                bool[] dataArray = new bool[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readBool();
                }
                return dataArray;
            }
            return new bool[0];
        }
        /// <summary>
        /// Bytes are copied one at a time through readByte. The count check guarantees they all
        /// exist: a count of 5 needs at least 5 unread bytes after the prefix.
        /// </summary>
        public byte[] ReadByteArray()
        {
            if (isSerialize()){
                ulong length = readCount();
                byte[] dataArray = new byte[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readByte();
                }
                return dataArray;
            }
            return new byte[0];
        }
        /// <summary>
        /// Each element is four bytes reinterpreted as an IEEE single. In big-endian order, bytes
        /// 3F 80 00 00 give 1.0f.
        /// </summary>
        public float[] ReadFloat32Array()
        {
            if (isSerialize()){
                ulong length = readCount();
                float[] dataArray = new float[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readFloat32();
                }
                return dataArray;
            }
            return new float[0];
        }
        /// <summary>
        /// Each element is two bytes cast to short, so bytes FF FF give -1 in either byte order.
        /// </summary>
        public short[] ReadInt16Array()
        {
            if (isSerialize()){
                ulong length = readCount();
                short[] dataArray = new short[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readInt16();
                }
                return dataArray;
            }
            return new short[0];
        }
        /// <summary>
        /// Each element is eight bytes reinterpreted as a signed 64-bit value.
        /// </summary>
        public long[] ReadInt64Array()
        {
            if (isSerialize()){
                ulong length = readCount();
                long[] dataArray = new long[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readInt64();
                }
                return dataArray;
            }
            return new long[0];
        }
        /// <summary>
        /// Each element is two bytes with no signed cast. Big-endian 01 00 gives 256, and
        /// little-endian 01 00 gives 1.
        /// </summary>
        public ushort[] ReadUInt16Array()
        {
            if (isSerialize()){
                ulong length = readCount();
                ushort[] dataArray = new ushort[length];
                for (ulong i = 0; i < length; ++i){
                    dataArray[i] = readUInt16();
                }
                return dataArray;
            }
            return new ushort[0];
        }
        /// <summary>
        /// Each guarded scalar read consumes exactly one presence bit, whether or not the field is
        /// present. The fallback here is false.
        /// </summary>
        public bool ReadBool()
        {
            return isSerialize() ? readBool() : false;
        }
        /// <summary>
        /// Absent gives 0f. Present reads four bytes and reinterprets them as a single-precision
        /// float.
        /// </summary>
        public float ReadFloat32()
        {
            return isSerialize() ? readFloat32() : 0;
        }
        /// <summary>
        /// Absent gives 0. Present reads four bytes in the configured byte order.
        /// </summary>
        public int ReadInt32()
        {
            return isSerialize() ? readInt32() : 0;
        }
        /// <summary>
        /// Absent gives default(T), which is null for a class. A present field can still decode as
        /// default if its header is zero, so null alone does not show which case occurred.
        /// </summary>
        public T ReadStruct<T>() where T : ISerializable, new()
        {
            return isSerialize() ? readStruct<T>() : default;
        }
        /// <summary>
        /// Absent gives the enum value 0, whether or not T names a member with that value.
        /// </summary>
        public T ReadEnum<T>() where T : Enum{
            return isSerialize() ? readEnum<T>() : default;
        }
        /// <summary>
        /// Absent gives 0. Present consumes one byte.
        /// </summary>
        public byte ReadByte()
        {
            return isSerialize() ? readByte() : (byte)0;
        }
        /// <summary>
        /// Absent gives 0.0. Present reads eight bytes.
        /// </summary>
        public double ReadFloat64()
        {
            return isSerialize() ? readFloat64() : 0;
        }
        /// <summary>
        /// Absent gives 0. Present reads two bytes cast to short.
        /// </summary>
        public short ReadInt16()
        {
            return isSerialize() ? readInt16() : (short)0;
        }
        /// <summary>
        /// Absent gives 0. Present reads eight bytes cast to long.
        /// </summary>
        public long ReadInt64()
        {
            return isSerialize() ? readInt64() : 0;
        }
        /// <summary>
        /// Absent gives null, while a present zero-length string gives an empty string, so callers
        /// can tell the two cases apart.
        /// </summary>
        public string ReadString()
        {
            return isSerialize() ? readString() : null;
        }
        /// <summary>
        /// Absent gives 0. Present reads two bytes.
        /// </summary>
        public ushort ReadUInt16()
        {
            return isSerialize() ? readUInt16() : (ushort)0;
        }
        /// <summary>
        /// Absent gives 0. Present reads four bytes.
        /// </summary>
        public uint ReadUInt32()
        {
            return isSerialize() ? readUInt32() : 0;
        }
        /// <summary>
        /// Absent gives 0. Present reads eight bytes.
        /// </summary>
        public ulong ReadUInt64()
        {
            return isSerialize() ? readUInt64() : 0;
        }
        /// <summary>
        /// Stores the caller's array by reference, without copying, and starts at offset 0 with the
        /// mask left at zero. The caller must call SetFlag before guarded reads can return data.
        /// </summary>
        public BinaryReader(byte[] buffer ,ByteOrder byteOrder) {
            mBuffer = buffer;
            mByteOrder = byteOrder;
            mPosition = 0;
        }

		/// <summary>
		/// Returns a second reader over the same array with the current cursor and mask. Reads on
		/// the copy look ahead without moving this reader.
		/// </summary>
		public BinaryReader Backup(){
            // The constructor resets the position, so the cursor and mask are copied after
            // construction.
            BinaryReader ret = new BinaryReader (mBuffer, mByteOrder);
            ret.mPosition = mPosition;
            ret.mFlag = mFlag;
            return ret;
		}

        /// <summary>
        /// Reads the byte at the cursor and advances by one. Past the end, the array access throws
        /// IndexOutOfRangeException before the cursor moves.
        /// </summary>
        public byte GetUint8()
        {
            byte ret = mBuffer[mPosition] ;
            ++mPosition;
            return ret;
        }
        /// <summary>
        /// Copies length bytes from the cursor into the start of buffer. buffer must already hold
        /// at least length bytes. readString calls this only after readCount has confirmed the
        /// bytes exist.
        /// </summary>
        public void GetArray(ref byte[] buffer, ulong length)
        {
            Array.Copy(mBuffer, mPosition, buffer, 0, (long)length);
            // The cursor moves only after the copy succeeds.
            mPosition += (long)length;
        }

        /// <summary>
        /// Combines two bytes in the reader's byte order. Every byte order other than BigEndian
        /// takes the little-endian branch.
        /// </summary>
        public ushort GetUint16()
        {
            ushort ret = 0x0;
            if (mByteOrder == ByteOrder.BigEndian)
            {
                // Big-endian: the first byte is shifted by 8 and the second by 0, so bytes 0x12
                // 0x34 give 0x1234.
                for (int i = 2; i >= 1; --i)
                {
                    // The byte is promoted to int for the shift and the OR, and the result is
                    // narrowed back to ushort on each pass.
                    ret = (ushort)(ret | mBuffer[mPosition] << (((i * 8) - 8)));
                    ++mPosition;
                }
                return ret;
            }
            else
            {
                // Little-endian: the first byte is shifted by 0 and the second by 8, so the same
                // bytes 0x12 0x34 give 0x3412.
                for (int i = 1; i <= 2; ++i)
                {
                    ret = (ushort)(ret | mBuffer[mPosition] << (((i * 8) - 8)));
                    ++mPosition;
                }
                return ret;
            }
        }
        /// <summary>
        /// Same scheme over four bytes. The shift for step i is (i - 1) * 8, giving 24, 16, 8, 0 in
        /// big-endian order and 0, 8, 16, 24 in little-endian order.
        /// </summary>
        public uint GetUint32()
        {
            uint ret = 0x0;
            if (mByteOrder == ByteOrder.BigEndian)
            {
                for (int i = (4); i >= 1; --i)
                {
                    // Casting to uint before the shift keeps the arithmetic unsigned 32-bit.
                    // Big-endian bytes 0x01 0x02 0x03 0x04 give 0x01020304.
                    ret = (ret) | ((uint)mBuffer[mPosition] << (((i * 8) - 8)));
                    ++mPosition;
                }
                return ret;
            }
            else
            {
                for (int i = 1; i <= 4; ++i)
                {
                    // Little-endian: bytes 0x01 0x02 0x03 0x04 give 0x04030201.
                    ret = (ret) | ((uint)mBuffer[mPosition] << (((i * 8) - 8)));
                    ++mPosition;
                }
                return ret;
            }
        }
        /// <summary>
        /// Eight-byte version. The big-endian branch returns early; otherwise the loop below
        /// assembles the value low byte first.
        /// </summary>
        public ulong GetUint64()
        {
            ulong ret = 0x0;
            if (mByteOrder == ByteOrder.BigEndian)
            {
                for (int i = (8); i >= 1; --i)
                {
                    // The ulong cast is required because C# masks an int shift count to its low
                    // five bits, so an int shifted by 56 would really shift by 24.
                    ret = (ret) | ((ulong)mBuffer[mPosition] << (((i * 8) - 8)));
                    ++mPosition;
                }
                return ret;
            }

            // Little-endian path, reached for any byte order other than BigEndian.
            for (int i = 1; i <= 8; ++i)
            {
                ret = (ret) | ((ulong)mBuffer[mPosition] << (((i * 8) - 8)));
                ++mPosition;
            }
            return ret;
        }
        /// <summary>
        /// Same wire layout as ReadBoolArray, but returns a List presized to the count.
        /// </summary>
        public List<bool> ReadBoolList()
        {
            List<bool> ret;
            if (isSerialize()){
                ulong length = readCount();
                // readCount has already bounded the count by the int-sized buffer length, so the
                // cast to int cannot overflow.
                ret = new List<bool>((int)length);
                for (ulong i = 0; i < length; ++i){
                    bool value = readBool();
                    ret.Add(value);
                }
                return ret;
            }
            // Absent field: an empty list, never null, and no bytes consumed.
            return new List<bool>();
        }
        /// <summary>
        /// One byte per element, appended in stream order.
        /// </summary>
        public List<byte> ReadByteList()
        {
            List<byte> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<byte>((int)length);
                for (ulong i = 0; i < length; ++i){
                    byte value = readByte();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<byte>() ;
        }
        /// <summary>
        /// Four bytes per element, reinterpreted as floats.
        /// </summary>
        public List<float> ReadFloat32List()
        {
            List<float> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<float>((int)length);
                for (ulong i = 0; i < length; ++i){
                    float value = readFloat32();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<float>();
        }
        /// <summary>
        /// Two bytes per element, cast to short, so 0x8000 gives -32768.
        /// </summary>
        public List<short> ReadInt16List()
        {
            List<short> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<short>((int)length);
                for (ulong i = 0; i < length; ++i){
                    short value = readInt16();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<short>();
        }
        /// <summary>
        /// Eight bytes per element, cast to long.
        /// </summary>
        public List<long> ReadInt64List()
        {
            List<long> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<long>((int)length);
                for (ulong i = 0; i < length; ++i){
                    long value = readInt64();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<long>();
        }
        /// <summary>
        /// Two bytes per element, kept unsigned.
        /// </summary>
        public List<ushort> ReadUInt16List()
        {
            List<ushort> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<ushort>((int)length);
                for (ulong i = 0; i < length; ++i){
                    ushort value = readUInt16();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<ushort>();
        }
        /// <summary>
        /// Eight bytes per element, decoded through BitConverter.
        /// </summary>
        public List<double> ReadFloat64List()
        {
            List<double> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<double>((int)length);
                for (ulong i = 0; i < length; ++i){
                    double value = readFloat64();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<double>();
        }
        /// <summary>
        /// Four bytes per element, cast to int.
        /// </summary>
        public List<int> ReadInt32List()
        {
            List<int> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<int>((int)length);
                for (ulong i = 0; i < length; ++i){
                    int value = readInt32();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<int>();
        }
        /// <summary>
        /// Each element is a bounded length prefix plus UTF-8 bytes. Empty strings appear as ""
        /// rather than null.
        /// </summary>
        public List<string> ReadStringList()
        {
            List<string> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<string>((int)length);
                for (ulong i = 0; i < length; ++i){
                    string value = readString();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<string>();
        }
        /// <summary>
        /// Four bytes per element, kept unsigned.
        /// </summary>
        public List<uint> ReadUInt32List()
        {
            List<uint> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<uint>((int)length);
                for (ulong i = 0; i < length; ++i){
                    uint value = readUInt32();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<uint>();
        }
        /// <summary>
        /// Eight bytes per element, kept unsigned.
        /// </summary>
        public List<ulong> ReadUInt64List()
        {
            List<ulong> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<ulong>((int)length);
                for (ulong i = 0; i < length; ++i){
                    ulong value = readUInt64();
                    ret.Add(value);
                }
                return ret ;
            }
            return new List<ulong>();
        }
        /// <summary>
        /// Each element is a nested object with its own header. A zero header appends default(T),
        /// so a class-typed list can contain nulls.
        /// </summary>
        public List<T> ReadStructList<T>() where T : ISerializable, new(){
            List<T> ret ;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<T>((int)length);
                for (ulong i = 0; i < length; ++i){
                    T value = readStruct<T>();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<T>();
        }
        /// <summary>
        /// Four bytes per element, unboxed to T. This needs T to have int as its underlying type.
        /// </summary>
        public List<T> ReadEnumList<T>() where T : Enum{
            List<T> ret;
            if (isSerialize()){
                ulong length = readCount();
                ret = new List<T>((int)length);
                for (ulong i = 0; i < length; ++i){
                    T value = readEnum<T>();
                    ret.Add(value);
                }
                return ret;
            }
            return new List<T>();
        }

		/// <summary>
		/// Returns the bits still unconsumed. Each guarded read has shifted the mask right once, so
		/// after three guarded reads on an initial mask of 0b1101 this returns 0b1.
		/// </summary>
		public ulong GetFlag(){
			return mFlag;
		}
		/// <summary>
		/// Replaces the remaining mask. Bit 0 governs the next guarded read, bit 1 the one after,
		/// and so on: a mask of 0b101 makes the first and third guarded reads return data and the
		/// second return its default.
		/// </summary>
		public void SetFlag(ulong flag){
			mFlag = flag;
		}

		/// <summary>
		/// Exposes the presence test, consuming one bit exactly as the guarded C# reads do.
		/// </summary>
		public bool LuaIsSerialize(){
			return isSerialize ();
		}
		/// <summary>
		/// Reads a variable-length value and narrows it to uint, discarding any bits above the
		/// 32nd. Unlike readCount, it does not check the value against the bytes remaining.
		/// </summary>
		public uint LuaReadLength(){
			return (uint)readLength ();
		}
		/// <summary>
		/// Reads the same variable-length encoding as LuaReadLength but keeps all 64 bits.
		/// readStruct turns such a value into a nested mask by shifting it right one bit; this
		/// method does not shift.
		/// </summary>
		public ulong LuaReadFlag(){
			return (ulong)readLength ();
		}
		/// <summary>
		/// The Lua-prefixed reads go straight to the private decoders and consume no presence bit.
		/// A script must call LuaIsSerialize itself, in the order the fields were written.
		/// </summary>
		public bool LuaReadBool(){
			return readBool ();
		}
		/// <summary>
		/// Reads one byte with no presence check.
		/// </summary>
		public byte LuaReadByte(){
			return readByte ();
		}
		/// <summary>
		/// Reads four bytes through the pointer reinterpretation in Int32BitsToSingle.
		/// </summary>
		public float LuaReadFloat32(){
			return readFloat32 ();
		}
		/// <summary>
		/// Reads eight bytes through BitConverter.Int64BitsToDouble.
		/// </summary>
		public double LuaReadFloat64(){
			return readFloat64 ();
		}
		/// <summary>
		/// Reads two bytes and casts them to a signed value.
		/// </summary>
		public Int16 LuaReadInt16(){
			return readInt16 ();
		}
		/// <summary>
		/// Reads four bytes and casts them to a signed value.
		/// </summary>
		public Int32 LuaReadInt32(){
			return readInt32 ();
		}
		/// <summary>
		/// Reads eight bytes and casts them to a signed value.
		/// </summary>
		public Int64 LuaReadInt64(){
			return readInt64 ();
		}
		/// <summary>
		/// Returns an empty string for a zero length prefix, never null, since no presence check
		/// happens here.
		/// </summary>
		public string LuaReadString(){
			return readString ();
		}
		/// <summary>
		/// Reads two bytes with no presence check.
		/// </summary>
		public UInt16 LuaReadUInt16(){
			return readUInt16 ();
		}
		/// <summary>
		/// Reads four bytes with no presence check.
		/// </summary>
		public UInt32 LuaReadUInt32(){
			return readUInt32 ();
		}
		/// <summary>
		/// Reads eight bytes with no presence check.
		/// </summary>
		public UInt64 LuaReadUInt64(){
			return readUInt64 ();
		}

		/// <summary>
		/// Reads a presence bit, then an entry count and that many key/value pairs, key first.
		/// Assigning through the indexer lets a repeated key overwrite the earlier value, so the
		/// result can hold fewer entries than the count. Each entry here is 9 bytes: a 1-byte key
		/// and an 8-byte signed value.
		/// </summary>
		public Dictionary<byte, Int64> ReadByteInt64(){
            Dictionary<byte, Int64> ret ;
            if (isSerialize ()) {
                // readLength is used rather than readCount, so the entry count is not compared
                // with the unread byte total. An oversized count surfaces as an exception from a
                // later element read.
                ulong length = readLength ();
                // No initial capacity is passed, unlike the list readers.
                ret = new Dictionary<byte, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readInt64 ();
                    // The indexer replaces the value on a duplicate key instead of throwing, as
                    // Add would.
                    ret[key] = value;
                }
                return ret;
            }
            // Absent field: an empty dictionary, and no bytes consumed.
            return new Dictionary<byte, Int64>() ;
        }
		/// <summary>
		/// Entries are 5 bytes each: a 1-byte key, then a 4-byte unsigned value. Two entries follow
		/// a count byte 0x02 and take 10 more bytes.
		/// </summary>
		public Dictionary<byte, UInt32> ReadByteUInt32(){
            Dictionary<byte, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, UInt32>() ;
        }
		/// <summary>
		/// Entries are 9 bytes: a 1-byte key, then an 8-byte unsigned value assembled in the
		/// reader's byte order.
		/// </summary>
		public Dictionary<byte, UInt64> ReadByteUInt64(){
            Dictionary<byte, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, UInt64>() ;
        }
		/// <summary>
		/// Two bytes per entry. Because keys are single bytes, at most 256 distinct keys survive,
		/// however large the count is.
		/// </summary>
		public Dictionary<byte, byte> ReadByteByte(){
            Dictionary<byte, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, byte>() ;
        }
		/// <summary>
		/// 5 bytes per entry. The value's top bit makes it negative, so little-endian value bytes
		/// 00 00 00 80 give int.MinValue.
		/// </summary>
		public Dictionary<byte, Int32> ReadByteInt32(){
            Dictionary<byte, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, Int32>() ;
        }
		/// <summary>
		/// 9 bytes per entry. In little-endian order, value bytes 00 00 00 00 00 00 F0 3F read as
		/// 1.0.
		/// </summary>
		public Dictionary<byte, double> ReadByteFloat64(){
            Dictionary<byte, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, double>() ;
        }
		/// <summary>
		/// 3 bytes per entry. A value of 0xFFFF reads as -1 after readInt16's cast.
		/// </summary>
		public Dictionary<byte, Int16> ReadByteInt16(){
            Dictionary<byte, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, Int16>() ;
        }
		/// <summary>
		/// Each value is a bounded length prefix plus UTF-8 bytes, so entry sizes vary. A value
		/// "ab" with its key takes 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public Dictionary<byte, string> ReadByteString(){
            Dictionary<byte, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, string>() ;
        }
		/// <summary>
		/// 3 bytes per entry: a key byte, then two value bytes. Big-endian 01 00 02 maps key 1 to
		/// 2.
		/// </summary>
		public Dictionary<byte, UInt16> ReadByteUInt16(){
            Dictionary<byte, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, UInt16>() ;
        }
		/// <summary>
		/// Values go through readStruct, each with its own header. A zero header stores
		/// default(TV), which is null for a class type. The outer mask is restored after each
		/// value, so guarded reads after the dictionary stay aligned.
		/// </summary>
		public Dictionary<byte, TV> ReadByteStruct<TV>() where TV : ISerializable, new(){
            Dictionary<byte, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, TV>() ;
        }
		/// <summary>
		/// Values are 4-byte ints unboxed to TV. This works only when TV's underlying type is int;
		/// otherwise the unboxing throws InvalidCastException.
		/// </summary>
		public Dictionary<byte, TV> ReadByteEnum<TV>() where TV : Enum {
            Dictionary<byte, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, TV>() ;
        }
		/// <summary>
		/// 2 bytes per entry. A value byte of 0 is false and any other byte is true.
		/// </summary>
		public Dictionary<byte, bool> ReadByteBool(){
            Dictionary<byte, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, bool>() ;
        }
		/// <summary>
		/// 5 bytes per entry. The value bits are reinterpreted through Int32BitsToSingle, so
		/// 0x3F800000 gives 1.0f.
		/// </summary>
		public Dictionary<byte, float> ReadByteFloat32(){
            Dictionary<byte, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<byte, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readByte ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<byte, float>() ;
        }
		/// <summary>
		/// 5 bytes per entry, with the 4-byte key first and then the value byte. The read order
		/// must match the stream, because the stream has no separators.
		/// </summary>
		public Dictionary<Int32, byte> ReadInt32Byte(){
            Dictionary<Int32, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, byte>() ;
        }
		/// <summary>
		/// 8 bytes per entry. In little-endian order, the pair 01 00 00 00 FF FF FF FF decodes as
		/// key 1, value -1.
		/// </summary>
		public Dictionary<Int32, Int32> ReadInt32Int32(){
            Dictionary<Int32, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, Int32>() ;
        }
		/// <summary>
		/// 12 bytes per entry, so three entries take 1 count byte plus 36.
		/// </summary>
		public Dictionary<Int32, Int64> ReadInt32Int64(){
            Dictionary<Int32, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, Int64>() ;
        }
		/// <summary>
		/// 8 bytes per entry. The signed key and the unsigned value have the same width but decode
		/// with different casts.
		/// </summary>
		public Dictionary<Int32, UInt32> ReadInt32UInt32(){
            Dictionary<Int32, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, UInt32>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a 4-byte signed key, then an 8-byte unsigned value.
		/// </summary>
		public Dictionary<Int32, UInt64> ReadInt32UInt64(){
            Dictionary<Int32, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, UInt64>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a 4-byte key, then a 2-byte value.
		/// </summary>
		public Dictionary<Int32, UInt16> ReadInt32UInt16(){
            Dictionary<Int32, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, UInt16>() ;
        }
		/// <summary>
		/// Struct values each start with a header. A header byte 0x00 stores default(TV) under its
		/// key, and the next entry begins right after that single byte.
		/// </summary>
		public Dictionary<Int32, TV> ReadInt32Struct<TV>() where TV : ISerializable, new(){
            Dictionary<Int32, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, TV>() ;
        }
		/// <summary>
		/// 8 bytes per entry, with both halves read as int. The value is unboxed to TV, which
		/// requires an int-based enum.
		/// </summary>
		public Dictionary<Int32, TV> ReadInt32Enum<TV>() where TV : Enum {
            Dictionary<Int32, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, TV>() ;
        }
		/// <summary>
		/// 5 bytes per entry. Any nonzero value byte reads as true.
		/// </summary>
		public Dictionary<Int32, bool> ReadInt32Bool(){
            Dictionary<Int32, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, bool>() ;
        }
		/// <summary>
		/// 8 bytes per entry: an int key, then a float value decoded by the same four-byte
		/// reinterpretation readFloat32 uses.
		/// </summary>
		public Dictionary<Int32, float> ReadInt32Float32(){
            Dictionary<Int32, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, float>() ;
        }
		/// <summary>
		/// 12 bytes per entry: an int key, then a double value.
		/// </summary>
		public Dictionary<Int32, double> ReadInt32Float64(){
            Dictionary<Int32, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, double>() ;
        }
		/// <summary>
		/// 6 bytes per entry. Both halves are signed, so little-endian key bytes FF FF FF FF read
		/// as -1.
		/// </summary>
		public Dictionary<Int32, Int16> ReadInt32Int16(){
            Dictionary<Int32, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, Int16>() ;
        }
		/// <summary>
		/// Entry sizes vary: a 4-byte key, then a string. Each string's own length prefix is
		/// checked against the unread bytes, even though the entry count is not.
		/// </summary>
		public Dictionary<Int32, string> ReadInt32String(){
            Dictionary<Int32, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int32, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt32 ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int32, string>() ;
        }
		/// <summary>
		/// 12 bytes per entry, with the 8-byte key first. Keys cover the whole signed 64-bit range.
		/// </summary>
		public Dictionary<Int64, Int32> ReadInt64Int32(){
            Dictionary<Int64, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, Int32>() ;
        }
		/// <summary>
		/// 16 bytes per entry, so two entries take 32 bytes after the count byte.
		/// </summary>
		public Dictionary<Int64, Int64> ReadInt64Int64(){
            Dictionary<Int64, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, Int64>() ;
        }
		/// <summary>
		/// 12 bytes per entry: an 8-byte signed key, then a 4-byte unsigned value.
		/// </summary>
		public Dictionary<Int64, UInt32> ReadInt64UInt32(){
            Dictionary<Int64, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, UInt32>() ;
        }
		/// <summary>
		/// 16 bytes per entry. The key comes from the same unsigned assembly as the value, then a
		/// signed cast, so key bytes with the top bit set read as negative.
		/// </summary>
		public Dictionary<Int64, UInt64> ReadInt64UInt64(){
            Dictionary<Int64, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, UInt64>() ;
        }
		/// <summary>
		/// 9 bytes per entry: an 8-byte key, then a single value byte.
		/// </summary>
		public Dictionary<Int64, byte> ReadInt64Byte(){
            Dictionary<Int64, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, byte>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a long key, then a float value.
		/// </summary>
		public Dictionary<Int64, float> ReadInt64Float32(){
            Dictionary<Int64, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, float>() ;
        }
		/// <summary>
		/// 16 bytes per entry: a long key, then a double value.
		/// </summary>
		public Dictionary<Int64, double> ReadInt64Float64(){
            Dictionary<Int64, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, double>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a long key, then a short value.
		/// </summary>
		public Dictionary<Int64, Int16> ReadInt64Int16(){
            Dictionary<Int64, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, Int16>() ;
        }
		/// <summary>
		/// An 8-byte key, then a length-prefixed UTF-8 string. An empty string value takes the
		/// single prefix byte 0x00.
		/// </summary>
		public Dictionary<Int64, string> ReadInt64String(){
            Dictionary<Int64, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, string>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a long key, then a ushort value.
		/// </summary>
		public Dictionary<Int64, UInt16> ReadInt64UInt16(){
            Dictionary<Int64, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, UInt16>() ;
        }
		/// <summary>
		/// Struct values recurse through readStruct. Each one restores this reader's mask
		/// afterwards, so the next guarded read after the dictionary sees the right bit.
		/// </summary>
		public Dictionary<Int64, TV> ReadInt64Struct<TV>() where TV : ISerializable, new(){
            Dictionary<Int64, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, TV>() ;
        }
		/// <summary>
		/// 12 bytes per entry. A TV with an underlying type other than int makes the value unboxing
		/// throw.
		/// </summary>
		public Dictionary<Int64, TV> ReadInt64Enum<TV>() where TV : Enum {
            Dictionary<Int64, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, TV>() ;
        }
		/// <summary>
		/// 9 bytes per entry: an 8-byte key, then a bool byte.
		/// </summary>
		public Dictionary<Int64, bool> ReadInt64Bool(){
            Dictionary<Int64, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int64, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt64 ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int64, bool>() ;
        }
		/// <summary>
		/// 5 bytes per entry: a 4-byte unsigned key, then a 1-byte value.
		/// </summary>
		public Dictionary<UInt32, byte> ReadUInt32Byte(){
            Dictionary<UInt32, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, byte>() ;
        }
		/// <summary>
		/// 8 bytes per entry. Big-endian key bytes 00 00 01 00 give key 256.
		/// </summary>
		public Dictionary<UInt32, Int32> ReadUInt32Int32(){
            Dictionary<UInt32, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, Int32>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a uint key, then a long value.
		/// </summary>
		public Dictionary<UInt32, Int64> ReadUInt32Int64(){
            Dictionary<UInt32, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, Int64>() ;
        }
		/// <summary>
		/// 8 bytes per entry. Both halves decode through GetUint32 without a signed cast.
		/// </summary>
		public Dictionary<UInt32, UInt32> ReadUInt32UInt32(){
            Dictionary<UInt32, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, UInt32>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a uint key, then a ulong value.
		/// </summary>
		public Dictionary<UInt32, UInt64> ReadUInt32UInt64(){
            Dictionary<UInt32, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, UInt64>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a uint key, then a ushort value.
		/// </summary>
		public Dictionary<UInt32, UInt16> ReadUInt32UInt16(){
            Dictionary<UInt32, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, UInt16>() ;
        }
		/// <summary>
		/// Values are nested objects. Entries with a zero header leave default(TV) mapped to their
		/// key rather than being skipped.
		/// </summary>
		public Dictionary<UInt32, TV> ReadUInt32Struct<TV>() where TV : ISerializable, new(){
            Dictionary<UInt32, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, TV>() ;
        }
		/// <summary>
		/// 8 bytes per entry. The value is read as a signed int before the enum conversion, so
		/// value bytes FF FF FF FF give the enum value -1.
		/// </summary>
		public Dictionary<UInt32, TV> ReadUInt32Enum<TV>() where TV : Enum {
            Dictionary<UInt32, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, TV>() ;
        }
		/// <summary>
		/// 5 bytes per entry: a uint key, then a bool byte.
		/// </summary>
		public Dictionary<UInt32, bool> ReadUInt32Bool(){
            Dictionary<UInt32, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, bool>() ;
        }
		/// <summary>
		/// 8 bytes per entry: a uint key, then a float value.
		/// </summary>
		public Dictionary<UInt32, float> ReadUInt32Float32(){
            Dictionary<UInt32, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, float>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a uint key, then a double value.
		/// </summary>
		public Dictionary<UInt32, double> ReadUInt32Float64(){
            Dictionary<UInt32, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, double>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a uint key, then a short value.
		/// </summary>
		public Dictionary<UInt32, Int16> ReadUInt32Int16(){
            Dictionary<UInt32, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, Int16>() ;
        }
		/// <summary>
		/// A 4-byte key plus a variable-length string. The string is decoded as UTF-8 whatever the
		/// byte order setting, which affects only the fixed-width numbers.
		/// </summary>
		public Dictionary<UInt32, string> ReadUInt32String(){
            Dictionary<UInt32, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt32, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt32 ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt32, string>() ;
        }
		/// <summary>
		/// 9 bytes per entry, with the 8-byte key first.
		/// </summary>
		public Dictionary<UInt64, byte> ReadUInt64Byte(){
            Dictionary<UInt64, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, byte>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a ulong key, then an int value.
		/// </summary>
		public Dictionary<UInt64, Int32> ReadUInt64Int32(){
            Dictionary<UInt64, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, Int32>() ;
        }
		/// <summary>
		/// 16 bytes per entry: a ulong key, then a long value.
		/// </summary>
		public Dictionary<UInt64, Int64> ReadUInt64Int64(){
            Dictionary<UInt64, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, Int64>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a ulong key, then a uint value.
		/// </summary>
		public Dictionary<UInt64, UInt32> ReadUInt64UInt32(){
            Dictionary<UInt64, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, UInt32>() ;
        }
		/// <summary>
		/// 16 bytes per entry. Little-endian key bytes 01 00 00 00 00 00 00 00 give key 1.
		/// </summary>
		public Dictionary<UInt64, UInt64> ReadUInt64UInt64(){
            Dictionary<UInt64, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, UInt64>() ;
        }
		/// <summary>
		/// Each struct value carries its own header, read as a variable-length value before the
		/// object's fields.
		/// </summary>
		public Dictionary<UInt64, TV> ReadUInt64Struct<TV>() where TV : ISerializable, new(){
            Dictionary<UInt64, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, TV>() ;
        }
		/// <summary>
		/// 12 bytes per entry. The value converts to TV only for int-based enums.
		/// </summary>
		public Dictionary<UInt64, TV> ReadUInt64Enum<TV>() where TV : Enum {
            Dictionary<UInt64, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, TV>() ;
        }
		/// <summary>
		/// 9 bytes per entry: a ulong key, then a bool byte.
		/// </summary>
		public Dictionary<UInt64, bool> ReadUInt64Bool(){
            Dictionary<UInt64, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, bool>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a ulong key, then a float value.
		/// </summary>
		public Dictionary<UInt64, float> ReadUInt64Float32(){
            Dictionary<UInt64, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, float>() ;
        }
		/// <summary>
		/// 16 bytes per entry: a ulong key, then a double value.
		/// </summary>
		public Dictionary<UInt64, double> ReadUInt64Float64(){
            Dictionary<UInt64, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, double>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a ulong key, then a short value.
		/// </summary>
		public Dictionary<UInt64, Int16> ReadUInt64Int16(){
            Dictionary<UInt64, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, Int16>() ;
        }
		/// <summary>
		/// An 8-byte key, then a length-prefixed string.
		/// </summary>
		public Dictionary<UInt64, string> ReadUInt64String(){
            Dictionary<UInt64, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, string>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a ulong key, then a ushort value.
		/// </summary>
		public Dictionary<UInt64, UInt16> ReadUInt64UInt16(){
            Dictionary<UInt64, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt64, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt64 ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt64, UInt16>() ;
        }
		/// <summary>
		/// 4 bytes per entry. There are only 65,536 possible keys, so a larger count must contain
		/// repeats, and each repeat overwrites the earlier value.
		/// </summary>
		public Dictionary<UInt16, UInt16> ReadUInt16UInt16(){
            Dictionary<UInt16, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, UInt16>() ;
        }
		/// <summary>
		/// A 2-byte key, then a nested object with its own header.
		/// </summary>
		public Dictionary<UInt16, TV> ReadUInt16Struct<TV>() where TV : ISerializable, new(){
            Dictionary<UInt16, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, TV>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a ushort key, then a 4-byte enum value.
		/// </summary>
		public Dictionary<UInt16, TV> ReadUInt16Enum<TV>() where TV : Enum {
            Dictionary<UInt16, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, TV>() ;
        }
		/// <summary>
		/// 3 bytes per entry: a ushort key, then a bool byte.
		/// </summary>
		public Dictionary<UInt16, bool> ReadUInt16Bool(){
            Dictionary<UInt16, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, bool>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a ushort key, then a float value.
		/// </summary>
		public Dictionary<UInt16, float> ReadUInt16Float32(){
            Dictionary<UInt16, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, float>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a ushort key, then a double value.
		/// </summary>
		public Dictionary<UInt16, double> ReadUInt16Float64(){
            Dictionary<UInt16, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, double>() ;
        }
		/// <summary>
		/// 4 bytes per entry: an unsigned key, then a signed value from the same two-byte assembly.
		/// </summary>
		public Dictionary<UInt16, Int16> ReadUInt16Int16(){
            Dictionary<UInt16, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, Int16>() ;
        }
		/// <summary>
		/// A 2-byte key, then a length-prefixed string.
		/// </summary>
		public Dictionary<UInt16, string> ReadUInt16String(){
            Dictionary<UInt16, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, string>() ;
        }
		/// <summary>
		/// 3 bytes per entry: a ushort key, then a value byte.
		/// </summary>
		public Dictionary<UInt16, byte> ReadUInt16Byte(){
            Dictionary<UInt16, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, byte>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a ushort key, then an int value.
		/// </summary>
		public Dictionary<UInt16, Int32> ReadUInt16Int32(){
            Dictionary<UInt16, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, Int32>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a ushort key, then a long value.
		/// </summary>
		public Dictionary<UInt16, Int64> ReadUInt16Int64(){
            Dictionary<UInt16, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, Int64>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a ushort key, then a uint value.
		/// </summary>
		public Dictionary<UInt16, UInt32> ReadUInt16UInt32(){
            Dictionary<UInt16, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, UInt32>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a ushort key, then a ulong value.
		/// </summary>
		public Dictionary<UInt16, UInt64> ReadUInt16UInt64(){
            Dictionary<UInt16, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<UInt16, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readUInt16 ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<UInt16, UInt64>() ;
        }
		/// <summary>
		/// Keys come from readStruct. When TK is a reference type and a key's header is zero, the
		/// key is null and the indexer throws ArgumentNullException. Key equality uses TK's Equals
		/// and GetHashCode, so for a class without overrides every decoded key is distinct and no
		/// entry overwrites another.
		/// </summary>
		public Dictionary<TK, Int16> ReadStructInt16<TK>() where TK : ISerializable, new(){
            Dictionary<TK, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, Int16>() ;
        }
		/// <summary>
		/// A struct key, then a string value. Both are variable-size, so entries have no fixed
		/// width.
		/// </summary>
		public Dictionary<TK, string> ReadStructString<TK>() where TK : ISerializable, new(){
            Dictionary<TK, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, string>() ;
        }
		/// <summary>
		/// A struct key, then a 2-byte unsigned value.
		/// </summary>
		public Dictionary<TK, UInt16> ReadStructUInt16<TK>() where TK : ISerializable, new(){
            Dictionary<TK, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, UInt16>() ;
        }
		/// <summary>
		/// Both key and value are nested objects read in turn, each with its own header and its own
		/// temporary mask. The outer mask is restored after each of them.
		/// </summary>
		public Dictionary<TK, TV> ReadStructStruct<TK, TV>() where TK : ISerializable, new()
                              where TV : ISerializable, new(){
            Dictionary<TK, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, TV>() ;
        }
		/// <summary>
		/// A struct key, then a 4-byte enum value whose type must have int as its underlying type.
		/// </summary>
		public Dictionary<TK, TV> ReadStructEnum<TK, TV>() where TK : ISerializable, new()
                              where TV : Enum{
            Dictionary<TK, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, TV>() ;
        }
		/// <summary>
		/// A struct key, then a bool byte where any nonzero value is true.
		/// </summary>
		public Dictionary<TK, bool> ReadStructBool<TK>() where TK : ISerializable, new(){
            Dictionary<TK, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, bool>() ;
        }
		/// <summary>
		/// A struct key, then a four-byte float.
		/// </summary>
		public Dictionary<TK, float> ReadStructFloat32<TK>() where TK : ISerializable, new(){
            Dictionary<TK, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, float>() ;
        }
		/// <summary>
		/// A struct key, then an eight-byte double.
		/// </summary>
		public Dictionary<TK, double> ReadStructFloat64<TK>() where TK : ISerializable, new(){
            Dictionary<TK, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, double>() ;
        }
		/// <summary>
		/// A struct key, then a four-byte unsigned value.
		/// </summary>
		public Dictionary<TK, UInt32> ReadStructUInt32<TK>() where TK : ISerializable, new(){
            Dictionary<TK, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, UInt32>() ;
        }
		/// <summary>
		/// A struct key, then an eight-byte unsigned value.
		/// </summary>
		public Dictionary<TK, UInt64> ReadStructUInt64<TK>() where TK : ISerializable, new(){
            Dictionary<TK, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, UInt64>() ;
        }
		/// <summary>
		/// A struct key, then a single value byte.
		/// </summary>
		public Dictionary<TK, byte> ReadStructByte<TK>() where TK : ISerializable, new(){
            Dictionary<TK, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, byte>() ;
        }
		/// <summary>
		/// A struct key, then a four-byte signed value.
		/// </summary>
		public Dictionary<TK, Int32> ReadStructInt32<TK>() where TK : ISerializable, new(){
            Dictionary<TK, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, Int32>() ;
        }
		/// <summary>
		/// A struct key, then an eight-byte signed value.
		/// </summary>
		public Dictionary<TK, Int64> ReadStructInt64<TK>() where TK : ISerializable, new(){
            Dictionary<TK, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readStruct<TK> ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, Int64>() ;
        }
		/// <summary>
		/// Keys are 4-byte ints unboxed to TK, so TK must be int-based. Entries are 5 bytes each.
		/// Distinct raw values stay distinct keys even when they match no named member.
		/// </summary>
		public Dictionary<TK, byte> ReadEnumByte<TK>() where TK : Enum{
            Dictionary<TK, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, byte>() ;
        }
		/// <summary>
		/// 8 bytes per entry: an enum key, then an int value.
		/// </summary>
		public Dictionary<TK, Int32> ReadEnumInt32<TK>() where TK : Enum{
            Dictionary<TK, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, Int32>() ;
        }
		/// <summary>
		/// 12 bytes per entry: an enum key, then a long value.
		/// </summary>
		public Dictionary<TK, Int64> ReadEnumInt64<TK>() where TK : Enum{
            Dictionary<TK, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, Int64>() ;
        }
		/// <summary>
		/// 8 bytes per entry: an enum key, then a uint value.
		/// </summary>
		public Dictionary<TK, UInt32> ReadEnumUInt32<TK>() where TK : Enum{
            Dictionary<TK, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, UInt32>() ;
        }
		/// <summary>
		/// 12 bytes per entry: an enum key, then a ulong value.
		/// </summary>
		public Dictionary<TK, UInt64> ReadEnumUInt64<TK>() where TK : Enum{
            Dictionary<TK, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, UInt64>() ;
        }
		/// <summary>
		/// 8 bytes per entry. Both halves are unboxed from int, so both TK and TV need int as their
		/// underlying type.
		/// </summary>
		public Dictionary<TK, TV> ReadEnumEnum<TK, TV>() where TK : Enum
                              where TV : Enum{
            Dictionary<TK, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, TV>() ;
        }
		/// <summary>
		/// 5 bytes per entry: an enum key, then a bool byte.
		/// </summary>
		public Dictionary<TK, bool> ReadEnumBool<TK>() where TK : Enum{
            Dictionary<TK, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, bool>() ;
        }
		/// <summary>
		/// 8 bytes per entry: an enum key, then a float value.
		/// </summary>
		public Dictionary<TK, float> ReadEnumFloat32<TK>() where TK : Enum{
            Dictionary<TK, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, float>() ;
        }
		/// <summary>
		/// 12 bytes per entry: an enum key, then a double value.
		/// </summary>
		public Dictionary<TK, double> ReadEnumFloat64<TK>() where TK : Enum{
            Dictionary<TK, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, double>() ;
        }
		/// <summary>
		/// 6 bytes per entry: an enum key, then a short value.
		/// </summary>
		public Dictionary<TK, Int16> ReadEnumInt16<TK>() where TK : Enum{
            Dictionary<TK, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, Int16>() ;
        }
		/// <summary>
		/// A 4-byte enum key, then a length-prefixed string.
		/// </summary>
		public Dictionary<TK, string> ReadEnumString<TK>() where TK : Enum{
            Dictionary<TK, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, string>() ;
        }
		/// <summary>
		/// 6 bytes per entry: an enum key, then a ushort value.
		/// </summary>
		public Dictionary<TK, UInt16> ReadEnumUInt16<TK>() where TK : Enum{
            Dictionary<TK, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, UInt16>() ;
        }
		/// <summary>
		/// A 4-byte enum key, then a nested object whose zero header stores default(TV).
		/// </summary>
		public Dictionary<TK, TV> ReadEnumStruct<TK, TV>() where TK : Enum
                              where TV : ISerializable, new(){
            Dictionary<TK, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<TK, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readEnum<TK> ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<TK, TV>() ;
        }
		/// <summary>
		/// Keys are single bytes where any nonzero value is true, so at most two entries survive. A
		/// count of 3 with keys 1, 0, 2 leaves two entries, and the third value replaces the first
		/// under true.
		/// </summary>
		public Dictionary<bool, Int16> ReadBoolInt16(){
            Dictionary<bool, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, Int16>() ;
        }
		/// <summary>
		/// A bool key, then a length-prefixed string.
		/// </summary>
		public Dictionary<bool, string> ReadBoolString(){
            Dictionary<bool, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, string>() ;
        }
		/// <summary>
		/// 3 bytes per entry: a bool key, then a ushort value.
		/// </summary>
		public Dictionary<bool, UInt16> ReadBoolUInt16(){
            Dictionary<bool, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, UInt16>() ;
        }
		/// <summary>
		/// A bool key, then a nested object with its own header.
		/// </summary>
		public Dictionary<bool, TV> ReadBoolStruct<TV>() where TV : ISerializable, new(){
            Dictionary<bool, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, TV>() ;
        }
		/// <summary>
		/// 5 bytes per entry: a bool key, then an int-based enum value.
		/// </summary>
		public Dictionary<bool, TV> ReadBoolEnum<TV>() where TV : Enum {
            Dictionary<bool, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, TV>() ;
        }
		/// <summary>
		/// 2 bytes per entry. Both bytes are read as nonzero-means-true.
		/// </summary>
		public Dictionary<bool, bool> ReadBoolBool(){
            Dictionary<bool, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, bool>() ;
        }
		/// <summary>
		/// 5 bytes per entry: a bool key, then a float value.
		/// </summary>
		public Dictionary<bool, float> ReadBoolFloat32(){
            Dictionary<bool, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, float>() ;
        }
		/// <summary>
		/// 9 bytes per entry: a bool key, then a double value.
		/// </summary>
		public Dictionary<bool, double> ReadBoolFloat64(){
            Dictionary<bool, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, double>() ;
        }
		/// <summary>
		/// 5 bytes per entry: a bool key, then a uint value.
		/// </summary>
		public Dictionary<bool, UInt32> ReadBoolUInt32(){
            Dictionary<bool, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, UInt32>() ;
        }
		/// <summary>
		/// 9 bytes per entry: a bool key, then a ulong value.
		/// </summary>
		public Dictionary<bool, UInt64> ReadBoolUInt64(){
            Dictionary<bool, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, UInt64>() ;
        }
		/// <summary>
		/// 2 bytes per entry: a bool key, then a value byte.
		/// </summary>
		public Dictionary<bool, byte> ReadBoolByte(){
            Dictionary<bool, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, byte>() ;
        }
		/// <summary>
		/// 5 bytes per entry: a bool key, then an int value.
		/// </summary>
		public Dictionary<bool, Int32> ReadBoolInt32(){
            Dictionary<bool, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, Int32>() ;
        }
		/// <summary>
		/// 9 bytes per entry: a bool key, then a long value.
		/// </summary>
		public Dictionary<bool, Int64> ReadBoolInt64(){
            Dictionary<bool, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<bool, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readBool ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<bool, Int64>() ;
        }
		/// <summary>
		/// Keys are raw 32-bit patterns reinterpreted as floats, so two patterns that compare equal
		/// as floats share one entry. Entries are 12 bytes: a float key, then a double value.
		/// </summary>
		public Dictionary<float, double> ReadFloat32Float64(){
            Dictionary<float, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, double>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a float key, then a short value.
		/// </summary>
		public Dictionary<float, Int16> ReadFloat32Int16(){
            Dictionary<float, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, Int16>() ;
        }
		/// <summary>
		/// A 4-byte float key, then a length-prefixed string.
		/// </summary>
		public Dictionary<float, string> ReadFloat32String(){
            Dictionary<float, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, string>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a float key, then a ushort value.
		/// </summary>
		public Dictionary<float, UInt16> ReadFloat32UInt16(){
            Dictionary<float, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, UInt16>() ;
        }
		/// <summary>
		/// A float key, then a nested object with its own header.
		/// </summary>
		public Dictionary<float, TV> ReadFloat32Struct<TV>() where TV : ISerializable, new(){
            Dictionary<float, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, TV>() ;
        }
		/// <summary>
		/// 8 bytes per entry: a float key, then an int-based enum value.
		/// </summary>
		public Dictionary<float, TV> ReadFloat32Enum<TV>() where TV : Enum {
            Dictionary<float, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, TV>() ;
        }
		/// <summary>
		/// 5 bytes per entry: a float key, then a bool byte.
		/// </summary>
		public Dictionary<float, bool> ReadFloat32Bool(){
            Dictionary<float, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, bool>() ;
        }
		/// <summary>
		/// 8 bytes per entry. Both halves go through the same four-byte reinterpretation.
		/// </summary>
		public Dictionary<float, float> ReadFloat32Float32(){
            Dictionary<float, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, float>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a float key, then a long value.
		/// </summary>
		public Dictionary<float, Int64> ReadFloat32Int64(){
            Dictionary<float, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, Int64>() ;
        }
		/// <summary>
		/// 8 bytes per entry: a float key, then a uint value.
		/// </summary>
		public Dictionary<float, UInt32> ReadFloat32UInt32(){
            Dictionary<float, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, UInt32>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a float key, then a ulong value.
		/// </summary>
		public Dictionary<float, UInt64> ReadFloat32UInt64(){
            Dictionary<float, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, UInt64>() ;
        }
		/// <summary>
		/// 5 bytes per entry: a float key, then a value byte.
		/// </summary>
		public Dictionary<float, byte> ReadFloat32Byte(){
            Dictionary<float, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, byte>() ;
        }
		/// <summary>
		/// 8 bytes per entry: a float key, then an int value.
		/// </summary>
		public Dictionary<float, Int32> ReadFloat32Int32(){
            Dictionary<float, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<float, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat32 ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<float, Int32>() ;
        }
		/// <summary>
		/// Keys are 64-bit patterns decoded by BitConverter, so equal doubles share one entry.
		/// Entries are 12 bytes: a double key, then an int value.
		/// </summary>
		public Dictionary<double, Int32> ReadFloat64Int32(){
            Dictionary<double, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, Int32>() ;
        }
		/// <summary>
		/// 16 bytes per entry: a double key, then a long value.
		/// </summary>
		public Dictionary<double, Int64> ReadFloat64Int64(){
            Dictionary<double, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, Int64>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a double key, then a uint value.
		/// </summary>
		public Dictionary<double, UInt32> ReadFloat64UInt32(){
            Dictionary<double, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, UInt32>() ;
        }
		/// <summary>
		/// 16 bytes per entry: a double key, then a ulong value.
		/// </summary>
		public Dictionary<double, UInt64> ReadFloat64UInt64(){
            Dictionary<double, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, UInt64>() ;
        }
		/// <summary>
		/// 9 bytes per entry: a double key, then a value byte.
		/// </summary>
		public Dictionary<double, byte> ReadFloat64Byte(){
            Dictionary<double, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, byte>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a double key, then a float value.
		/// </summary>
		public Dictionary<double, float> ReadFloat64Float32(){
            Dictionary<double, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, float>() ;
        }
		/// <summary>
		/// 16 bytes per entry. Both halves are eight-byte doubles.
		/// </summary>
		public Dictionary<double, double> ReadFloat64Float64(){
            Dictionary<double, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, double>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a double key, then a short value.
		/// </summary>
		public Dictionary<double, Int16> ReadFloat64Int16(){
            Dictionary<double, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, Int16>() ;
        }
		/// <summary>
		/// An 8-byte double key, then a length-prefixed string.
		/// </summary>
		public Dictionary<double, string> ReadFloat64String(){
            Dictionary<double, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, string>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a double key, then a ushort value.
		/// </summary>
		public Dictionary<double, UInt16> ReadFloat64UInt16(){
            Dictionary<double, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, UInt16>() ;
        }
		/// <summary>
		/// A double key, then a nested object with its own header.
		/// </summary>
		public Dictionary<double, TV> ReadFloat64Struct<TV>() where TV : ISerializable, new(){
            Dictionary<double, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, TV>() ;
        }
		/// <summary>
		/// 12 bytes per entry: a double key, then an int-based enum value.
		/// </summary>
		public Dictionary<double, TV> ReadFloat64Enum<TV>() where TV : Enum {
            Dictionary<double, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, TV>() ;
        }
		/// <summary>
		/// 9 bytes per entry: a double key, then a bool byte.
		/// </summary>
		public Dictionary<double, bool> ReadFloat64Bool(){
            Dictionary<double, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<double, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readFloat64 ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<double, bool>() ;
        }
		/// <summary>
		/// 3 bytes per entry: a signed 2-byte key, then a value byte. Key bytes FF FF read as -1.
		/// </summary>
		public Dictionary<Int16, byte> ReadInt16Byte(){
            Dictionary<Int16, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, byte>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a short key, then an int value.
		/// </summary>
		public Dictionary<Int16, Int32> ReadInt16Int32(){
            Dictionary<Int16, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, Int32>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a short key, then a long value.
		/// </summary>
		public Dictionary<Int16, Int64> ReadInt16Int64(){
            Dictionary<Int16, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, Int64>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a short key, then a uint value.
		/// </summary>
		public Dictionary<Int16, UInt32> ReadInt16UInt32(){
            Dictionary<Int16, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, UInt32>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a short key, then a ulong value.
		/// </summary>
		public Dictionary<Int16, UInt64> ReadInt16UInt64(){
            Dictionary<Int16, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, UInt64>() ;
        }
		/// <summary>
		/// 3 bytes per entry: a short key, then a bool byte.
		/// </summary>
		public Dictionary<Int16, bool> ReadInt16Bool(){
            Dictionary<Int16, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, bool>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a short key, then a float value.
		/// </summary>
		public Dictionary<Int16, float> ReadInt16Float32(){
            Dictionary<Int16, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, float>() ;
        }
		/// <summary>
		/// 10 bytes per entry: a short key, then a double value.
		/// </summary>
		public Dictionary<Int16, double> ReadInt16Float64(){
            Dictionary<Int16, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, double>() ;
        }
		/// <summary>
		/// 4 bytes per entry. Both halves are cast from two-byte unsigned assemblies.
		/// </summary>
		public Dictionary<Int16, Int16> ReadInt16Int16(){
            Dictionary<Int16, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, Int16>() ;
        }
		/// <summary>
		/// A 2-byte signed key, then a length-prefixed string.
		/// </summary>
		public Dictionary<Int16, string> ReadInt16String(){
            Dictionary<Int16, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, string>() ;
        }
		/// <summary>
		/// 4 bytes per entry: a short key, then a ushort value.
		/// </summary>
		public Dictionary<Int16, UInt16> ReadInt16UInt16(){
            Dictionary<Int16, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, UInt16>() ;
        }
		/// <summary>
		/// A short key, then a nested object with its own header.
		/// </summary>
		public Dictionary<Int16, TV> ReadInt16Struct<TV>() where TV : ISerializable, new(){
            Dictionary<Int16, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, TV>() ;
        }
		/// <summary>
		/// 6 bytes per entry: a short key, then an int-based enum value.
		/// </summary>
		public Dictionary<Int16, TV> ReadInt16Enum<TV>() where TV : Enum {
            Dictionary<Int16, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<Int16, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readInt16 ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<Int16, TV>() ;
        }
		/// <summary>
		/// String keys are never null, because readString returns "" for length zero, so the
		/// indexer accepts every decoded key. The default comparer matches keys ordinally and
		/// case-sensitively. Each key is followed by one value byte.
		/// </summary>
		public Dictionary<string, byte> ReadStringByte(){
            Dictionary<string, byte> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, byte>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readByte ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, byte>() ;
        }
		/// <summary>
		/// A string key, then a four-byte int.
		/// </summary>
		public Dictionary<string, Int32> ReadStringInt32(){
            Dictionary<string, Int32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, Int32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, Int32>() ;
        }
		/// <summary>
		/// A string key, then an eight-byte long.
		/// </summary>
		public Dictionary<string, Int64> ReadStringInt64(){
            Dictionary<string, Int64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, Int64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, Int64>() ;
        }
		/// <summary>
		/// A string key, then a four-byte unsigned value.
		/// </summary>
		public Dictionary<string, UInt32> ReadStringUInt32(){
            Dictionary<string, UInt32> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, UInt32>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readUInt32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, UInt32>() ;
        }
		/// <summary>
		/// A string key, then an eight-byte unsigned value.
		/// </summary>
		public Dictionary<string, UInt64> ReadStringUInt64(){
            Dictionary<string, UInt64> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, UInt64>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readUInt64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, UInt64>() ;
        }
		/// <summary>
		/// A string key, then a four-byte value unboxed to an int-based enum.
		/// </summary>
		public Dictionary<string, TV> ReadStringEnum<TV>() where TV : Enum {
            Dictionary<string, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readEnum<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, TV>() ;
        }
		/// <summary>
		/// A string key, then a bool byte.
		/// </summary>
		public Dictionary<string, bool> ReadStringBool(){
            Dictionary<string, bool> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, bool>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readBool ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, bool>() ;
        }
		/// <summary>
		/// A string key, then a four-byte float.
		/// </summary>
		public Dictionary<string, float> ReadStringFloat32(){
            Dictionary<string, float> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, float>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readFloat32 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, float>() ;
        }
		/// <summary>
		/// A string key, then an eight-byte double.
		/// </summary>
		public Dictionary<string, double> ReadStringFloat64(){
            Dictionary<string, double> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, double>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readFloat64 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, double>() ;
        }
		/// <summary>
		/// A string key, then a two-byte signed value.
		/// </summary>
		public Dictionary<string, Int16> ReadStringInt16(){
            Dictionary<string, Int16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, Int16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, Int16>() ;
        }
		/// <summary>
		/// Both key and value are length-prefixed strings, and each length is checked separately
		/// against the unread bytes.
		/// </summary>
		public Dictionary<string, string> ReadStringString(){
            Dictionary<string, string> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, string>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readString ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, string>() ;
        }
		/// <summary>
		/// A string key, then a two-byte unsigned value.
		/// </summary>
		public Dictionary<string, UInt16> ReadStringUInt16(){
            Dictionary<string, UInt16> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, UInt16>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readUInt16 ();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, UInt16>() ;
        }
		/// <summary>
		/// A string key, then a nested object with its own header.
		/// </summary>
		public Dictionary<string, TV> ReadStringStruct<TV>() where TV : ISerializable, new(){
            Dictionary<string, TV> ret ;
            if (isSerialize ()) {
                ulong length = readLength ();
                ret = new Dictionary<string, TV>();
                for (ulong i = 0; i < length; ++i){
                    var key = readString ();
                    var value = readStruct<TV>();
                    ret[key] = value;
                }
                return ret;
            }
            return new Dictionary<string, TV>() ;
        }

        /// <summary>
        /// Tests and removes the lowest mask bit in one step. Once the mask reaches zero, every
        /// further call returns false. With mFlag 0b110, successive calls return false, true, true,
        /// then false.
        /// </summary>
        private bool isSerialize(){
            bool ret = (1 & mFlag) != 0;
            mFlag >>= 1;
            return ret;
        }
        /// <summary>
        /// Decodes a variable-length unsigned integer: each byte adds its low seven bits at the
        /// next 7-bit position, lowest group first, and a clear top bit ends the value. Bytes 0xAC
        /// 0x02 give 0x2C + (0x02 &lt;&lt; 7) = 44 + 256 = 300. At most sizeof(ulong), or 8, bytes
        /// are read, so the result holds up to 56 bits.
        /// </summary>
        private ulong readLength(){
            ulong v = 0;
            for (int i = 0; i < sizeof(ulong); i++){
                var b = readByte();
                // Multiplication binds tighter than the shift, so the shift is i * 7. The byte is
                // widened to ulong first, because an int shifted by 49 would really shift by 17.
                v |= (ulong)(b & 0x7F) << i * 7;
                if ((b & 0x80) == 0)
                    break;
            }
            return v;
        }
        /// <summary>
        /// Adds a bound to readLength: a value above the number of unread bytes throws
        /// IndexOutOfRangeException before anything is allocated. With a 10-byte buffer and the
        /// cursor at 4 after the prefix, a value of 7 throws while 6 passes. For strings this bound
        /// is exact; for element counts it caps the count at the byte total.
        /// </summary>
        private ulong readCount(){
            ulong length = readLength();
            if (length > (ulong)(mBuffer.Length - mPosition))
                throw new IndexOutOfRangeException();
            return length;
        }
        /// <summary>
        /// Any nonzero byte means true.
        /// </summary>
        private bool readBool()
        {
            return GetUint8() != 0;
        }

        private byte readByte()
        {
            return GetUint8();
        }

        /// <summary>
        /// The four bytes are assembled in the configured byte order before being reinterpreted, so
        /// byte order applies to floats as well as integers.
        /// </summary>
        private float readFloat32()
        {
            return Int32BitsToSingle((int)GetUint32());
        }
        /// <summary>
        /// Reinterprets the 32 bits as an IEEE single with no numeric conversion, so 0x3F800000
        /// gives 1.0f. The unsafe modifier requires the assembly to allow unsafe code.
        /// </summary>
        public static unsafe float Int32BitsToSingle(int value)
        {
            return *(float*)&value;
        }

        /// <summary>
        /// Reinterprets the 64 bits as a double, so 0x3FF0000000000000 gives 1.0.
        /// </summary>
        private double readFloat64()
        {
            return BitConverter.Int64BitsToDouble((long)GetUint64());
        }

        /// <summary>
        /// In the default unchecked context the cast keeps the bits as two's complement: 0xFFFF
        /// becomes -1 and 0x8000 becomes -32768.
        /// </summary>
        private short readInt16()
        {
            return (short)GetUint16();
        }

        /// <summary>
        /// 0xFFFFFFFF becomes -1 through the same two's-complement cast.
        /// </summary>
        private int readInt32()
        {
            return (int)GetUint32();
        }

        /// <summary>
        /// Values with the top bit set become negative: 0x8000000000000000 becomes long.MinValue.
        /// </summary>
        private long readInt64()
        {
            return (long)GetUint64();
        }

        /// <summary>
        /// Reads a bounded length prefix, then exactly that many bytes decoded as UTF-8.
        /// Encoding.UTF8 replaces invalid sequences with U+FFFD rather than throwing. The string
        /// "hé" is stored as prefix 0x03 followed by 68 C3 A9.
        /// </summary>
        private string readString()
        {
            ulong l = readCount();
            // A zero length returns an empty string without allocating a byte array.
            if (l == 0) {
                return "";
            }

            byte[] b = new byte[l];
            GetArray(ref b, (UInt64)l);
            return Encoding.UTF8.GetString(b);
        }

        private ushort readUInt16()
        {
            return GetUint16();
        }

        private uint readUInt32()
        {
            return GetUint32();
        }

        private ulong readUInt64()
        {
            return GetUint64();
        }

        /// <summary>
        /// Reads four bytes as an int, boxes it and unboxes it to T. The runtime allows this only
        /// when T's underlying type is int, so an enum based on byte or long throws
        /// InvalidCastException here. Values outside T's named members are kept as they are.
        /// </summary>
        private T readEnum<T>() where T : Enum {
            return (T)(object)readInt32();
        }

        /// <summary>
        /// Reads the object's variable-length header; zero means no object and yields default(T).
        /// Otherwise the header shifted right one bit becomes the nested presence mask: header
        /// 0b1011 (11) gives mask 0b101, so the first and third guarded fields are present and the
        /// second absent, while header 1 gives an object with every field absent. Like the private
        /// decoders, this method consumes no outer presence bit.
        /// </summary>
        internal T readStruct<T>() where T : ISerializable, new() {
            ulong length = readLength();
            if (length == 0){
                return default;
            }
            T t = new T();
            // Deserialize shifts mFlag as it reads, so the outer mask is saved here. Without the
            // restore below, the outer reader would continue with the nested object's leftover
            // bits.
            ulong _flag = mFlag;
            mFlag = length >> 1;
            // Deserialize reads its fields from this same reader and cursor, so deeper objects
            // read their own headers recursively. If it throws, the outer mask is not restored.
            t.Deserialize(this);
            mFlag = _flag;
            return t;
        }
        /// <summary>
        /// Shared, not copied: Backup hands the same array to the copy.
        /// </summary>
        private readonly byte[] mBuffer;
        /// <summary>
        /// Index of the next unread byte. Every decoder advances it by exactly the bytes it
        /// consumed, and no method moves it backward.
        /// </summary>
        private long mPosition = 0;
        /// <summary>
        /// Only BigEndian selects the big-endian branches; any other value decodes little-endian.
        /// </summary>
        private readonly ByteOrder mByteOrder;
        /// <summary>
        /// Remaining presence bits for the object currently being read. isSerialize consumes them
        /// low bit first, and readStruct swaps them for each nested object.
        /// </summary>
        private ulong mFlag;
    }
}

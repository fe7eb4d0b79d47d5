/*
 * Builds one message in a memory stream. writeStruct first has the value report which of its
 * fields differ from their defaults, then writes the header and the fields. Bit state is saved and
 * restored around each nested struct, so one writer serves a whole tree of structs. Serialize must
 * call the public Write methods in the same order as its Detect calls, because each Write consumes
 * the next presence bit. ToArray copies out the bytes written so far.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Serializer
{
    // The inverse of BinaryReader. A struct is a varint header (presence bits << 1 | 1; 0 = null)
    // followed by its present fields. Detect(isDefault) records one presence bit per field; each
    // Write* called by Serialize takes the next bit and writes nothing when the field is at its default.
    public class BinaryWriter
    {
        public BinaryWriter(ByteOrder byteOrder)
        {
            mByteOrder = byteOrder;
        }

        public byte[] ToArray()
        {
            return mBuffer.ToArray();
        }

        /// <summary>
        /// Bit n of mDetect marks the n-th field as present. A struct must stay under 64 fields: C#
        /// masks a ulong shift count to six bits, so a 65th call would set bit 0 again.
        /// </summary>
        public void Detect(bool isDefault)
        {
            if (!isDefault)
                mDetect |= 1UL << mDetectCount;
            ++mDetectCount;
        }

        public void WriteBool(bool value)
        {
            if (isSerialize()) writeBool(value);
        }
        public void WriteInt32(int value)
        {
            if (isSerialize()) writeInt32(value);
        }
        public void WriteInt64(long value)
        {
            if (isSerialize()) writeInt64(value);
        }
        public void WriteString(string value)
        {
            if (isSerialize()) writeString(value);
        }
        public void WriteEnum<T>(T value) where T : Enum
        {
            // An enum goes out as a 4-byte Int32, the same bytes WriteInt32 gives for its numeric
            // value.
            if (isSerialize()) writeInt32(Convert.ToInt32(value));
        }
        public void WriteStruct<T>(T value) where T : ISerializable
        {
            if (isSerialize()) writeStruct(value);
        }

        public void WriteByteList(List<byte> value)
        {
            if (!isSerialize()) return;
            // A collection is a varint count followed by each element in its own encoding. A null
            // collection writes count 0, exactly like an empty one.
            writeLength(Count(value));
            if (value != null) foreach (var v in value) mBuffer.WriteByte(v);
        }
        public void WriteInt32List(List<int> value)
        {
            if (!isSerialize()) return;
            writeLength(Count(value));
            if (value != null) foreach (var v in value) writeInt32(v);
        }
        public void WriteInt64List(List<long> value)
        {
            if (!isSerialize()) return;
            writeLength(Count(value));
            if (value != null) foreach (var v in value) writeInt64(v);
        }
        public void WriteStringList(List<string> value)
        {
            if (!isSerialize()) return;
            writeLength(Count(value));
            if (value != null) foreach (var v in value) writeString(v);
        }
        public void WriteStructList<T>(List<T> value) where T : ISerializable
        {
            if (!isSerialize()) return;
            writeLength(Count(value));
            if (value != null) foreach (var v in value) writeStruct(v);
        }

        public void WriteInt32Int32(Dictionary<int, int> value)
        {
            if (!isSerialize()) return;
            writeLength(Count(value));
            // Entries go out in the dictionary's enumeration order, key first and then value.
            if (value != null) foreach (var kv in value) { writeInt32(kv.Key); writeInt32(kv.Value); }
        }
        public void WriteInt32Struct<TV>(Dictionary<int, TV> value) where TV : ISerializable
        {
            if (!isSerialize()) return;
            writeLength(Count(value));
            if (value != null) foreach (var kv in value) { writeInt32(kv.Key); writeStruct(kv.Value); }
        }
        public void WriteInt64Struct<TV>(Dictionary<long, TV> value) where TV : ISerializable
        {
            if (!isSerialize()) return;
            writeLength(Count(value));
            if (value != null) foreach (var kv in value) { writeInt64(kv.Key); writeStruct(kv.Value); }
        }
        public void WriteStringInt32(Dictionary<string, int> value)
        {
            if (!isSerialize()) return;
            writeLength(Count(value));
            if (value != null) foreach (var kv in value) { writeString(kv.Key); writeInt32(kv.Value); }
        }
        public void WriteStringInt64(Dictionary<string, long> value)
        {
            if (!isSerialize()) return;
            writeLength(Count(value));
            if (value != null) foreach (var kv in value) { writeString(kv.Key); writeInt64(kv.Value); }
        }
        public void WriteStringBool(Dictionary<string, bool> value)
        {
            if (!isSerialize()) return;
            writeLength(Count(value));
            if (value != null) foreach (var kv in value) { writeString(kv.Key); writeBool(kv.Value); }
        }

        // the struct layout that BinaryReader.readStruct reads; also the layout of a whole message
        internal void writeStruct<T>(T value) where T : ISerializable
        {
            // A null struct is a single 0 byte. No present struct starts that way, because every
            // present header has its low bit set.
            if (value == null)
            {
                writeLength(0);
                return;
            }
            // Saved because Serialize of a nested value re-enters writeStruct; without the
            // restore, the outer struct's remaining fields would consume the child's bits.
            ulong outerFlag = mFlag, outerDetect = mDetect;
            int outerCount = mDetectCount;
            mDetect = 0;
            mDetectCount = 0;
            value.Detect(this);
            mFlag = mDetect;
            // Example: with three fields where only the first and third are non-default, mFlag is
            // 0b101 and the header is 0b1011 = 11, written as the one byte 0x0B.
            writeLength((mFlag << 1) | 1);
            value.Serialize(this);
            mFlag = outerFlag;
            mDetect = outerDetect;
            mDetectCount = outerCount;
        }

        private bool isSerialize()
        {
            // Takes and drops the lowest bit, so the n-th call answers for the n-th Detect.
            bool ret = (1 & mFlag) != 0;
            mFlag >>= 1;
            return ret;
        }
        private static ulong Count(System.Collections.ICollection value)
        {
            // Counts come through the non-generic ICollection, which List<T> and Dictionary<K,V>
            // both implement.
            return value == null ? 0UL : (ulong)value.Count;
        }
        private void writeLength(ulong v)
        {
            // 7 bits per byte, low group first, with the high bit set on every byte but the last.
            // For example, 300 becomes 0xAC 0x02, and 0 becomes the single byte 0x00.
            do
            {
                byte b = (byte)(v & 0x7F);
                v >>= 7;
                if (v != 0) b |= 0x80;
                mBuffer.WriteByte(b);
            } while (v != 0);
        }
        private void writeBool(bool value)
        {
            mBuffer.WriteByte(value ? (byte)1 : (byte)0);
        }
        private void writeInt32(int value)
        {
            // A negative value goes out as its two's-complement bits, so -1 is FF FF FF FF in
            // either byte order.
            put((uint)value, 4);
        }
        private void writeInt64(long value)
        {
            put((ulong)value, 8);
        }
        private void writeString(string value)
        {
            // A null string is written as length 0 with no bytes after it.
            byte[] b = string.IsNullOrEmpty(value) ? new byte[0] : Encoding.UTF8.GetBytes(value);
            // The length counts UTF-8 bytes, not characters: one CJK character such as 中 takes
            // three bytes.
            writeLength((ulong)b.Length);
            mBuffer.Write(b, 0, b.Length);
        }
        private void put(ulong value, int size)
        {
            for (int i = 0; i < size; ++i)
            {
                // Big-endian puts the highest byte first: 0x01020304 gives 01 02 03 04, and
                // little-endian gives 04 03 02 01.
                int shift = mByteOrder == ByteOrder.BigEndian ? (size - 1 - i) * 8 : i * 8;
                // The byte cast keeps only the low 8 bits left after the shift.
                mBuffer.WriteByte((byte)(value >> shift));
            }
        }

        private readonly MemoryStream mBuffer = new MemoryStream();
        private readonly ByteOrder mByteOrder;
        /// <summary>
        /// Presence bits that the current struct's Write calls have not consumed yet.
        /// </summary>
        private ulong mFlag;
        private ulong mDetect;
        /// <summary>
        /// The number of Detect calls so far for the struct being measured, which is also the bit
        /// index for the next call.
        /// </summary>
        private int mDetectCount;
    }
}

/*
 * The int helpers are inverses: 258 becomes {0,0,1,2}, and reading those four bytes back gives
 * 258.
 */
using System;
using System.IO;
using System.Security.Cryptography;

// Byte helpers of the net frames: big-endian ints and the DES-CBC payload cipher (SocketTcp encrypts, TcpNet decrypts).
public static class ByteExtend
{
    public static byte[] IntoBytesBigEnd(this int value)
    {
        return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
    }

    public static int FromBytesBigEnd(this byte[] data, int offset = 0)
    {
        // This reads exactly four bytes from offset, so data must have at least offset+4 bytes.
        return (data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3];
    }

    public static byte[] EncryptFromBytes(this byte[] data, byte[] key, byte[] iv)
    {
        using (var des = DES.Create())
        using (var encryptor = des.CreateEncryptor(key, iv))
        {
            // A fresh DES instance with default CBC mode and PKCS7 padding pads output to whole
            // 8-byte blocks. For example, 5 bytes give 8, and 8 bytes give 16.
            return encryptor.TransformFinalBlock(data, 0, data.Length);
        }
    }

    public static byte[] DecryptFromBytes(this byte[] data, byte[] key, byte[] iv)
    {
        using (var des = DES.Create())
        using (var decryptor = des.CreateDecryptor(key, iv))
        {
            return decryptor.TransformFinalBlock(data, 0, data.Length);
        }
    }
}

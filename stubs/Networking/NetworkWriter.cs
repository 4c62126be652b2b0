// Stand-in for UNet's NetworkWriter (UnityEngine.Networking), written for this project's scripts; not Unity's code.
// Writes the bytes NetworkReader reads back: little-endian numbers, strings as a ushort byte count and UTF-8.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.Networking
{
    public class NetworkWriter
    {
        readonly List<byte> bytes = new List<byte>();

        public byte[] ToArray()
        {
            return bytes.ToArray();
        }

        public void Write(ushort value)
        {
            bytes.Add((byte)value);
            bytes.Add((byte)(value >> 8));
        }

        public void Write(float value)
        {
            WriteLittleEndian((uint)BitConverter.SingleToInt32Bits(value), 4);
        }

        // null is written as the empty string.
        public void Write(string value)
        {
            byte[] utf8 = value == null ? new byte[0] : Encoding.UTF8.GetBytes(value);
            if (utf8.Length > ushort.MaxValue)
            {
                throw new ArgumentException("A string of more than " + ushort.MaxValue + " bytes cannot be written");
            }
            Write((ushort)utf8.Length);
            bytes.AddRange(utf8);
        }

        // Small numbers take fewer bytes: seven bits a byte, lowest first; the top bit of a byte says that more follow.
        public void WritePackedUInt32(uint value)
        {
            while (value >= 0x80)
            {
                bytes.Add((byte)(value | 0x80));
                value >>= 7;
            }
            bytes.Add((byte)value);
        }

        void WriteLittleEndian(uint value, int count)
        {
            for (int i = 0; i < count; i++)
            {
                bytes.Add((byte)(value >> (8 * i)));
            }
        }
    }
}

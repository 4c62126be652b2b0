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

        // Small numbers take fewer bytes. The first byte tells the form:
        //   0..240    the value itself;
        //   241..248  two bytes: 240 + (first - 241) * 256 + second, for 241..2287;
        //   249       then two bytes high, low: 2288 + that, for 2288..67823;
        //   250       then the value in three little-endian bytes;
        //   251       then the value in four little-endian bytes.
        public void WritePackedUInt32(uint value)
        {
            if (value <= 240)
            {
                bytes.Add((byte)value);
            }
            else if (value <= 2287)
            {
                uint rest = value - 240;
                bytes.Add((byte)(241 + (rest >> 8)));
                bytes.Add((byte)(rest & 0xFF));
            }
            else if (value <= 67823)
            {
                uint rest = value - 2288;
                bytes.Add(249);
                bytes.Add((byte)(rest >> 8));
                bytes.Add((byte)(rest & 0xFF));
            }
            else if (value <= 0xFFFFFF)
            {
                bytes.Add(250);
                WriteLittleEndian(value, 3);
            }
            else
            {
                bytes.Add(251);
                WriteLittleEndian(value, 4);
            }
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

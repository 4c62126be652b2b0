// Stand-in for UNet's NetworkReader (UnityEngine.Networking), written for this project's scripts; not Unity's code.
// Reads what NetworkWriter writes.
using System;
using System.IO;
using System.Text;

namespace UnityEngine.Networking
{
    public class NetworkReader
    {
        readonly byte[] buffer;
        int position;

        public NetworkReader(byte[] buffer)
        {
            this.buffer = buffer;
        }

        byte ReadByte()
        {
            if (position >= buffer.Length)
            {
                throw new EndOfStreamException("NetworkReader: read past the end of the data");
            }
            return buffer[position++];
        }

        uint ReadLittleEndian(int count)
        {
            uint value = 0;
            for (int i = 0; i < count; i++)
            {
                value |= (uint)ReadByte() << (8 * i);
            }
            return value;
        }

        public ushort ReadUInt16()
        {
            return (ushort)ReadLittleEndian(2);
        }

        public float ReadSingle()
        {
            return BitConverter.Int32BitsToSingle((int)ReadLittleEndian(4));
        }

        public string ReadString()
        {
            int count = ReadUInt16();
            if (position + count > buffer.Length)
            {
                throw new EndOfStreamException("NetworkReader: string longer than the data left");
            }
            string value = Encoding.UTF8.GetString(buffer, position, count);
            position += count;
            return value;
        }

        // The form is described at NetworkWriter.WritePackedUInt32.
        public uint ReadPackedUInt32()
        {
            // This reads seven bits a byte, which is not UNet's packed form: UNet keeps values up
            // to 240 in a single byte, so bytes from UNet's own writer would read back differently
            // here.
            uint value = 0;
            for (int shift = 0; shift < 35; shift += 7)
            {
                byte b = ReadByte();
                value |= (uint)(b & 0x7F) << shift;
                if (b < 0x80)
                {
                    return value;
                }
            }
            throw new InvalidDataException("NetworkReader: a packed uint longer than five bytes");
        }
    }
}

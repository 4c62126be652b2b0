/*
 * Serializes Unit values and Unit arrays for UnityEngine.Networking readers and writers. A unit is
 * written as eight fields in a fixed order: name, type, level, health, speed, modifiedSpeed,
 * damage and range. An array is a ushort count followed by that many units, and every reader must
 * keep the writer's order.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Networking;
namespace Unity
{
    [StructLayout (LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class GeneratedNetworkCode
    {
        public static Unit _ReadUnit_None (NetworkReader reader)
        {
            // Object initializers run in textual order, so the fields are read in the same order
            // _WriteUnit_None writes them.
            return new Unit {
                name = reader.ReadString (),
                type = reader.ReadString (),
                level = (int)reader.ReadPackedUInt32 (),
                health = reader.ReadSingle (),
                speed = reader.ReadSingle (),
                modifiedSpeed = reader.ReadSingle (),
                damage = reader.ReadSingle (),
                range = reader.ReadSingle ()
            };
        }

        public static Unit[] _ReadArrayUnit_None (NetworkReader reader)
        {
            // A count of 0 yields an empty array, so a null array from the writer arrives as empty
            // rather than null.
            ushort count = reader.ReadUInt16 ();
            if (count == 0) {
                return new Unit[0];
            }
            Unit[] units = new Unit[count];
            for (int i = 0; i < count; i++) {
                units [i] = _ReadUnit_None (reader);
            }
            return units;
        }

        public static void _WriteUnit_None (NetworkWriter writer, Unit value)
        {
            writer.Write (value.name);
            writer.Write (value.type);
            // Level travels as a packed unsigned 32-bit value and is cast back to int on read.
            writer.WritePackedUInt32 ((uint)value.level);
            writer.Write (value.health);
            writer.Write (value.speed);
            writer.Write (value.modifiedSpeed);
            writer.Write (value.damage);
            writer.Write (value.range);
        }

        public static void _WriteArrayUnit_None (NetworkWriter writer, Unit[] value)
        {
            if (value == null) {
                writer.Write ((ushort)0);
                return;
            }
            // The count precedes the units, matching what _ReadArrayUnit_None expects.
            writer.Write ((ushort)value.Length);
            ushort index = 0;
            while (index < value.Length) {
                _WriteUnit_None (writer, value [index]);
                index += 1;
            }
        }
    }
}

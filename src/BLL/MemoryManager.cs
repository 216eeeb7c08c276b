/*
 * Moves a record's fields between the game's memory and the managers: 4-byte ints, and texts as
 * fixed-width code page 932 bytes, read and written one byte at a time as NationManager does.
 */
using System.Text;
using NHL_7.VB;

namespace Nobu13.BLL
{
    internal class MemoryManager
    {
        public static int ReadInt(MemoryReadAndWrite memory, int address)
        {
            int iValue = 0;
            memory.Read(address, ref iValue, 4);
            return iValue;
        }

        public static byte[] ReadBytes(MemoryReadAndWrite memory, int address, int length)
        {
            // One byte at a time; the (byte) cast keeps only the byte just read.
            int iValue = 0;
            byte[] bs = new byte[length];
            for (int j = 0; j < length; j++)
            {
                memory.Read(address + j, ref iValue, 1);
                bs[j] = (byte)iValue;
            }
            return bs;
        }

        /// <summary>
        /// Code page 932 to a string, with the zero padding of the fixed-width field stripped.
        /// </summary>
        public static string Decode(byte[] bs)
        {
            return Encoding.Unicode.GetString(Encoding.Convert(Encoding.GetEncoding(932), Encoding.Unicode, bs)).Replace("\0", "");
        }

        public static void WriteInt(MemoryReadAndWrite memory, int address, int value)
        {
            memory.Write(address, ref value, 4);
        }

        /// <summary>
        /// The models' byte setters keep each array at its field's width, so a text never runs
        /// into the next field.
        /// </summary>
        public static void WriteBytes(MemoryReadAndWrite memory, int address, byte[] bs)
        {
            int iValue = 0;
            for (int j = 0; j < bs.Length; j++)
            {
                iValue = bs[j];
                memory.Write(address + j, ref iValue, 1);
            }
        }
    }
}

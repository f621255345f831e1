/*
 * Stand-in for the native payroll engine: a plain structure (a CIEL record, a parameter record of a process, a
 * metadata record). Its fields lie in its block at the byte offsets of the native 32-bit layout, where the
 * wrappers read and write them.
 */
using System;

namespace LugEngine
{
    public class Block : EngineObject
    {
        public Block(string[] types) : base(types)
        {
        }

        public int ReadInt32(int offset)
        {
            return NativeHeap.ReadInt32(this.Address, offset);
        }

        public void WriteInt32(int offset, int value)
        {
            NativeHeap.WriteInt32(this.Address, offset, value);
        }

        /// <summary>The text in the 4-byte pointer slot at the offset; null for an empty slot.</summary>
        public string ReadString(int offset)
        {
            return NativeHeap.GetString(this.ReadInt32(offset));
        }

        /// <summary>Puts a copy of the text on the heap and its handle into the pointer slot at the offset.</summary>
        public void WriteString(int offset, string text)
        {
            this.WriteInt32(offset, NativeHeap.NewString(text));
        }

        public byte ReadByte(int offset)
        {
            return System.Runtime.InteropServices.Marshal.ReadByte(this.Address, offset);
        }

        public void WriteByte(int offset, byte value)
        {
            System.Runtime.InteropServices.Marshal.WriteByte(this.Address, offset, value);
        }
    }
}

/*
 * Stand-in for the native payroll engine: its heap. Every engine object gets a block of unmanaged memory whose
 * address is the "native pointer" that the wrappers of 007 keep; the heap maps the address back to the object.
 * Records that the wrappers read at fixed byte offsets (CIEL, MOFL, work-order parameters) keep their fields in
 * that block, in the 32-bit layout of the native engine: a 4-byte pointer slot holds a 32-bit handle of this heap
 * (a string or another block), which HandleToPointer and GetString resolve.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LugEngine
{
    public static class NativeHeap
    {
        private static readonly object Sync = new object();
        private static readonly Dictionary<IntPtr, EngineObject> Objects = new Dictionary<IntPtr, EngineObject>();
        private static readonly Dictionary<int, IntPtr> Handles = new Dictionary<int, IntPtr>();
        private static readonly Dictionary<IntPtr, int> HandleOf = new Dictionary<IntPtr, int>();
        private static int lastHandle = 0x1000;

        /// <summary>Allocates a zeroed block of at least size bytes for the object and returns its address.</summary>
        public static IntPtr Alloc(EngineObject obj, int size = 8)
        {
            var block = Marshal.AllocHGlobal(Math.Max(size, 8));
            for (var i = 0; i < Math.Max(size, 8); i++)
            {
                Marshal.WriteByte(block, i, 0);
            }
            lock (Sync)
            {
                Objects[block] = obj;
            }
            obj.Address = block;
            obj.AfterAlloc(block);
            return block;
        }

        /// <summary>The object at the address; null for an address the heap does not know.</summary>
        public static EngineObject Get(IntPtr address)
        {
            lock (Sync)
            {
                return Objects.TryGetValue(address, out var obj) ? obj : null;
            }
        }

        public static T Get<T>(IntPtr address) where T : EngineObject
        {
            return Get(address) as T;
        }

        /// <summary>Releases the object's block; releasing an unknown or released address does nothing.</summary>
        public static void Free(IntPtr address)
        {
            EngineObject obj;
            lock (Sync)
            {
                if (!Objects.TryGetValue(address, out obj))
                {
                    return;
                }
                Objects.Remove(address);
                if (HandleOf.TryGetValue(address, out var handle))
                {
                    HandleOf.Remove(address);
                    Handles.Remove(handle);
                }
            }
            obj.Released();
            Marshal.FreeHGlobal(address);
        }

        /// <summary>A 32-bit handle that stands for the address in a 4-byte pointer slot.</summary>
        public static int ToHandle(IntPtr address)
        {
            if (address == IntPtr.Zero)
            {
                return 0;
            }
            lock (Sync)
            {
                if (!HandleOf.TryGetValue(address, out var handle))
                {
                    handle = ++lastHandle;
                    HandleOf[address] = handle;
                    Handles[handle] = address;
                }
                return handle;
            }
        }

        /// <summary>The address a handle stands for; a value that is no handle is taken as an address itself.</summary>
        public static IntPtr HandleToPointer(long handle)
        {
            lock (Sync)
            {
                return handle > 0 && handle <= int.MaxValue && Handles.TryGetValue((int)handle, out var address) ? address : new IntPtr(handle);
            }
        }

        /// <summary>Keeps an ANSI copy of the text on the heap and returns the handle of that copy; null gives 0.</summary>
        public static int NewString(string text)
        {
            return text == null ? 0 : ToHandle(Alloc(new TextBlock(text), text.Length + 1));
        }

        /// <summary>The text of a handle or address made by NewString or by Marshal's ANSI strings; 0 gives null.</summary>
        public static string GetString(long handleOrAddress)
        {
            if (handleOrAddress == 0)
            {
                return null;
            }
            var address = HandleToPointer(handleOrAddress);
            return Get(address) is TextBlock text ? text.Text : Marshal.PtrToStringAnsi(address);
        }

        /// <summary>Reads the int at the offset of an object's block.</summary>
        public static int ReadInt32(IntPtr block, int offset)
        {
            return Marshal.ReadInt32(block, offset);
        }

        public static void WriteInt32(IntPtr block, int offset, int value)
        {
            Marshal.WriteInt32(block, offset, value);
        }

        /// <summary>A text kept on the heap for a pointer slot.</summary>
        private sealed class TextBlock : EngineObject
        {
            public TextBlock(string text) : base("CString")
            {
                this.Text = text;
            }

            public string Text { get; }

            public override void AfterAlloc(IntPtr block)
            {
                var bytes = System.Text.Encoding.Default.GetBytes(this.Text);
                Marshal.Copy(bytes, 0, block, bytes.Length);
            }
        }
    }
}

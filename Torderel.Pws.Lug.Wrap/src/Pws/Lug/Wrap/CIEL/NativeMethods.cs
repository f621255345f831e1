/*
 * Helpers of the CIEL records that the wrappers call: the string buffer of a string slot of a record and the
 * history id of a fixed payment's handle, handed to the payroll engine.
 */
using System;
using LugEngine;

namespace Torderel.Pws.Lug.Wrap.CIEL
{
    internal static class NativeMethods
    {
        /// <summary>
        /// The text of a string slot of a native record; null for an empty slot.
        /// </summary>
        internal static unsafe sbyte* GetStringBuffer(ATL.NativeRecord* slot)
        {
            return Module1.GetCharPointer(slot);
        }

        internal static unsafe string ToManagedString(sbyte* text)
        {
            return Module1.PtrToString(text);
        }

        /// <summary>
        /// Gives the fixed payment of the handle a new history id.
        /// </summary>
        internal static unsafe void CreateHistId(void* handle)
        {
            NativeHeap.Get<CielHandle>(new IntPtr(handle)).CreateHistId();
        }
    }
}

/*
 * The other half of Module1: the module's helpers that the wrappers call, here handing each to the payroll
 * engine. The at-exit list's begin, end and capacity (__onexitbegin_m, __onexitend_m, __exit_list_size_m) and its lock (EnterLock/IsLockEntered enter and test,
 * ExitLock leaves, TryEnterLock/TryExitLock pair around an append) belong to the C++/CLI module start, which nothing runs. Strings of
 * native records lie in 4-byte pointer slots as 32-bit handles of the engine's heap; GetCharPointer and
 * PtrToString resolve them.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using LugEngine;

internal partial class Module1
{
	internal static unsafe delegate*<void>* __onexitbegin_m;

	internal static unsafe delegate*<void>* __onexitend_m;

	internal static uint __exit_list_size_m;

	private static readonly object atExitLock = new object();

	internal static bool IsLockEntered()
	{
		return Monitor.IsEntered(atExitLock);
	}

	internal static void EnterLock()
	{
		Monitor.Enter(atExitLock);
	}

	internal static void ExitLock()
	{
		if (Monitor.IsEntered(atExitLock))
		{
			Monitor.Exit(atExitLock);
		}
	}

	internal static bool TryEnterLock()
	{
		Monitor.Enter(atExitLock);
		return true;
	}

	internal static void TryExitLock()
	{
		ExitLock();
	}

	/// <summary>
	/// Frees a native pointer: an object of the engine's heap, or memory of the process heap.
	/// </summary>
	internal static unsafe void FreeNativePointer(void* pointer)
	{
		IntPtr address = new IntPtr(pointer);
		if (NativeHeap.Get(address) != null)
		{
			NativeHeap.Free(address);
		}
		else if (address != IntPtr.Zero)
		{
			Marshal.FreeHGlobal(address);
		}
	}

	/// <summary>
	/// Sets a switch (DT.Schalter) from a bool: 'X' for true, 0 for false.
	/// </summary>
	internal static unsafe void SetSchalter(void* schalter, bool value)
	{
		NativeHeap.Get<Value>(new IntPtr(schalter)).SetChar(value ? 'X' : '\0');
	}

	/// <summary>
	/// The text that the 4-byte pointer slot of a native record points to; null for an empty slot.
	/// </summary>
	internal static unsafe sbyte* GetCharPointer(ATL.NativeRecord* slot)
	{
		int handle = *(int*)slot;
		return handle == 0 ? null : (sbyte*)NativeHeap.HandleToPointer(handle);
	}

	internal static unsafe string PtrToString(sbyte* text)
	{
		return NativeHeap.GetString((long)text);
	}

	internal static unsafe string ToManagedString(sbyte* text)
	{
		return NativeHeap.GetString((long)text);
	}

	/// <summary>
	/// Puts the handle of an aggregate handle into the first slot of an init info record.
	/// </summary>
	internal static unsafe void SetHandleAggHandle(void* initInfo, void* handle)
	{
		*(int*)initInfo = NativeHeap.ToHandle(new IntPtr(handle));
	}
}

namespace Host
{
	/// <summary>
	/// Marks this module, so its handle can be found from a type of it.
	/// </summary>
	internal class ThisModule
	{
	}
}

/*
 * Keeps growable lists of exit callbacks in unmanaged memory. One list is tracked by __onexitbegin_m, __onexitend_m and
 * __exit_list_size_m, the other by the per-application-domain fields, and both keep their begin and end pointers
 * only in EncodePointer form. The init methods allocate a 32-slot block while holding the at-exit
 * lock. _atexit_helper decodes both ends, appends a function pointer, grows the block when it is
 * full and re-encodes the ends. A separate helper turns method tokens of this module into callable
 * function pointers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Encoded pointer one slot past the last stored callback; it equals the begin pointer while
	/// the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Capacity of the list counted in 4-byte slots, not in bytes.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Encoded start of the block; decode it before any use and re-encode it after every
	/// reallocation, since the block can move.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Runs EnterLock() and returns the result of IsLockEntered(); callers allocate only when this returns true.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterAtExitLock()
	{
		EnterLock();
		return IsLockEntered();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitAtExitLock()
	{
		ExitLock();
	}

	/// <summary>
	/// Returns 0 after appending func, or -1 when func is null, when TryEnterLock() does not return true, or
	/// when no memory could be obtained.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		delegate*<void>* next;
		delegate*<void>* first;
		delegate*<void> result = null;
		if (func == null)
		{
			return -1;
		}
		if (TryEnterLock())
		{
			try
			{
				try
				{
					first = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					next = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					// Bytes in use; shifting right by 2 turns them into a slot count, so growth
					// starts once the used slots reach the capacity.
					int usedBytes = (int)((byte*)next - (byte*)first);
					if (*__pexit_list_size - 1 < (uint)usedBytes >> 2)
					{
						try
						{
							// Growth adds the current byte size, capped at 2048 bytes: 32 slots
							// (128 bytes) become 256 bytes and 64 slots, and 1024 slots (4096
							// bytes) become 6144 bytes and 1536 slots.
							uint currentBytes = *__pexit_list_size * 4;
							uint growBytes;
							if (currentBytes >= 2048)
							{
								growBytes = 2048u;
							}
							else
							{
								growBytes = currentBytes;
							}
							IntPtr grown = new IntPtr((int)(currentBytes + growBytes));
							grown = Marshal.ReAllocHGlobal(new IntPtr(first), grown);
							// The end pointer is rebuilt from the saved byte offset because
							// ReAllocHGlobal may return a different address.
							next = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
							first = (delegate*<void>*)(void*)grown;
							uint listSize = *__pexit_list_size;
							uint growCount;
							if (512 < listSize)
							{
								growCount = 512u;
							}
							else
							{
								growCount = listSize;
							}
							*__pexit_list_size = listSize + growCount;
						}
						catch (OutOfMemoryException)
						{
							// Runs only when the larger reallocation throws and retries with a
							// small extension of the current block.
							IntPtr grown = new IntPtr((int)(*__pexit_list_size * 4 + 16));
							grown = Marshal.ReAllocHGlobal(new IntPtr(first), grown);
							next = (delegate*<void>*)((byte*)grown.ToPointer() + ((byte*)next - (byte*)first));
							first = (delegate*<void>*)(void*)grown;
							*__pexit_list_size = *__pexit_list_size + 4;
						}
					}
					*next = func;
					// Advances by one 4-byte slot, the same slot size used for the capacity
					// arithmetic.
					next = (delegate*<void>*)((byte*)next + 4);
					result = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(first);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(next);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				// TryExitLock() runs whenever TryEnterLock() returned true, even when the append threw, so the two
				// calls stay paired.
				TryExitLock();
			}
			// result stays null when an OutOfMemoryException was swallowed, and that case falls
			// through to -1.
			if (result != null)
			{
				return 0;
			}
		}
		return -1;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		// Returns 1 only when the lock was entered; otherwise nothing is allocated and the result
		// is 0.
		if (TryEnterAtExitLock())
		{
			// 128 bytes hold 32 slots of 4 bytes, matching the 32 stored in __exit_list_size_m; begin and end
			// start equal, so the list begins empty.
			IntPtr memory = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(memory.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size_m = 32u;
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (TryEnterAtExitLock())
		{
			IntPtr memory = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(memory.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		// Unlike _initatexit_m, this reports 1 even when the lock was not entered and nothing was
		// allocated.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetModuleHandle()
	{
		return typeof(Host.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = Module1.GetModuleHandle();
		// The pointer value itself serves as the metadata token and is resolved against the module
		// containing Host.ThisModule.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)(void*)functionPointer;
	}
}

/*
 * Stores a native pointer and a disposed flag, which the constructor sets to null and false.
 * Whether disposal comes from Dispose, from Dispose(bool) with either argument or from Dispose_,
 * it ends in ReleaseNativeInstance.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	// Internal Type Nummer_9
	public partial class LongNumber9NativeWrapper : WrapperBase, System.IDisposable
	{
		private bool disposed;
		private unsafe void* nativeInstance;
		private void Dispose_()
		{
			ReleaseNativeInstance();
		}

		protected unsafe LongNumber9NativeWrapper()
		{
			nativeInstance = null;
			disposed = false;
		}

		// Dispose functionality
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fromDisposeMethod)
		{
			if (fromDisposeMethod)
			{
				ReleaseNativeInstance();
			}
			else
			{
				ReleaseNativeInstance();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			// Prevents a later finalizer run, since Dispose(true) has already released the object.
			System.GC.SuppressFinalize(this);
		}
	}
}

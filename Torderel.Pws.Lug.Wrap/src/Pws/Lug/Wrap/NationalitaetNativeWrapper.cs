/*
 * Holds a native pointer and a disposed flag, set to null and false in the protected constructor.
 * It routes Dispose, Dispose_ and both arms of Dispose(bool) into ReleaseNativeInstance, so every form of disposal
 * releases the same way.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	// Internal Type Nationalitaet
	public partial class NationalitaetNativeWrapper : WrapperBase, System.IDisposable
	{
		private bool disposed;
		private unsafe void* nativeInstance;
		private void Dispose_()
		{
			ReleaseNativeInstance();
		}

		protected unsafe NationalitaetNativeWrapper()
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
			// Keeps the garbage collector from finalizing an object that Dispose(true) has already
			// released.
			System.GC.SuppressFinalize(this);
		}
	}
}

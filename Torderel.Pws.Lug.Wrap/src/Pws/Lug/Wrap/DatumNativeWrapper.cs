/*
 * Stores an untyped native pointer and a disposed flag, which the constructor resets to null and
 * false. Every disposal route, Dispose, Dispose_ and both branches of Dispose(bool), ends in ReleaseNativeInstance.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	// Internal Type Datum
	public partial class DatumNativeWrapper : WrapperBase, System.IDisposable
	{
		private bool disposed;
		private unsafe void* nativeInstance;
		private void Dispose_()
		{
			ReleaseNativeInstance();
		}

		protected unsafe DatumNativeWrapper()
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
			// Because Dispose(true) has already run the release, the garbage collector is told to
			// skip finalization.
			System.GC.SuppressFinalize(this);
		}
	}
}

/*
 * Holds an untyped native pointer and a disposed flag, initialised to null and false. Dispose,
 * Dispose_ and both branches of Dispose(bool) call ReleaseNativeInstance, giving one release route for explicit and
 * non-explicit disposal.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	// Internal Type Nummer_3
	public partial class ShortNumber3NativeWrapper : WrapperBase, System.IDisposable
	{
		private bool disposed;
		private unsafe void* nativeInstance;
		private void Dispose_()
		{
			ReleaseNativeInstance();
		}

		protected unsafe ShortNumber3NativeWrapper()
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
			// After the explicit release, this stops the garbage collector from running
			// finalization for the object.
			System.GC.SuppressFinalize(this);
		}
	}
}

/*
 * Stores a native pointer and a disposed flag, starting at null and false. It funnels Dispose,
 * Dispose_ and both arms of Dispose(bool) into one call, ReleaseNativeInstance, so the release path is the same
 * however disposal starts.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	// Internal Type Jahre
	public partial class JahreNativeWrapper : WrapperBase, System.IDisposable
	{
		private bool disposed;
		private unsafe void* nativeInstance;
		private void Dispose_()
		{
			ReleaseNativeInstance();
		}

		protected unsafe JahreNativeWrapper()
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
			// Suppressing finalization after the explicit release keeps the garbage collector from
			// running a finalizer for this object.
			System.GC.SuppressFinalize(this);
		}
	}
}

/*
 * Keeps an untyped native pointer and a disposed flag, both set on construction to null and false.
 * Dispose, Dispose_ and both branches of Dispose(bool) end in the same call, ReleaseNativeInstance.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	// Internal Type Beraternummer
	public partial class BeraternummerNativeWrapper : WrapperBase, System.IDisposable
	{
		private bool disposed;
		private unsafe void* nativeInstance;
		private void Dispose_()
		{
			ReleaseNativeInstance();
		}

		protected unsafe BeraternummerNativeWrapper()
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
			// Suppresses finalization, since the explicit Dispose(true) path has already released
			// the object.
			System.GC.SuppressFinalize(this);
		}
	}
}

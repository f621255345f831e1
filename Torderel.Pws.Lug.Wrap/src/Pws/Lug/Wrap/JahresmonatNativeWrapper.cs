/*
 * Pairs an untyped native pointer with a disposed flag, both reset in the protected constructor.
 * The public Dispose, the two branches of Dispose(bool) and Dispose_ all call ReleaseNativeInstance, so every
 * disposal route releases through one call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
	// Internal Type Jahresmonat
	public partial class JahresmonatNativeWrapper : WrapperBase, System.IDisposable
	{
		private bool disposed;
		private unsafe void* nativeInstance;
		private void Dispose_()
		{
			ReleaseNativeInstance();
		}

		protected unsafe JahresmonatNativeWrapper()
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
			// Keeps the garbage collector from finalizing an object whose release already ran
			// through Dispose(true).
			System.GC.SuppressFinalize(this);
		}
	}
}

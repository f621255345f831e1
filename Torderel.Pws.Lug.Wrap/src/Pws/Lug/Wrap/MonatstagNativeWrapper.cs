/*
 * Holds an untyped native pointer, set to null here, and a disposed flag, set to false. Every
 * release path ends in the same call to ReleaseNativeInstance: the public Dispose, both branches of Dispose(bool)
 * and Dispose_.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	// Internal Type Monatstag
	public partial class MonatstagNativeWrapper : WrapperBase, System.IDisposable
	{
		private bool disposed;
		private unsafe void* nativeInstance;
		private void Dispose_()
		{
			ReleaseNativeInstance();
		}

		protected unsafe MonatstagNativeWrapper()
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
			// Runs after Dispose(true), so the garbage collector skips finalizing an instance that
			// has already been released.
			System.GC.SuppressFinalize(this);
		}
	}
}

/*
 * Ties a managed object to a native Kostentraeger record pointer that starts as null, and runs
 * ReleaseNativeInstance through DestroyNativeInstance on disposal.
 */
using System;
using System.Runtime;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;



namespace Torderel.Pws.Lug.Wrap
{
	public unsafe partial class KostentraegerHandle : WrapperBase, IDisposable
	{
		private bool disposed;
		private Kostentraeger* nativeInstance;

		protected KostentraegerHandle() : base()
		{
            nativeInstance = null;
			disposed = false;
		}

		private void DestroyNativeInstance()
		{
			ReleaseNativeInstance();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// Explicit disposal and the non-disposing path do exactly the same work, and the early
			// return only skips a duplicate call.
			if (disposing) { DestroyNativeInstance(); return; }
			
			DestroyNativeInstance();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

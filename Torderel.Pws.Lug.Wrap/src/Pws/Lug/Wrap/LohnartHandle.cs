/*
 * Ties a managed object to a native Lohnart record pointer that starts as null, and runs
 * ReleaseNativeInstance through DestroyNativeInstance on disposal.
 */
using System;
using System.Runtime;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;



namespace Torderel.Pws.Lug.Wrap
{
	public unsafe partial class LohnartHandle : WrapperBase, IDisposable
	{
		private bool disposed;
		private Lohnart* nativeInstance;

		protected LohnartHandle() : base()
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
			if (disposing) { DestroyNativeInstance(); return; }
			
			DestroyNativeInstance();
		}

		public void Dispose()
		{
			Dispose(true);
			// Runs after cleanup so the runtime skips finalization for an object that has already
			// been cleaned up.
			GC.SuppressFinalize(this);
		}
	}
}

/*
 * Ties a managed object to a native Kostenstelle record pointer that starts as null, and runs
 * ReleaseNativeInstance through DestroyNativeInstance on disposal.
 */
using System;
using System.Runtime;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;



namespace Torderel.Pws.Lug.Wrap
{
	public unsafe partial class KostenstelleHandle : WrapperBase, IDisposable
	{
		private bool disposed;
		private Kostenstelle* nativeInstance;

		protected KostenstelleHandle() : base()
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
			// Runs after Dispose(true) so the runtime does not finalize an object whose cleanup
			// has already run.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

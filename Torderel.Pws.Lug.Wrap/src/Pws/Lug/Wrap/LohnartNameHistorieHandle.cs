/*
 * Holds a pointer to a native LohnartNameHistorie record, which starts as null, and runs
 * ReleaseNativeInstance through DestroyNativeInstance whenever the object is disposed.
 */
using System;
using System.Runtime;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;



namespace Torderel.Pws.Lug.Wrap
{
	public unsafe partial class LohnartNameHistorieHandle : WrapperBase, IDisposable
	{
		private bool disposed;
		private LohnartNameHistorie* nativeInstance;

		protected LohnartNameHistorieHandle() : base()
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
			// The disposing flag changes nothing here, because both paths end in the same cleanup
			// call.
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

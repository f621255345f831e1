/*
 * Ties a managed object to a native Kostenrechnung record pointer that starts as null, and runs
 * ReleaseNativeInstance through DestroyNativeInstance on disposal.
 */
using System;
using System.Runtime;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;



namespace Torderel.Pws.Lug.Wrap
{
	public unsafe partial class KostenrechnungHandle : WrapperBase, IDisposable
	{
		private bool disposed;
		/// <summary>
		/// Set to null at construction, and the dispose path neither reads nor clears it.
		/// </summary>
		private Kostenrechnung* nativeInstance;

		protected KostenrechnungHandle() : base()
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
			GC.SuppressFinalize(this);
		}
	}
}

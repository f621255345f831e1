/*
 * Ties a managed object to a native Festbe_abzug record pointer that starts as null, and runs
 * ReleaseNativeInstance through DestroyNativeInstance on disposal.
 */
using System;
using System.Runtime;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;



namespace Torderel.Pws.Lug.Wrap
{
	public unsafe partial class FestbeAbzugHandle : WrapperBase, IDisposable
	{
		private bool disposed;
		private Festbe_abzug* nativeInstance;

		protected FestbeAbzugHandle() : base()
		{
            nativeInstance = null;
			disposed = false;
		}

		private void DestroyNativeInstance()
		{
			ReleaseNativeInstance();
		}

		/// <summary>
		/// Under .NET Framework 4 this attribute lets corrupted-state exceptions, such as access
		/// violations, reach handlers in this method.
		/// </summary>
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

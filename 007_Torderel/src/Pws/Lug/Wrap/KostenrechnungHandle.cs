/*
 * Ties a managed object to a native Kostenrechnung record pointer that starts as null, and runs
 * HULSa_Cnet_ClibCleanup through HULDesktop_Cnet on disposal.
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

		private void HULDesktop_Cnet()
		{
			HULSa_Cnet_ClibCleanup();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing) { HULDesktop_Cnet(); return; }
			
			HULDesktop_Cnet();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

/*
 * Holds a native pointer for a history record and releases it through ReleaseNativeInstance, both from Dispose() and
 * from the finalizer path.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class HistBeitragsgruppenschlWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe Hist_Beitragsgruppenschl* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		protected unsafe HistBeitragsgruppenschlWrapper()
		{
			nativeInstance = null;
			this.@disposed = false;

		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNativeInstance();
			}
			else
			{
				try
				{
					ReleaseNativeInstance();
				}
				finally
				{
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Dispose(true) has already called ReleaseNativeInstance, so suppression keeps the finalizer from
			// calling it again.
			global::System.GC.SuppressFinalize(this);
		}
	}
}

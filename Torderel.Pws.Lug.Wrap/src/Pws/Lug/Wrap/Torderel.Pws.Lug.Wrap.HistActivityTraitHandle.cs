/*
 * Stores the native pointer for a wrapper and releases it through ReleaseNative on Dispose() or,
 * if that call never happens, when the finalizer runs.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;Hist_Taetigkeitsmerkmal_2010&quot;.
	/// </summary>
	public unsafe partial class HistActivityTraitHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private Hist_Taetigkeitsmerkmal_2010* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected HistActivityTraitHandle()
		{
			nativeInstance = null;
			disposed = false;
		}

		~HistActivityTraitHandle()
		{
			Dispose(false);
		}

		private void Destroy()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Releases the native instance.
		/// </summary>
		/// <param name="disposing">true when called from Dispose</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				Destroy();
			else
				ReleaseNative();
		}

		/// <summary>
		/// Releases the native instance.
		/// </summary>
		public void Dispose()
		{
			// If Dispose(true) throws, SuppressFinalize is skipped and the finalizer still gets
			// its chance to release.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

/*
 * Holds the native pointer of a historical registration wrapper and ties its release to
 * ReleaseNative, reached from Dispose() or from the finalizer if Dispose() is never called.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;Hist_ElsterII_Anmeldedaten&quot;.
	/// </summary>
	public unsafe partial class HistElsterIIRegistrationHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private Hist_ElsterII_Anmeldedaten* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected HistElsterIIRegistrationHandle()
		{
			nativeInstance = null;
			disposed = false;
		}

		~HistElsterIIRegistrationHandle()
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
			// Releases first and then suppresses finalization, so a successful Dispose() leaves
			// nothing for the finalizer and no second ReleaseNative call.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

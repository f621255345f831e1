/*
 * Holds a wrapper's native pointer and applies the dispose pattern, so ReleaseNative runs on
 * explicit Dispose() or, failing that, at finalization.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;Urlaubstage&quot;.
	/// </summary>
	public unsafe partial class VacationDaysHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private Urlaubstage* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected VacationDaysHandle()
		{
			nativeInstance = null;
			disposed = false;
		}

		/// <summary>
		/// The finalizer passes false, which skips Destroy and calls ReleaseNative directly.
		/// </summary>
		~VacationDaysHandle()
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
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

/*
 * Owns the native pointer behind a wrapper; Dispose() and the finalizer both lead to
 * ReleaseNative, following the usual dispose pattern.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;Tagesstunden&quot;.
	/// </summary>
	public unsafe partial class DailyHoursHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private Tagesstunden* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected DailyHoursHandle()
		{
			// A fresh handle points at no native object and is marked not disposed.
			nativeInstance = null;
			disposed = false;
		}

		~DailyHoursHandle()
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

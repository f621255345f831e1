/*
 * Carries a wrapper's native pointer and releases it through ReleaseNative, from Dispose() when
 * called and otherwise from the finalizer.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;Wochenstunden&quot;.
	/// </summary>
	public unsafe partial class WeeklyHoursHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private Wochenstunden* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected WeeklyHoursHandle()
		{
			nativeInstance = null;
			disposed = false;
		}

		~WeeklyHoursHandle()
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
			// HandleProcessCorruptedStateExceptions lets handlers in this method see
			// corrupted-state exceptions, such as access violations, that the runtime otherwise
			// keeps from managed catch blocks.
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

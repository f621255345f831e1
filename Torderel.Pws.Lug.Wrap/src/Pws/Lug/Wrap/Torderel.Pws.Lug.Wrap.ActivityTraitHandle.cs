/*
 * Owns a native pointer for a wrapper and follows the standard dispose pattern, routing both
 * explicit disposal and finalization to ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;Taetigkeitsmerkmal_2010&quot;.
	/// </summary>
	public unsafe partial class ActivityTraitHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private Taetigkeitsmerkmal_2010* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected ActivityTraitHandle()
		{
			nativeInstance = null;
			disposed = false;
		}

		/// <summary>
		/// Runs only if Dispose() was never called, since Dispose() suppresses finalization; it
		/// then releases through the non-disposing path.
		/// </summary>
		~ActivityTraitHandle()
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

/*
 * Keeps the native pointer for a meta group wrapper and follows the dispose pattern, sending both
 * Dispose() and finalization to ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;StimMetaGroup&quot;.
	/// </summary>
	public unsafe partial class StimMetaGroupHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private StimMetaGroup* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected StimMetaGroupHandle()
		{
			nativeInstance = null;
			disposed = false;
		}

		~StimMetaGroupHandle()
		{
			Dispose(false);
		}

		private void Destroy()
		{
			// Destroy is the step for the disposing path and consists of the ReleaseNative call
			// alone.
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

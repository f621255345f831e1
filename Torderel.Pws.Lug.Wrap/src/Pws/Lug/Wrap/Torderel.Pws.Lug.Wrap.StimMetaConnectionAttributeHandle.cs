/*
 * Keeps the native pointer for a connection attribute wrapper and implements the dispose pattern,
 * so that Dispose() and the finalizer both end in ReleaseNative.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;StimMetaConnectionAttribute&quot;.
	/// </summary>
	public unsafe partial class StimMetaConnectionAttributeHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private StimMetaConnectionAttribute* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected StimMetaConnectionAttributeHandle()
		{
			nativeInstance = null;
			disposed = false;
		}

		~StimMetaConnectionAttributeHandle()
		{
			// Passing false marks the finalizer path, on which Dispose(bool) calls ReleaseNative
			// directly instead of going through Destroy.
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

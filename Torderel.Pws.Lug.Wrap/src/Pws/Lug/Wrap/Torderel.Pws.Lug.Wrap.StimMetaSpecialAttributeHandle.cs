/*
 * Holds the native pointer for a special-attribute wrapper and releases it through ReleaseNative,
 * reached from Dispose() or, when that is never called, from the finalizer.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;StimMetaSpecialAttribute&quot;.
	/// </summary>
	public unsafe partial class StimMetaSpecialAttributeHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private StimMetaSpecialAttribute* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected StimMetaSpecialAttributeHandle()
		{
			nativeInstance = null;
			disposed = false;
		}

		~StimMetaSpecialAttributeHandle()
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
			// Tells the garbage collector that the finalizer need not run, because the native side
			// was already released by Dispose(true).
			GC.SuppressFinalize(this);
		}
	}
}

/*
 * Owns the native pointer for a meta attribute wrapper; ReleaseNative runs on explicit Dispose()
 * or from the finalizer, as the dispose pattern prescribes.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;StimMetaAttribute&quot;.
	/// </summary>
	public unsafe partial class StimMetaAttributeHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private StimMetaAttribute* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected StimMetaAttributeHandle()
		{
			nativeInstance = null;
			disposed = false;
		}

		~StimMetaAttributeHandle()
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
			// Virtual, so a subclass can add its own cleanup and should call this method to keep
			// the native release.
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

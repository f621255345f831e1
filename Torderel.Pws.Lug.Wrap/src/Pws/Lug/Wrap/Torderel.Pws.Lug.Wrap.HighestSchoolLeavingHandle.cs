/*
 * Holds the typed native pointer for a wrapper and implements the dispose pattern around
 * ReleaseNative, which is called either from an explicit Dispose or from the finalizer.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;Hoechster_Schulabschluss&quot;.
	/// </summary>
	public unsafe partial class HighestSchoolLeavingHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private Hoechster_Schulabschluss* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected HighestSchoolLeavingHandle()
		{
			// The pointer starts out null; the constructor creates no native object.
			nativeInstance = null;
			disposed = false;
		}

		~HighestSchoolLeavingHandle()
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
			// Once the native side is released here, SuppressFinalize keeps the finalizer from
			// calling Dispose(false) and thus ReleaseNative a second time.
			GC.SuppressFinalize(this);
		}
	}
}

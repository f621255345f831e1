/*
 * Keeps the native pointer behind a wrapper and releases it through ReleaseNative, either
 * deterministically via Dispose() or, as a fallback, from the finalizer.
 */
namespace Torderel.Pws.Lug.Wrap
{
	using System;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Holds the native instance of &quot;Art_der_Vertragsform&quot;.
	/// </summary>
	public unsafe partial class ContractTypeHandle
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private Art_der_Vertragsform* nativeInstance;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected ContractTypeHandle()
		{
			nativeInstance = null;
			disposed = false;
		}

		~ContractTypeHandle()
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
			// Either branch ends in ReleaseNative: the disposing path goes through Destroy, and
			// the finalizer path calls it directly.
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

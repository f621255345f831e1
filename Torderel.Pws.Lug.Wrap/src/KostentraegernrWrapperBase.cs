/*
 * Releases the native Kostentraegernr instance of the partial KostentraegernrWrapperBase class,
 * derived from WrapperBase. Every disposal route ends in ReleaseNativeInstance: Dispose(),
 * Dispose(bool) with true or false, and DestroyNativeInstance.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Torderel
{
	namespace Pws
	{
		namespace Lug
		{
			namespace Wrap
			{
				public partial class KostentraegernrWrapperBase : WrapperBase, System.IDisposable
				{
					protected KostentraegernrWrapperBase() : base()
					{
					}

					#region Dispose methodology

					private bool disposed = false;

					/// <summary>
					/// Native pointer, null at construction; only unsafe code may declare it.
					/// </summary>
					unsafe private Kostentraegernr* nativeInstance = null;

					unsafe private void DestroyNativeInstance()
					{
						ReleaseNativeInstance();
					}

					/// <summary>
					/// The flag is marshalled as one byte; both branches release the native
					/// instance, so it does not alter the result.
					/// </summary>
					[HandleProcessCorruptedStateExceptions]
					// Dispose() calls Dispose(true) 
					protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
					{
						if (false == disposing)
						{
							// Call the appropriate methods to clean up
							// unmanaged resources here.
							ReleaseNativeInstance();
						}
						else
						{
							ReleaseNativeInstance();
						}
					}

					// Implement IDisposable.
					// Do not make this method Overridable.
					// A derived class should not be able to override this method.
					// Call Dispose(true), i.e. Dispose(bool disposing), to clean up all
					// resources used.
					public void Dispose()
					{
						// A throwing release stops before SuppressFinalize, keeping finalization
						// requested.
						Dispose(true);
						// Take yourself off the Finalization queue 
						// to prevent finalization code for this object
						// from executing a second time.
						GC.SuppressFinalize(this);
					}
					#endregion
				}
			}
		}
	}
}

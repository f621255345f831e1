/*
 * Releases the native Aenderungsquelle instance kept by the partial AenderungsquelleWrapperBase
 * class, derived from WrapperBase. DestroyNativeInstance, Dispose() and Dispose(bool) with either
 * flag all end in ReleaseNativeInstance.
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
				public partial class AenderungsquelleWrapperBase : WrapperBase, System.IDisposable
				{
					protected AenderungsquelleWrapperBase() : base()
					{
					}

					#region Dispose methodology

					private bool disposed = false;

					/// <summary>
					/// Pointer initialised to null; it needs an unsafe context.
					/// </summary>
					unsafe private Aenderungsquelle* nativeInstance = null;

					unsafe private void DestroyNativeInstance()
					{
						ReleaseNativeInstance();
					}

					/// <summary>
					/// The flag is marshalled as one byte; both branches release, so passing true
					/// or false gives the same outcome.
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
						// If the release throws, SuppressFinalize is skipped and finalization
						// remains requested.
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

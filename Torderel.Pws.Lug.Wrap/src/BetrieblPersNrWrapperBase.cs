/*
 * Releases the native BetrieblPersNr instance held by the partial BetrieblPersNrWrapperBase class,
 * a WrapperBase. DestroyNativeInstance, Dispose() and Dispose(bool) all reduce to
 * ReleaseNativeInstance.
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
				public partial class BetrieblPersNrWrapperBase : WrapperBase, System.IDisposable
				{
					protected BetrieblPersNrWrapperBase() : base()
					{
					}

					#region Dispose methodology

					private bool disposed = false;

					/// <summary>
					/// Typed native pointer, initialised to null, which requires unsafe code.
					/// </summary>
					unsafe private BetrieblPersNr* nativeInstance = null;

					/// <summary>
					/// Alias for ReleaseNativeInstance.
					/// </summary>
					unsafe private void DestroyNativeInstance()
					{
						ReleaseNativeInstance();
					}

					/// <summary>
					/// Both branches run ReleaseNativeInstance, so the flag, marshalled as one
					/// byte, does not change the result.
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
						// Releasing first means a failure leaves the finalization request in
						// place.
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

/*
 * Releases the native Kostenstellennr instance kept by the partial KostenstellennrWrapperBase
 * class, which derives from WrapperBase. Dispose(), Dispose(bool) with either flag, and
 * DestroyNativeInstance all lead to ReleaseNativeInstance.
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
				public partial class KostenstellennrWrapperBase : WrapperBase, System.IDisposable
				{
					protected KostenstellennrWrapperBase() : base()
					{
					}

					#region Dispose methodology

					private bool disposed = false;

					/// <summary>
					/// Pointer field starting at null; declaring it requires unsafe code.
					/// </summary>
					unsafe private Kostenstellennr* nativeInstance = null;

					unsafe private void DestroyNativeInstance()
					{
						ReleaseNativeInstance();
					}

					/// <summary>
					/// The one-byte-marshalled flag picks a branch, but both branches release the
					/// native instance.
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
						// Release comes before SuppressFinalize: if the release throws,
						// finalization stays requested.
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

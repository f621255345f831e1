/*
 * Releases the native Betriebsname instance behind the partial BetriebsnameWrapperBase class,
 * which derives from WrapperBase. Dispose() and Dispose(bool), whichever flag is passed, all end
 * in ReleaseNativeInstance.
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
				public partial class BetriebsnameWrapperBase : WrapperBase, System.IDisposable
				{
					protected BetriebsnameWrapperBase() : base()
					{
					}

					#region Dispose methodology

					private bool disposed = false;

					/// <summary>
					/// Pointer field initialised to null; it can only be declared in an unsafe
					/// context.
					/// </summary>
					unsafe private Betriebsname* nativeInstance = null;

					unsafe private void DestroyNativeInstance()
					{
						ReleaseNativeInstance();
					}

					/// <summary>
					/// The flag is marshalled as one byte and does not change the outcome.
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
						// Release happens before SuppressFinalize, so a failed release leaves
						// finalization requested.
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

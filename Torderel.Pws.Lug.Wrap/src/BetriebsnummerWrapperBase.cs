/*
 * Releases the native Betriebsnummer instance pointed to by the partial BetriebsnummerWrapperBase
 * class, derived from WrapperBase. Dispose() calls Dispose(true) and then suppresses finalization,
 * and both values of the flag end in ReleaseNativeInstance.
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
				public partial class BetriebsnummerWrapperBase : WrapperBase, System.IDisposable
				{
					protected BetriebsnummerWrapperBase() : base()
					{
					}

					#region Dispose methodology

					private bool disposed = false;

					/// <summary>
					/// Starts as null; a pointer field needs an unsafe context.
					/// </summary>
					unsafe private Betriebsnummer* nativeInstance = null;

					unsafe private void DestroyNativeInstance()
					{
						ReleaseNativeInstance();
					}

					/// <summary>
					/// The flag crosses native code as a one-byte value; it selects between two
					/// branches that release the same way.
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
						// Order matters: a throwing release skips SuppressFinalize.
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

/*
 * Holds the disposal part of the partial SvNummerWrapperBase class: a pointer to a native
 * SV_Nummer instance and the Dispose pair that releases it. Dispose() first runs Dispose(true) and
 * only then suppresses finalization.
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
				public partial class SvNummerWrapperBase : WrapperBase, System.IDisposable
				{
					protected SvNummerWrapperBase() : base()
					{
					}

					#region Dispose methodology

					private bool disposed = false;

					unsafe private SV_Nummer* nativeInstance = null;

					unsafe private void DestroyNativeInstance()
					{
						ReleaseNativeInstance();
					}

					/// <summary>
					/// Either flag value leads to ReleaseNativeInstance; the one-byte marshalling
					/// only affects how the flag crosses a native boundary.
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
						// If the release throws, SuppressFinalize is never reached and the
						// finalization request remains.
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

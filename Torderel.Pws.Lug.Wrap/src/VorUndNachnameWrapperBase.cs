/*
 * Releases the native Vor_und_Nachname instance behind the partial VorUndNachnameWrapperBase
 * class, built on WrapperBase. Dispose() and Dispose(bool) both route to ReleaseNativeInstance.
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
				public partial class VorUndNachnameWrapperBase : WrapperBase, System.IDisposable
				{
					protected VorUndNachnameWrapperBase() : base()
					{
					}

					#region Dispose methodology

					private bool disposed = false;

					unsafe private Vor_und_Nachname* nativeInstance = null;

					/// <summary>
					/// Another route to ReleaseNativeInstance, so both names release in the same
					/// way.
					/// </summary>
					unsafe private void DestroyNativeInstance()
					{
						ReleaseNativeInstance();
					}

					/// <summary>
					/// Whatever the flag, ReleaseNativeInstance runs; the flag crosses native code
					/// as a single byte.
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
						// The release comes first; if it throws, finalization is left requested.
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

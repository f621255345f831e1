/*
 * Releases the native Bezeichnung_5000 instance of the partial Bezeichnung5000WrapperBase class,
 * which derives from WrapperBase. Dispose(), Dispose(bool) with true or false, and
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
				public partial class Bezeichnung5000WrapperBase : WrapperBase, System.IDisposable
				{
					protected Bezeichnung5000WrapperBase() : base()
					{
					}

					#region Dispose methodology

					private bool disposed = false;

					/// <summary>
					/// Native pointer starting at null; a pointer field must be declared in unsafe
					/// code.
					/// </summary>
					unsafe private Bezeichnung_5000* nativeInstance = null;

					unsafe private void DestroyNativeInstance()
					{
						ReleaseNativeInstance();
					}

					/// <summary>
					/// Both branches call ReleaseNativeInstance, so the flag, marshalled as one
					/// byte, does not change what is released.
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
						// Release precedes SuppressFinalize, so a failed release keeps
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

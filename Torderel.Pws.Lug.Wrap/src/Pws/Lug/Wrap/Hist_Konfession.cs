/*
 * Wraps a native history record in two layers. HistKonfessionWrapper owns the native pointer and
 * releases it through ReleaseNativeInstance. Hist_Konfession holds a Historische_Felder object, exposes it through
 * Base, and converts implicitly up the chain OMHistCollectionElement, OMAggregate, OMOwner,
 * OMAddressable, OMObject, each step being one more .Base hop. Gueltig_ab reads straight through
 * to the held object.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class HistKonfessionWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe Hist_Konfession* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		/// <summary>
		/// The constructor is protected, so only derived classes create instances. It leaves the
		/// native pointer null and marks the wrapper not disposed.
		/// </summary>
		protected unsafe HistKonfessionWrapper()
		{
			nativeInstance = null;
			this.@disposed = false;

		}

		/// <summary>
		/// Both the explicit and the finalizer path call ReleaseNativeInstance; the base class has no finalizer of its
		/// own to run after it.
		/// </summary>
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNativeInstance();
			}
			else
			{
				try
				{
					ReleaseNativeInstance();
				}
				finally
				{
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// The finalizer is suppressed after Dispose(true) so ReleaseNativeInstance is not reached a second time
			// from the finalizer path.
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.DT
{
	public class Hist_Konfession
		: HistKonfessionWrapper
	{
		private Historische_Felder @base;

		protected Hist_Konfession() : base() { }

		/// <summary>
		/// A null wrapper yields null rather than an exception. Otherwise the held object is
		/// returned as is.
		/// </summary>
		public static implicit operator Historische_Felder(Torderel.Pws.Lug.Wrap.DT.Hist_Konfession inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMHistCollectionElement(Torderel.Pws.Lug.Wrap.DT.Hist_Konfession inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Torderel.Pws.Lug.Wrap.DT.Hist_Konfession inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Torderel.Pws.Lug.Wrap.DT.Hist_Konfession inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Torderel.Pws.Lug.Wrap.DT.Hist_Konfession inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			// Walks four .Base hops past @base. Every level up to OMAddressable must be set for a
			// non-null wrapper.
			return inst.@base.Base.Base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Torderel.Pws.Lug.Wrap.DT.Hist_Konfession inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base.Base.Base.Base;
		}
        
		public  Historische_Felder Base
	        {
	                get
	                {
	                        return this.@base;
	                }
	        }

		/// <summary>
		/// Runs through the WrapperBase override. A wrapper with no held object skips disposal;
		/// otherwise the object is disposed through IDisposable.
		/// </summary>
		protected  override void DisposeBaseTypes()
		{
			System.IDisposable disposableBase = this.@base;
			if (disposableBase != null)
			{
				disposableBase.Dispose();
			}
		}
		
		

		/// <summary>
		/// The value is fetched from the held object on every read, never stored in this wrapper.
		/// </summary>
		public  Abrechnungsdatum Gueltig_ab
                {
                        get
                        {                               
                        
                                return this.@base.Gueltig_ab;                                                                      
                        
                        }
                }
	
	}
}

/*
 * Wraps one native history record in two layers. HistStklWrapper holds the native pointer and
 * calls ReleaseNativeInstance on every release path. Hist_StKl_KFB holds a managed Historische_Felder object and
 * returns it directly or through implicit conversions up the chain OMHistCollectionElement,
 * OMAggregate, OMOwner, OMAddressable, OMObject. Each conversion adds one more .Base hop. The
 * validity date is read from the held object on each access.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class HistStklWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe Hist_StKl_KFB* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		/// <summary>
		/// The constructor is protected, so instances come only from derived classes such as
		/// Hist_StKl_KFB. It starts the wrapper with a null native pointer and not disposed.
		/// </summary>
		protected unsafe HistStklWrapper()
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
			// Dispose(true) has already called ReleaseNativeInstance, so the finalizer is suppressed to stop the
			// finalizer path from calling it a second time.
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.DT
{
	public class Hist_StKl_KFB
		: HistStklWrapper
	{
		private Historische_Felder @base;

		protected Hist_StKl_KFB() : base() { }

		/// <summary>
		/// A null wrapper converts to null instead of throwing. A non-null wrapper returns the held
		/// history object itself.
		/// </summary>
		public static implicit operator Historische_Felder(Torderel.Pws.Lug.Wrap.DT.Hist_StKl_KFB inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMHistCollectionElement(Torderel.Pws.Lug.Wrap.DT.Hist_StKl_KFB inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Torderel.Pws.Lug.Wrap.DT.Hist_StKl_KFB inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Torderel.Pws.Lug.Wrap.DT.Hist_StKl_KFB inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Torderel.Pws.Lug.Wrap.DT.Hist_StKl_KFB inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Torderel.Pws.Lug.Wrap.DT.Hist_StKl_KFB inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			// This conversion reads .Base five times past @base, so every object along the chain
			// must be set. Only a null wrapper gives null.
			return inst.@base.Base.Base.Base.Base.Base;
		}
        
		public  Historische_Felder Base
	        {
	                get
	                {
	                        return this.@base;
	                }
	        }

		protected  override void DisposeBaseTypes()
		{
			System.IDisposable disposableBase = this.@base;
			if (disposableBase != null)
			{
				disposableBase.Dispose();
			}
		}
		
		

		/// <summary>
		/// Each read forwards to the held history object, so the date always follows that object
		/// and nothing is cached here.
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

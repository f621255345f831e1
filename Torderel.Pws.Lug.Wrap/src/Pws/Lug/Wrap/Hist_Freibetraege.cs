/*
 * Wraps a native history record the same way as the other history wrappers.
 * HistFreibetraegeWrapper owns the native pointer and calls ReleaseNativeInstance on both release paths.
 * Hist_Freibetraege keeps a Historische_Felder object, returns it through Base, and offers
 * implicit conversions that walk .Base one level at a time up to OMObject. The validity date comes
 * from that held object.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class HistFreibetraegeWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe Hist_Freibetraege* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		/// <summary>
		/// The constructor is protected so the wrapper is built only through Hist_Freibetraege. It
		/// starts with a null native pointer and disposed set to false.
		/// </summary>
		protected unsafe HistFreibetraegeWrapper()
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
			// Suppressing finalization after Dispose(true) keeps ReleaseNativeInstance from being called again by
			// the finalizer.
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.DT
{
	public class Hist_Freibetraege
		: HistFreibetraegeWrapper
	{
		private Historische_Felder @base;

		protected Hist_Freibetraege() : base() { }

		/// <summary>
		/// Null in, null out. A live wrapper returns its held Historische_Felder object.
		/// </summary>
		public static implicit operator Historische_Felder(Torderel.Pws.Lug.Wrap.DT.Hist_Freibetraege inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMHistCollectionElement(Torderel.Pws.Lug.Wrap.DT.Hist_Freibetraege inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Torderel.Pws.Lug.Wrap.DT.Hist_Freibetraege inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Torderel.Pws.Lug.Wrap.DT.Hist_Freibetraege inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Torderel.Pws.Lug.Wrap.DT.Hist_Freibetraege inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Torderel.Pws.Lug.Wrap.DT.Hist_Freibetraege inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			// The deepest conversion reads .Base five times. For example, an unset OMAggregate
			// level would stop the walk before OMObject is reached, so the whole chain must be
			// populated.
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
		/// The date is a pass-through to the held history object on each access.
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

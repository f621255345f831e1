/*
 * Wraps a native record whose managed side is an MA_St object. MitarbeiterabrechnungSteuerWrapper
 * owns the native pointer and releases it through ReleaseNativeInstance. Mitarbeiterabrechnung_Steuer exposes MA_St
 * through Base and converts implicitly to MA_St, OMAggregate, OMOwner, OMAddressable or OMObject.
 * Each conversion is one more .Base hop, so the chain here is one level shorter than in the
 * history wrappers.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class MitarbeiterabrechnungSteuerWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe Mitarbeiterabrechnung_Steuer* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		/// <summary>
		/// The constructor is protected, so instances come only from the derived class. It sets the
		/// native pointer to null and the wrapper to not disposed.
		/// </summary>
		protected unsafe MitarbeiterabrechnungSteuerWrapper()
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
			// After Dispose(true) has run ReleaseNativeInstance, suppressing finalization keeps it from running
			// again.
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.PS
{
	public class Mitarbeiterabrechnung_Steuer
		: MitarbeiterabrechnungSteuerWrapper
	{
		private MA_St @base;

		protected Mitarbeiterabrechnung_Steuer() : base() { }

		/// <summary>
		/// A null wrapper converts to null. A live one returns its held MA_St object.
		/// </summary>
		public static implicit operator MA_St(Torderel.Pws.Lug.Wrap.PS.Mitarbeiterabrechnung_Steuer inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Torderel.Pws.Lug.Wrap.PS.Mitarbeiterabrechnung_Steuer inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Torderel.Pws.Lug.Wrap.PS.Mitarbeiterabrechnung_Steuer inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Torderel.Pws.Lug.Wrap.PS.Mitarbeiterabrechnung_Steuer inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base.Base;
		}

		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Torderel.Pws.Lug.Wrap.PS.Mitarbeiterabrechnung_Steuer inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			// Reads .Base four times from MA_St to reach OMObject. Each level must be set unless
			// the wrapper itself is null.
			return inst.@base.Base.Base.Base.Base;
		}
        
		public  MA_St Base
	        {
	                get
	                {
	                        return this.@base;
	                }
	        }

		/// <summary>
		/// WrapperBase calls this override. The held MA_St is disposed when present, and nothing
		/// happens when it was never set.
		/// </summary>
		protected  override void DisposeBaseTypes()
		{
			System.IDisposable disposableBase = this.@base;
			if (disposableBase != null)
			{
				disposableBase.Dispose();
			}
		}
	}
}

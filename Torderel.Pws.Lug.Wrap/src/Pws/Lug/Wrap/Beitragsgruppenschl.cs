/*
 * Wraps a native record whose managed side is an OMAggregate rather than an enumeration.
 * BeitragsgruppenschlWrapper holds the native pointer and releases it through ReleaseNativeInstance.
 * Beitragsgruppenschl exposes the aggregate through Base and converts implicitly to OMAggregate,
 * OMOwner, OMAddressable or OMObject, each conversion one more .Base hop.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class BeitragsgruppenschlWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe Beitragsgruppenschl* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		protected unsafe BeitragsgruppenschlWrapper()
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
			// Suppressing finalization keeps ReleaseNativeInstance from being called again after Dispose(true).
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.DT
{
	public class Beitragsgruppenschl
		: BeitragsgruppenschlWrapper
	{
		private OM.OMAggregate @base;

		protected Beitragsgruppenschl() : base() { }

		public static implicit operator OM.OMAggregate(Beitragsgruppenschl inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			// A null wrapper converts to null. A live one returns the held aggregate itself.
			return inst.@base;
		}

		public static implicit operator OM.OMOwner(Beitragsgruppenschl inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base;
		}

		public static implicit operator OM.OMAddressable(Beitragsgruppenschl inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base.Base;
		}

		public static implicit operator OM.OMObject(Beitragsgruppenschl inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			// Three .Base hops lead from the aggregate to OMObject, so each level must be set on a
			// non-null wrapper.
			return inst.@base.Base.Base.Base;
		}
        
		public  OM.OMAggregate Base
	        {
	                get
	                {
	                        return this.@base;
	                }
	        }

		/// <summary>
		/// WrapperBase calls this override. The aggregate is disposed when present and skipped when
		/// it was never assigned.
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

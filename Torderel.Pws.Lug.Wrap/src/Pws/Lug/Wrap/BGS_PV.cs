/*
 * Wraps a native enumeration code with three named values. BgsPvWrapper owns the native pointer
 * and calls ReleaseNativeInstance to release it. BGS_PV keeps an OMEnumeration, offers implicit conversions that
 * walk .Base up to OMObject, and forwards its descriptions to the held enumeration.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class BgsPvWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe BGS_PV* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		protected unsafe BgsPvWrapper()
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
			// Finalization is suppressed so ReleaseNativeInstance is not called again after the explicit dispose.
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.DT
{
	public class BGS_PV
		: BgsPvWrapper
	{
		private OM.OMEnumeration @base;

		protected BGS_PV() : base() { }

		public static implicit operator OM.OMEnumeration(BGS_PV inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base;
		}

		public static implicit operator OM.OMDataType(BGS_PV inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base;
		}

		public static implicit operator OM.OMObject(BGS_PV inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			// Walks two .Base hops from the held enumeration. A null wrapper gives null before any
			// hop is taken.
			return inst.@base.Base.Base;
		}
        
		public  OM.OMEnumeration Base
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
		/// Only 0, 1 and 2 are named. Casting 3, for example, produces a value outside the declared
		/// members.
		/// </summary>
		public enum EValues : int {
			e_0 = 0,
			e_1 = 1,
			e_2 = 2,
			BGS_PV_AG_0 = e_0,
			BGS_PV_AG_1 = e_1,
			BGS_PV_AG_2 = e_2,
		}

		public static BGS_PV.EValues EValueUndefined
	        {
	                get
	                {
				// Returns 32767, far above the highest named code of 2.
				return (BGS_PV.EValues)32767;
	                }
	        }

		public string GetShortDescription()
	        {
	                return @base.GetShortDescription();
	        }

		public string GetLongDescription()
	        {
	                return @base.GetLongDescription();
	        }
	}
}

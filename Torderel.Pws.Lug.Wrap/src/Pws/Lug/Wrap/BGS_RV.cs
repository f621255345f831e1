/*
 * Wraps a native enumeration code in two layers. BgsRvWrapper holds the native pointer and
 * releases it through ReleaseNativeInstance. BGS_RV keeps an OMEnumeration, converts implicitly to OMEnumeration,
 * OMDataType or OMObject one .Base step at a time, and passes description calls to it.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class BgsRvWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe BGS_RV* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		protected unsafe BgsRvWrapper()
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
			// Suppressing finalization prevents a second ReleaseNativeInstance call from the finalizer after
			// Dispose(true).
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.DT
{
	public class BGS_RV
		: BgsRvWrapper
	{
		private OM.OMEnumeration @base;

		protected BGS_RV() : base() { }

		public static implicit operator OM.OMEnumeration(BGS_RV inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base;
		}

		public static implicit operator OM.OMDataType(BGS_RV inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base;
		}

		public static implicit operator OM.OMObject(BGS_RV inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			// Two .Base hops past @base lead to OMObject. A null wrapper stops early with null.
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
		/// The codes form the gap-free range 0 to 6. Any integer outside that range, cast to
		/// EValues, has no named member.
		/// </summary>
		public enum EValues : int {
			e_0 = 0,
			e_1 = 1,
			e_2 = 2,
			e_3 = 3,
			e_4 = 4,
			e_5 = 5,
			e_6 = 6,
			BGS_RV_AG_0 = e_0,
			BGS_RV_AG_1 = e_1,
			BGS_RV_AG_2 = e_2,
			BGS_RV_AG_3 = e_3,
			BGS_RV_AG_4 = e_4,
			BGS_RV_AG_5 = e_5,
			BGS_RV_AG_6 = e_6,
		}

		public static BGS_RV.EValues EValueUndefined
	        {
	                get
	                {
				// Returns 32767, which lies outside 0 to 6 and so never matches a named code.
				return (BGS_RV.EValues)32767;
	                }
	        }

		public string GetShortDescription()
	        {
	                return @base.GetShortDescription();
	        }

		/// <summary>
		/// The long text, like the short one, comes only from the held enumeration.
		/// </summary>
		public string GetLongDescription()
	        {
	                return @base.GetLongDescription();
	        }
	}
}

/*
 * Wraps a native enumeration code in two layers. BgsKvWrapper holds the native pointer and
 * releases it through ReleaseNativeInstance. BGS_KV keeps an OMEnumeration, converts implicitly to it, OMDataType
 * and OMObject by walking .Base, and forwards description lookups to it.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class BgsKvWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe BGS_KV* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		protected unsafe BgsKvWrapper()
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
			// Suppression stops the finalizer from repeating the ReleaseNativeInstance call made by Dispose(true).
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.DT
{
	public class BGS_KV
		: BgsKvWrapper
	{
		private OM.OMEnumeration @base;

		protected BGS_KV() : base() { }

		public static implicit operator OM.OMEnumeration(BGS_KV inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base;
		}

		public static implicit operator OM.OMDataType(BGS_KV inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base;
		}

		public static implicit operator OM.OMObject(BGS_KV inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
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
		/// The codes are 0 to 6 and 9. A cast of 7 or 8 gives a value with no named member, so a
		/// loop from 0 to 9 meets two gaps.
		/// </summary>
		public enum EValues : int {
			e_0 = 0,
			e_1 = 1,
			e_2 = 2,
			e_3 = 3,
			e_4 = 4,
			e_5 = 5,
			e_6 = 6,
			e_9 = 9,
			BGS_KV_AG_0 = e_0,
			BGS_KV_AG_1 = e_1,
			BGS_KV_AG_2 = e_2,
			BGS_KV_AG_3 = e_3,
			BGS_KV_AG_4 = e_4,
			BGS_KV_AG_5 = e_5,
			BGS_KV_AG_6 = e_6,
			BGS_KV_AG_9 = e_9,
		}

		public static BGS_KV.EValues EValueUndefined
	        {
	                get
	                {
				// Returns 32767, which no member of EValues uses, so it cannot be mistaken for a
				// named code.
				return (BGS_KV.EValues)32767;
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

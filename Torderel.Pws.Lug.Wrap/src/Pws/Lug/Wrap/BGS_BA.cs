/*
 * Wraps a native enumeration code with three named values. BgsBaWrapper holds the native pointer
 * and releases it through ReleaseNativeInstance. BGS_BA keeps an OMEnumeration, converts implicitly to it and up
 * through OMDataType to OMObject, and forwards both description methods to it.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class BgsBaWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe BGS_BA* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		protected unsafe BgsBaWrapper()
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
			// Suppressing finalization keeps the finalizer from calling ReleaseNativeInstance after Dispose(true)
			// already has.
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.DT
{
	public class BGS_BA
		: BgsBaWrapper
	{
		private OM.OMEnumeration @base;

		protected BGS_BA() : base() { }

		public static implicit operator OM.OMEnumeration(BGS_BA inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			// Returns null for a null wrapper; otherwise it returns the held enumeration.
			return inst.@base;
		}

		public static implicit operator OM.OMDataType(BGS_BA inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base.Base;
		}

		public static implicit operator OM.OMObject(BGS_BA inst)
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
		/// The named codes are 0, 1 and 2. Any other integer cast to EValues has no named member.
		/// </summary>
		public enum EValues : int {
			e_0 = 0,
			e_1 = 1,
			e_2 = 2,
			BGS_BA_AG_0 = e_0,
			BGS_BA_AG_1 = e_1,
			BGS_BA_AG_2 = e_2,
		}

		public static BGS_BA.EValues EValueUndefined
	        {
	                get
	                {
				// Returns 32767, well outside 0 to 2, so it never matches a named code.
				return (BGS_BA.EValues)32767;
	                }
	        }

		/// <summary>
		/// Description text comes wholly from the held enumeration object.
		/// </summary>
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

/*
 * Wraps a native enumeration value in two layers. KonfessionWrapper holds the native pointer and
 * releases it through ReleaseNativeInstance. Konfession keeps an OMEnumeration and converts implicitly to
 * OMEnumeration, OMDataType or OMObject by walking .Base one step per level. EValues names the
 * integer codes, and the two description methods hand their work to the held enumeration.
 */
using System;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class KonfessionWrapper
		: WrapperBase, IDisposable
	{
		private bool disposed;
		private unsafe Konfession* nativeInstance;

		private void Destroy() { ReleaseNativeInstance(); }



		protected unsafe KonfessionWrapper()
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
			global::System.GC.SuppressFinalize(this);
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.DT
{
	public class Konfession
		: KonfessionWrapper
	{
		private OM.OMEnumeration @base;

		protected Konfession() : base() { }

		public static implicit operator OM.OMEnumeration(Konfession inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			return inst.@base;
		}

		public static implicit operator OM.OMDataType(Konfession inst)
		{
			if (object.ReferenceEquals(null, inst))
			{
				return null;
			}
			// This is one .Base hop, so it needs @base to be set on any non-null wrapper.
			return inst.@base.Base;
		}

		public static implicit operator OM.OMObject(Konfession inst)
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
		/// The codes run from 1 to 24 with 19 left out. A cast of 19, or a loop over 1 to 24,
		/// therefore produces a value that has no named member.
		/// </summary>
		public enum EValues : int {
			e_rk = 1,
			e_ev = 2,
			e_lt = 3,
			e_rf = 4,
			e_ak = 5,
			e_is = 6,
			e_fb = 7,
			e_ib = 8,
			e_fo = 9,
			e_fp = 10,
			e_fm = 11,
			e_jue = 12,
			e_iw = 13,
			e_if = 14,
			e_il = 15,
			e_un = 16,
			e_fr = 17,
			e_fa = 18,
			e_fg = 20,
			e_fs = 21,
			e_ih = 22,
			e_jd = 23,
			e_jh = 24,
			Konfession_AK = e_ak,
			Konfession_EV = e_ev,
			Konfession_FA = e_fa,
			Konfession_FB = e_fb,
			Konfession_FG = e_fg,
			Konfession_FM = e_fm,
			Konfession_FR = e_fr,
			Konfession_FS = e_fs,
			Konfession_IB = e_ib,
			Konfession_IH = e_ih,
			Konfession_IL = e_il,
			Konfession_IS = e_is,
			Konfession_IW = e_iw,
			Konfession_JD = e_jd,
			Konfession_JH = e_jh,
			Konfession_LT = e_lt,
			Konfession_RF = e_rf,
			Konfession_RK = e_rk,
			Konfession_FK = 25,
			Konfession_IN = 26,
			Konfession_IU = 27,
			Konfession_OK = 28,
			Konfession_RO = 29,
		}

		/// <summary>
		/// Returns 32767, which no member of EValues uses, so it cannot collide with a named code.
		/// </summary>
		public static Konfession.EValues EValueUndefined
	        {
	                get
	                {
				return (Konfession.EValues)32767;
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

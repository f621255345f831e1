/*
 * Wraps a DTShort value so it can be read as a short or passed wherever a DTShort, OMDataType or
 * OMObject is expected. Each object conversion walks the Base chain one level further than the one
 * before.
 */
using System;
using System.Runtime;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	public class Lohnartennummer : LohnartennummerWrapper
	{
		protected Lohnartennummer() : base()
		{
		}

		public static implicit operator OM.DTShort(Lohnartennummer inst)
		{
			return ((null != inst) ? inst.Base : null);
		}

		public static implicit operator OM.OMDataType(Lohnartennummer inst)
		{
			return ((null != inst) ? inst.Base.Base : null);
		}

		public static implicit operator OM.OMObject(Lohnartennummer inst)
		{
			return ((null != inst) ? inst.Base.Base.Base : null);
		}

		private DTShort @base;
		public DTShort Base
		{
			get
			{
				return @base;
			}
		}


		protected override void DisposeBaseTypes()
		{
			IDisposable disposable = @base as IDisposable;
			if (null != disposable)
				disposable.Dispose();
		}

		public short Value()
		{
			return this.@base.Value();
		}
        
		/// <summary>
		/// Unlike the object conversions, this one has no null check, so converting a null instance
		/// throws NullReferenceException.
		/// </summary>
		public static implicit operator short(Lohnartennummer inst)
		{
			return inst.@base.Value();
		}
        
	}
}

/*
 * Presents a Lohnart record through its LohnartBasis base object. It offers implicit conversions
 * to each type in the base chain down to OMObject, and it disposes that base together with the
 * wrapper. It adds no methods beyond the conversions and disposal.
 */
using System;
using System.Runtime;
using Torderel.Pws.Lug.Wrap.BWBA;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.Wrap.PS
{
	public class Lohnart : LohnartHandle
	{
		protected Lohnart() : base()
		{
		}

		public static implicit operator LohnartBasis(Lohnart inst)
		{
			return ((null != inst) ? inst.Base : null);
		}

		public static implicit operator BWBA.Protokoll_Persistente_Aggregate(Lohnart inst)
		{
			return ((null != inst) ? inst.Base.Base : null);
		}

		public static implicit operator OM.OMPersAgg(Lohnart inst)
		{
			return ((null != inst) ? inst.Base.Base.Base : null);
		}

		public static implicit operator OM.OMAggregate(Lohnart inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMOwner(Lohnart inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMAddressable(Lohnart inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMObject(Lohnart inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base.Base.Base : null);
		}

		private LohnartBasis @base;
		public LohnartBasis Base
		{
			get
			{
				return @base;
			}
		}


		/// <summary>
		/// The as-cast yields null both when no base is set and when the base is not IDisposable,
		/// and in either case disposal is skipped without error.
		/// </summary>
		protected override void DisposeBaseTypes()
		{
			IDisposable disposable = @base as IDisposable;
			if (null != disposable)
				disposable.Dispose();
		}
	}
}

/*
 * Presents a Kostenrechnung record through a plain OMAggregate base. It offers implicit
 * conversions to OMAggregate, OMOwner, OMAddressable and OMObject, and it disposes that base with
 * the wrapper. It forwards no record methods.
 */
using System;
using System.Runtime;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.Wrap.PS
{
	public class Kostenrechnung : Wrap.KostenrechnungHandle
	{
		protected Kostenrechnung() : base()
		{
		}

		/// <summary>
		/// A null wrapper gives null, but a null Base makes the deeper conversions throw.
		/// </summary>
		public static implicit operator OM.OMAggregate(Kostenrechnung inst)
		{
			return ((null != inst) ? inst.Base : null);
		}

		public static implicit operator OM.OMOwner(Kostenrechnung inst)
		{
			return ((null != inst) ? inst.Base.Base : null);
		}

		public static implicit operator OM.OMAddressable(Kostenrechnung inst)
		{
			return ((null != inst) ? inst.Base.Base.Base : null);
		}

		public static implicit operator OM.OMObject(Kostenrechnung inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base : null);
		}

		private OMAggregate @base;
		public OMAggregate Base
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
	}
}

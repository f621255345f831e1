/*
 * Presents a Kostentraeger record through a Persistente_Aggregate base. Implicit conversions run
 * down the base chain to OMObject. Filter, position, step and detach forward to the object three
 * Base steps below the stored base. It declares no attach or save methods of its own, and every
 * status it returns comes straight from that base object.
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
	public class Kostentraeger : Wrap.KostentraegerHandle
	{
		protected Kostentraeger() : base()
		{
		}

		/// <summary>
		/// A null wrapper converts to null, but a wrapper whose Base is null throws as soon as a
		/// conversion needs a deeper step.
		/// </summary>
		public static implicit operator BWBA.Persistente_Aggregate(Kostentraeger inst)
		{
			return ((null != inst) ? inst.Base : null);
		}

		public static implicit operator BWBA.Protokoll_Persistente_Aggregate(Kostentraeger inst)
		{
			return ((null != inst) ? inst.Base.Base : null);
		}

		public static implicit operator OM.OMPersAgg(Kostentraeger inst)
		{
			return ((null != inst) ? inst.Base.Base.Base : null);
		}

		public static implicit operator OM.OMAggregate(Kostentraeger inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMOwner(Kostentraeger inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMAddressable(Kostentraeger inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMObject(Kostentraeger inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base.Base.Base : null);
		}

		private BWBA.Persistente_Aggregate @base;
		public BWBA.Persistente_Aggregate Base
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
        
		public short SelectFilter(OM.OMKeyId keyNr, String filterString, TL.EPosition pos, bool update)
		{
			return this.@base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
		}
        
		/// <summary>
		/// The argument order differs from SelectFilter: the position comes first and there is no
		/// filter string, while the status short is still returned as the base gives it.
		/// </summary>
		public short SelectPosition(TL.EPosition pos, OM.OMKeyId keyNr, bool update)
		{
			return this.@base.Base.Base.SelectPosition(pos, keyNr, update);
		}
        
		public short SelectStep(TL.EPosition pos)
		{
			return this.@base.Base.Base.SelectStep(pos);
		}
        
			
		public void Detach()
		{
			this.@base.Base.Base.Detach();
		}
	}
}

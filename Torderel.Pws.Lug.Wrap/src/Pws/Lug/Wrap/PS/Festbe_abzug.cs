/*
 * Presents a Festbe_abzug record through a Hist_Persistentes_Aggregat base, with implicit
 * conversions for each level of the base chain. Attach, filter, position, step, detach and save
 * forward to the object four Base steps below the stored base. That is one step deeper than the
 * wrappers built on Persistente_Aggregate. Only the base reference is held, so every result and
 * status comes from that object.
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
	public class Festbe_abzug : Wrap.FestbeAbzugHandle
	{
		protected Festbe_abzug() : base()
		{
		}

		/// <summary>
		/// A null wrapper converts to null, but a wrapper whose Base is null throws once a
		/// conversion needs a deeper step.
		/// </summary>
		public static implicit operator BWBA.Hist_Persistentes_Aggregat(Festbe_abzug inst)
		{
			return ((null != inst) ? inst.Base : null);
		}

		public static implicit operator BWBA.Protokoll_Persistente_Aggregate(Festbe_abzug inst)
		{
			return ((null != inst) ? inst.Base.Base : null);
		}

		public static implicit operator OM.OMPersAgg(Festbe_abzug inst)
		{
			return ((null != inst) ? inst.Base.Base.Base : null);
		}

		public static implicit operator OM.OMAggregate(Festbe_abzug inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMOwner(Festbe_abzug inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMAddressable(Festbe_abzug inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMObject(Festbe_abzug inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base.Base.Base : null);
		}

		private BWBA.Hist_Persistentes_Aggregat @base;
		public BWBA.Hist_Persistentes_Aggregat Base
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
        
		public void Attach(OM.OMStorableSet set)
		{
			this.@base.Base.Base.Base.Attach(set);
		}
        
		/// <summary>
		/// The key, the filter string and the position pass through untouched, and the returned
		/// short is whatever the base object reports.
		/// </summary>
		public short SelectFilter(OM.OMKeyId keyNr, String filterString, TL.EPosition pos, bool update)
		{
			return this.@base.Base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
		}
        
		public short SelectPosition(TL.EPosition pos, OM.OMKeyId keyNr, bool update)
		{
			return this.@base.Base.Base.Base.SelectPosition(pos, keyNr, update);
		}
        
		public short SelectStep(TL.EPosition pos)
		{
			return this.@base.Base.Base.Base.SelectStep(pos);
		}
        
			
		public void Detach()
		{
			this.@base.Base.Base.Base.Detach();
		}
        
            
		public short Save(OM.OMOwner part, bool currentObject)
		{
			return this.@base.Base.Base.Base.Save(part, currentObject);
		}
			
		/// <summary>
		/// Save(part) fixes currentObject to true, and Save() also passes a null part, so all three
		/// overloads end in the four-step forward above.
		/// </summary>
		public short Save(OM.OMOwner part)
		{
			return Save(part, true);
		}
			
		public short Save()
		{
			return Save(null, true);
		}
	}
}

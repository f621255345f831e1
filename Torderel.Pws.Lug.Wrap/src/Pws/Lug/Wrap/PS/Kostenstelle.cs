/*
 * Presents a Kostenstelle record through a Persistente_Aggregate base, with implicit conversions
 * for each level of its base chain down to OMObject. Attach, filter, position, step, detach and
 * save all forward to the object three Base steps below the stored base. The wrapper holds only
 * that base reference, so every status it returns is produced by the base object.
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
	public class Kostenstelle : Wrap.KostenstelleHandle
	{
		protected Kostenstelle() : base()
		{
		}

		/// <summary>
		/// A null wrapper converts to null, but a wrapper whose Base is null throws once a
		/// conversion needs a deeper step.
		/// </summary>
		public static implicit operator BWBA.Persistente_Aggregate(Kostenstelle inst)
		{
			return ((null != inst) ? inst.Base : null);
		}

		public static implicit operator BWBA.Protokoll_Persistente_Aggregate(Kostenstelle inst)
		{
			return ((null != inst) ? inst.Base.Base : null);
		}

		public static implicit operator OM.OMPersAgg(Kostenstelle inst)
		{
			return ((null != inst) ? inst.Base.Base.Base : null);
		}

		public static implicit operator OM.OMAggregate(Kostenstelle inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMOwner(Kostenstelle inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMAddressable(Kostenstelle inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMObject(Kostenstelle inst)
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
        
		/// <summary>
		/// Attach and Detach forward to the same object three Base steps down, so they act on the
		/// same base object as the Select and Save calls.
		/// </summary>
		public void Attach(OM.OMStorableSet set)
		{
			this.@base.Base.Base.Attach(set);
		}
        
		public short SelectFilter(OM.OMKeyId keyNr, String filterString, TL.EPosition pos, bool update)
		{
			return this.@base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
		}
        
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
        
            
		public short Save(OM.OMOwner part, bool currentObject)
		{
			return this.@base.Base.Base.Save(part, currentObject);
		}
			
		public short Save(OM.OMOwner part)
		{
			return Save(part, true);
		}
			
		/// <summary>
		/// Equivalent to Save(null, true): it saves with no part given and with currentObject set
		/// to true.
		/// </summary>
		public short Save()
		{
			return Save(null, true);
		}
	}
}

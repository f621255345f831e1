/*
 * Presents a LohnartNameHistorie record through its Persistente_Aggregate base object. Implicit
 * conversions expose each level of the base chain down to OMObject. Attach, filter, position,
 * step, detach and save all forward to the object three Base steps below the stored base. The
 * wrapper keeps no state beyond that base reference, so every result and status comes from the
 * base object.
 */
using System;
using System.Runtime;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.Wrap.PS
{
	public class LohnartNameHistorie : Wrap.LohnartNameHistorieHandle
	{
		protected LohnartNameHistorie() : base()
		{
		}

		/// <summary>
		/// Each conversion returns null for a null wrapper, but only the wrapper itself is checked,
		/// so a non-null wrapper whose Base is null throws at any deeper step.
		/// </summary>
		public static implicit operator BWBA.Persistente_Aggregate(LohnartNameHistorie inst)
		{
			return ((null != inst) ? inst.Base : null);
		}

		public static implicit operator BWBA.Protokoll_Persistente_Aggregate(LohnartNameHistorie inst)
		{
			return ((null != inst) ? inst.Base.Base : null);
		}

		public static implicit operator OM.OMPersAgg(LohnartNameHistorie inst)
		{
			return ((null != inst) ? inst.Base.Base.Base : null);
		}

		public static implicit operator OM.OMAggregate(LohnartNameHistorie inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMOwner(LohnartNameHistorie inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMAddressable(LohnartNameHistorie inst)
		{
			return ((null != inst) ? inst.Base.Base.Base.Base.Base.Base : null);
		}

		public static implicit operator OM.OMObject(LohnartNameHistorie inst)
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
        
		public void Attach(OM.OMStorableSet set)
		{
			this.@base.Base.Base.Attach(set);
		}
        
		/// <summary>
		/// The short status comes back from the base object unchanged, with no check or translation
		/// here.
		/// </summary>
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
			
		/// <summary>
		/// Save(part) and Save() both pass currentObject as true, and Save() also passes a null
		/// part, so every overload ends in the three-step forward above.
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

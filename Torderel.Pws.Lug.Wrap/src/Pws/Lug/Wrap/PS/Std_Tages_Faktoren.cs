/*
 * Presents a native record as a managed object whose persistence behaviour lives in a
 * Hist_Persistentes_Aggregat kept in @base. Implicit conversions hand out @base or one of the
 * ancestors reached by following its Base chain, so an instance can be passed wherever those types
 * are expected. Attaching, record navigation, detaching and saving all forward to the same
 * ancestor three Base steps down, so state changed by one of these calls is what the next one
 * sees.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using Torderel.Pws.Lug.Wrap.BWBA;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS {
    public class Std_Tages_Faktoren
        : StdTagesFaktorenWrapper
    {

      /// <summary>
      /// Protected, so only derived classes can construct one; it adds nothing to the base wrapper
      /// constructor, which starts without a native instance.
      /// </summary>
      protected Std_Tages_Faktoren()
      {
      } // required for derived classes with default constructor

      public static implicit operator Hist_Persistentes_Aggregat(Std_Tages_Faktoren inst)
      {
         return (null == inst) ? null : inst.@base;
      }
      public static implicit operator Protokoll_Persistente_Aggregate(Std_Tages_Faktoren inst)
      {
         return (null == inst) ? null : inst.@base.Base;
      }
      public static implicit operator OMPersAgg(Std_Tages_Faktoren inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base;
      }
      public static implicit operator OMAggregate(Std_Tages_Faktoren inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base;
      }
      public static implicit operator OMOwner(Std_Tages_Faktoren inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base;
      }
      public static implicit operator OMAddressable(Std_Tages_Faktoren inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base.Base;
      }
      public static implicit operator OMObject(Std_Tages_Faktoren inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base.Base.Base;
      }
      /// <summary>
      /// Exposes the wrapped aggregate read-only; deeper layers are reached through its own Base
      /// chain.
      /// </summary>
      public Hist_Persistentes_Aggregat Base { get { return this.@base; } }
      private Hist_Persistentes_Aggregat @base;
      protected override void DisposeBaseTypes()
      {
         var disposableBase = this.@base as IDisposable;
         if (null != disposableBase) disposableBase.Dispose();
      }

      public void Attach(OMStorableSet set) {
        this.@base.Base.Base.Base.Attach(set);
      }
      public Abrechnungsdatum Gueltig_ab {
        get { 
          return this.@base.Gueltig_ab;
        }
		}


      /// <summary>
      /// The update flag is marshalled as a single byte; the Int16 status from the forwarded call
      /// is returned unchanged.
      /// </summary>
      public Int16 SelectFilter(OMKeyId keyNr, String filterString, EPosition pos, 
          [MarshalAs(UnmanagedType.U1)] Boolean update) {
        return this.@base.Base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
      }
      public Int16 SelectPosition(EPosition pos, OMKeyId keyNr, 
          [MarshalAs(UnmanagedType.U1)] Boolean update) {
        return this.@base.Base.Base.Base.SelectPosition(pos, keyNr, update);
      }
      public Int16 SelectStep(EPosition pos) {
        return this.@base.Base.Base.Base.SelectStep(pos);
      }
      public void Detach() {
        this.@base.Base.Base.Base.Detach();
      }

      public Int16 Save(OMOwner part, 
          [MarshalAs(UnmanagedType.U1)] Boolean currentObject) {
        return this.@base.Base.Base.Base.Save(part, currentObject);
      }
      /// <summary>
      /// Defaults currentObject to true; Save() further defaults part to null, so both end in the
      /// two-argument overload.
      /// </summary>
      public Int16 Save(OMOwner part) {
        return Save(part, true);
      }
      public Int16 Save() {
        return Save(null, true);
      }
	}
}

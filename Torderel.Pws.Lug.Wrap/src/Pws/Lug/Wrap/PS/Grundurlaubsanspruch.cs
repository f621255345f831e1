/*
 * Presents a native record as a managed object backed by a Persistente_Aggregate in @base, with
 * implicit conversions to that aggregate and its Base ancestors down to OMObject. Attach, the
 * Select methods, Detach and Save all forward to the OMPersAgg-level object two Base steps below
 * @base, so they act on one shared object; compared with Mitarbeiter it adds Attach.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using Torderel.Pws.Lug.Wrap.BWBA;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS {
    public class Grundurlaubsanspruch
        : GrundurlaubsanspruchWrapper
    {

      /// <summary>
      /// Protected, so only derived classes construct one.
      /// </summary>
      protected Grundurlaubsanspruch()
      {
      } // required for derived classes with default constructor

      public static implicit operator Persistente_Aggregate(Grundurlaubsanspruch inst)
      {
         return (null == inst) ? null : inst.@base;
      }
      public static implicit operator Protokoll_Persistente_Aggregate(Grundurlaubsanspruch inst)
      {
         return (null == inst) ? null : inst.@base.Base;
      }
      public static implicit operator OMPersAgg(Grundurlaubsanspruch inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base;
      }
      public static implicit operator OMAggregate(Grundurlaubsanspruch inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base;
      }
      public static implicit operator OMOwner(Grundurlaubsanspruch inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base;
      }
      public static implicit operator OMAddressable(Grundurlaubsanspruch inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base.Base;
      }
      public static implicit operator OMObject(Grundurlaubsanspruch inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base.Base.Base;
      }
      /// <summary>
      /// Read-only access to the wrapped aggregate.
      /// </summary>
      public Persistente_Aggregate Base { get { return this.@base; } }
      private Persistente_Aggregate @base;
      protected override void DisposeBaseTypes()
      {
         var disposableBase = this.@base as IDisposable;
         if (null != disposableBase) disposableBase.Dispose();
      }

      /// <summary>
      /// Forwards the set to the same object the OMPersAgg conversion returns, which the Select,
      /// Detach and Save calls also use.
      /// </summary>
      public void Attach(OMStorableSet set) {
        this.@base.Base.Base.Attach(set);
      }

      /// <summary>
      /// The update flag is marshalled as one byte; the Int16 status is returned as the forwarded
      /// call gives it.
      /// </summary>
      public Int16 SelectFilter(OMKeyId keyNr, String filterString, EPosition pos, 
          [MarshalAs(UnmanagedType.U1)] Boolean update) {
        return this.@base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
      }
      public Int16 SelectPosition(EPosition pos, OMKeyId keyNr, 
          [MarshalAs(UnmanagedType.U1)] Boolean update) {
        return this.@base.Base.Base.SelectPosition(pos, keyNr, update);
      }
      public Int16 SelectStep(EPosition pos) {
        return this.@base.Base.Base.SelectStep(pos);
      }
      public void Detach() {
        this.@base.Base.Base.Detach();
      }

      public Int16 Save(OMOwner part, 
          [MarshalAs(UnmanagedType.U1)] Boolean currentObject) {
        return this.@base.Base.Base.Save(part, currentObject);
      }
      /// <summary>
      /// Shorter overloads call the base with currentObject true; Save() also passes null for part.
      /// </summary>
      public Int16 Save(OMOwner part) {
        return this.@base.Base.Base.Save(part, true);
      }
      public Int16 Save() {
        return this.@base.Base.Base.Save(null, true);
      }
	}
}

/*
 * Presents a native Mitarbeiter record as a managed object backed by a Persistente_Aggregate in
 * @base. Implicit conversions expose @base and the ancestors along its Base chain down to
 * OMObject. Record navigation, detaching and saving all forward to the OMPersAgg-level object two
 * Base steps below @base, so all of them act on one shared object.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using Torderel.Pws.Lug.Wrap.BWBA;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS {
    public class Mitarbeiter
        : MitarbeiterWrapper
    {

      /// <summary>
      /// Protected so that only derived classes construct it; nothing is added to the base
      /// constructor.
      /// </summary>
      protected Mitarbeiter()
      {
      } // required for derived classes with default constructor

      public static implicit operator Persistente_Aggregate(Mitarbeiter inst)
      {
         return (null == inst) ? null : inst.@base;
      }
      public static implicit operator Protokoll_Persistente_Aggregate(Mitarbeiter inst)
      {
         return (null == inst) ? null : inst.@base.Base;
      }
      public static implicit operator OMPersAgg(Mitarbeiter inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base;
      }
      public static implicit operator OMAggregate(Mitarbeiter inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base;
      }
      public static implicit operator OMOwner(Mitarbeiter inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base;
      }
      public static implicit operator OMAddressable(Mitarbeiter inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base.Base;
      }
      public static implicit operator OMObject(Mitarbeiter inst)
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
      /// Forwards unchanged to the object the OMPersAgg conversion also returns; the update flag
      /// crosses as one byte and the Int16 status comes back as is.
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
      /// Both shorter overloads call the base directly with currentObject true, and Save() also
      /// passes null for part, matching Save(null, true).
      /// </summary>
      public Int16 Save(OMOwner part) {
        return this.@base.Base.Base.Save(part, true);
      }
      public Int16 Save() {
        return this.@base.Base.Base.Save(null, true);
      }
	}
}

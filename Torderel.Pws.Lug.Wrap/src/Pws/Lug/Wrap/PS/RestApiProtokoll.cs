/*
 * Presents a native record as a managed object backed by a Persistente_Aggregate in @base, with
 * implicit conversions to it and to each ancestor along its Base chain. Only positioning, stepping
 * and detaching are offered, each forwarded to the OMPersAgg-level object two Base steps below
 * @base; there is no filter selection, attach or save here.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using Torderel.Pws.Lug.Wrap.BWBA;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS {
    public class RestApiProtokoll
        : RestApiProtokollWrapper
    {

      /// <summary>
      /// Protected, so only derived classes construct one.
      /// </summary>
      protected RestApiProtokoll()
      {
      } // required for derived classes with default constructor

      public static implicit operator Persistente_Aggregate(RestApiProtokoll inst)
      {
         return (null == inst) ? null : inst.@base;
      }
      public static implicit operator Protokoll_Persistente_Aggregate(RestApiProtokoll inst)
      {
         return (null == inst) ? null : inst.@base.Base;
      }
      public static implicit operator OMPersAgg(RestApiProtokoll inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base;
      }
      public static implicit operator OMAggregate(RestApiProtokoll inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base;
      }
      public static implicit operator OMOwner(RestApiProtokoll inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base;
      }
      public static implicit operator OMAddressable(RestApiProtokoll inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base.Base;
      }
      public static implicit operator OMObject(RestApiProtokoll inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base.Base.Base;
      }
      public Persistente_Aggregate Base { get { return this.@base; } }
      private Persistente_Aggregate @base;
      protected override void DisposeBaseTypes()
      {
         var disposableBase = this.@base as IDisposable;
         if (null != disposableBase) disposableBase.Dispose();
      }


      /// <summary>
      /// Passes pos, keyNr and the one-byte update flag through and returns the Int16 status
      /// unchanged.
      /// </summary>
      public Int16 SelectPosition(EPosition pos, OMKeyId keyNr, 
          [MarshalAs(UnmanagedType.U1)] Boolean update) {
        return this.@base.Base.Base.SelectPosition(pos, keyNr, update);
      }
      /// <summary>
      /// Forwards pos to the same object SelectPosition uses and returns its status.
      /// </summary>
      public Int16 SelectStep(EPosition pos) {
        return this.@base.Base.Base.SelectStep(pos);
      }
      public void Detach() {
        this.@base.Base.Base.Detach();
      }
	}
}

/*
 * Presents a native view as a managed object backed by an OMViewPersAgg in @base, with implicit
 * conversions to it and to its Base ancestors down to OMObject. Navigation and detaching forward
 * to the OMPersAgg object one Base step below @base; no attach or save is exposed, so this wrapper
 * offers positioning and detaching only.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS {
    public class MaAuswahlView
        : MaAuswahlViewWrapper
    {

      /// <summary>
      /// Protected, for use by derived classes only.
      /// </summary>
      protected MaAuswahlView()
      {
      } // required for derived classes with default constructor

      public static implicit operator OMViewPersAgg(MaAuswahlView inst)
      {
         return (null == inst) ? null : inst.@base;
      }
      public static implicit operator OMPersAgg(MaAuswahlView inst)
      {
         return (null == inst) ? null : inst.@base.Base;
      }
      public static implicit operator OMAggregate(MaAuswahlView inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base;
      }
      public static implicit operator OMOwner(MaAuswahlView inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base;
      }
      public static implicit operator OMAddressable(MaAuswahlView inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base;
      }
      public static implicit operator OMObject(MaAuswahlView inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base.Base.Base;
      }
      public OMViewPersAgg Base { get { return this.@base; } }
      private OMViewPersAgg @base;
      protected override void DisposeBaseTypes()
      {
         var disposableBase = this.@base as IDisposable;
         if (null != disposableBase) disposableBase.Dispose();
      }


      /// <summary>
      /// All three Select methods pass their arguments through unchanged and return the Int16
      /// status of the OMPersAgg-level call.
      /// </summary>
      public Int16 SelectFilter(OMKeyId keyNr, String filterString, EPosition pos, 
          [MarshalAs(UnmanagedType.U1)] Boolean update) {
        return this.@base.Base.SelectFilter(keyNr, filterString, pos, update);
      }
      public Int16 SelectPosition(EPosition pos, OMKeyId keyNr, 
          [MarshalAs(UnmanagedType.U1)] Boolean update) {
        return this.@base.Base.SelectPosition(pos, keyNr, update);
      }
      public Int16 SelectStep(EPosition pos) {
        return this.@base.Base.SelectStep(pos);
      }
      public void Detach() {
        this.@base.Base.Detach();
      }

	}
}

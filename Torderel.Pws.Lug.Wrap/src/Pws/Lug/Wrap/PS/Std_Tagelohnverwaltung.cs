/*
 * Wraps a native instance whose behaviour sits in an OMAggregate kept in @base and exposes it only
 * through implicit conversions and the Base property. Unlike the other wrappers here it forwards
 * no navigation, attach or save calls itself.
 */
using System;
using System.Security.Authentication;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS {
    public class Std_Tagelohnverwaltung
        : TagelohnverwaltungWrapper
    {

      protected Std_Tagelohnverwaltung()
      {
      } // required for derived classes with default constructor

      public static implicit operator OMAggregate(Std_Tagelohnverwaltung inst)
      {
         return (null == inst) ? null : inst.@base;
      }
      public static implicit operator OMOwner(Std_Tagelohnverwaltung inst)
      {
         return (null == inst) ? null : inst.@base.Base;
      }
      public static implicit operator OMAddressable(Std_Tagelohnverwaltung inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base;
      }
      public static implicit operator OMObject(Std_Tagelohnverwaltung inst)
      {
         return (null == inst) ? null : inst.@base.Base.Base.Base;
      }
      public OMAggregate Base { get { return this.@base; } }
      private OMAggregate @base;
      protected override void DisposeBaseTypes()
      {
         var disposableBase = this.@base as IDisposable;
         if (null != disposableBase) disposableBase.Dispose();
      }

	}
}

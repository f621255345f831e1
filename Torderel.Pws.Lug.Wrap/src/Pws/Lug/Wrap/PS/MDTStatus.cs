/*
 * Wraps an OM.OMOptPersAgg held in @base. Implicit conversions let an MDTStatus stand in for that
 * object or any type further up its Base chain. The wrapped object is disposed through
 * DisposeBaseTypes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS
{
   public class MDTStatus : MDTStatusHandle
   {
      OM.OMOptPersAgg @base;

      protected

      MDTStatus() { }

      #region inheritance-conversions

      public static implicit operator OM.OMOptPersAgg(MDTStatus inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base;
      }

      public static implicit operator OM.OMPersAgg(MDTStatus inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base;
      }

      public static implicit operator OM.OMAggregate(MDTStatus inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base;
      }

      public static implicit operator OM.OMOwner(MDTStatus inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base;
      }

      public static implicit operator OM.OMAddressable(MDTStatus inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base;
      }

      public static implicit operator OM.OMObject(MDTStatus inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base.Base;
      }

      public OM.OMOptPersAgg Base {
         get { return @base; }
      }
      #endregion

      protected override void DisposeBaseTypes() {
         if (null != (IDisposable)@base)
         {
            ((IDisposable)@base).Dispose();
         }
      }
   } // MDTStatus
} // Torderel.Pws.Lug.Wrap.PS

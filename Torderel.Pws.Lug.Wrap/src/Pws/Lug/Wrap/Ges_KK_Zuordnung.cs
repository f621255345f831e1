/*
 * Wraps a BWBA.Persistente_Aggregate behind a disposable native wrapper and exposes storage
 * operations on it. GesKkZuordnung converts implicitly to each type in the aggregate's Base chain.
 * Its Attach, Select, Detach and Save methods all forward to the OMPersAgg level, two Base steps
 * above @base. They return that level's short results unchanged, and the wrapper adds no state of
 * its own between these calls.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
   public partial class GesKkZuordnungNativeWrapper : WrapperBase, System.IDisposable
   {
      private bool disposed;
      private IntPtr nativeInstance;

      protected GesKkZuordnungNativeWrapper() {
         nativeInstance = IntPtr.Zero;
         disposed = false;
      }

      /// <summary>
      /// Finalizer path: passes false, and runs only for instances that were never explicitly
      /// disposed.
      /// </summary>
      ~GesKkZuordnungNativeWrapper() {
         Dispose(false);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
         ReleaseNativeInstance();
      }

      public void Dispose() {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   } // class GesKkZuordnungNativeWrapper
} // namespace Torderel.Pws.Lug.Wrap

namespace Torderel.Pws.Lug.Wrap.PS
{
   public class GesKkZuordnung : GesKkZuordnungNativeWrapper
   {
      BWBA.Persistente_Aggregate @base;

      protected

      GesKkZuordnung()
      { }

      #region inheritance-conversions

      /// <summary>
      /// Null gives null. Each further operator takes one more Base step, from
      /// Protokoll_Persistente_Aggregate one step up to OMObject six steps up.
      /// </summary>
      public static implicit operator BWBA.Persistente_Aggregate(GesKkZuordnung inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base;
      }

      public static implicit operator BWBA.Protokoll_Persistente_Aggregate(GesKkZuordnung inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base;
      }

      public static implicit operator OM.OMPersAgg(GesKkZuordnung inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base;
      }

      public static implicit operator OM.OMAggregate(GesKkZuordnung inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base;
      }

      public static implicit operator OM.OMOwner(GesKkZuordnung inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base;
      }

      public static implicit operator OM.OMAddressable(GesKkZuordnung inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base.Base;
      }

      public static implicit operator OM.OMObject(GesKkZuordnung inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base.Base.Base;
      }

      public BWBA.Persistente_Aggregate Base {
         get { return @base; }
      }
      #endregion

      protected override void DisposeBaseTypes() {
         if (null != ((IDisposable)@base))
         {
            ((IDisposable)@base).Dispose();
         }
      }

      /// <exclude />
      public void Attach(OM.OMStorableSet set){
         // Goes through @base.Base.Base, the OMPersAgg level, like every storage method below.
         @base.Base.Base.Attach(set);
      }
      /// <exclude />
      public short SelectFilter(OM.OMKeyId keyNr, string filterString, TL.EPosition pos
           , [MarshalAs(UnmanagedType.U1)] bool update){
         // keyNr, filterString, pos and update pass through unchanged. The short status comes
         // straight back from OMPersAgg.SelectFilter.
         return @base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
      }
      /// <exclude />
      public short SelectPosition(TL.EPosition pos, OM.OMKeyId keyNr, 
           [MarshalAs(UnmanagedType.U1)] bool update){
         return @base.Base.Base.SelectPosition(pos, keyNr, update);
      }
      /// <exclude />
      public short SelectStep(TL.EPosition pos){
         // Moves by position alone, with no key or update flag, unlike the two selection methods
         // above.
         return @base.Base.Base.SelectStep(pos);
      }
      /// <exclude />
      public void Detach(){
         @base.Base.Base.Detach();
      }
      /// <exclude />
      public short Save(OM.OMOwner part, [MarshalAs(UnmanagedType.U1)] bool currentObject){
         return @base.Base.Base.Save(part, currentObject);
      }
      /// <exclude />
      public short Save(OM.OMOwner part){
         // Defaults currentObject to true, so Save(x) forwards exactly as Save(x, true).
         return @base.Base.Base.Save(part, true);
      }
      /// <exclude />
      public short Save(){
         // Passes a null part typed as OM.OMOwner, with currentObject true. The cast gives the
         // null a type, so the two-argument Save overload is chosen.
         return @base.Base.Base.Save((OM.OMOwner)null, true);
      }
   }
} // Torderel.Pws.Lug.Wrap.PS

/*
 * Wraps a BWBA.Persistente_Aggregate behind a disposable native wrapper. Betriebsstaette converts
 * implicitly to every type in that aggregate's Base chain. It forwards selection by filter,
 * position, step or new record, and saving, to the OMPersAgg level two Base steps above @base.
 * Each of these returns a short status; the boolean from SelectNew is turned into 1 or 0 to match.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
   public partial class BetriebsstaetteNativeWrapper : WrapperBase, System.IDisposable
   {
      private bool disposed;
      private IntPtr nativeInstance;

      protected BetriebsstaetteNativeWrapper() {
         nativeInstance = IntPtr.Zero;
         disposed = false;
      }

      ~BetriebsstaetteNativeWrapper() {
         Dispose(false);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
         // Both the finalizer and Dispose() end here, so native release follows one path whatever
         // the disposing flag.
         ReleaseNativeInstance();
      }

      public void Dispose() {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   } // class BetriebsstaetteNativeWrapper
} // namespace Torderel.Pws.Lug.Wrap

namespace Torderel.Pws.Lug.Wrap.PS
{
   public class Betriebsstaette : BetriebsstaetteNativeWrapper
   {
      BWBA.Persistente_Aggregate @base;

      protected

      Betriebsstaette()
      { }

      #region inheritance-conversions

      /// <summary>
      /// Null converts to null. Each later operator follows one more Base link, so
      /// Protokoll_Persistente_Aggregate is one step up and OMObject six.
      /// </summary>
      public static implicit operator BWBA.Persistente_Aggregate(Betriebsstaette inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base;
      }

      public static implicit operator BWBA.Protokoll_Persistente_Aggregate(Betriebsstaette inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base;
      }

      public static implicit operator OM.OMPersAgg(Betriebsstaette inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base;
      }

      public static implicit operator OM.OMAggregate(Betriebsstaette inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base;
      }

      public static implicit operator OM.OMOwner(Betriebsstaette inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base;
      }

      public static implicit operator OM.OMAddressable(Betriebsstaette inst) {
         return (object.ReferenceEquals(null, inst)) ? null : inst.@base.Base.Base.Base.Base.Base;
      }

      public static implicit operator OM.OMObject(Betriebsstaette inst) {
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
      public short SelectFilter(OM.OMKeyId keyNr, string filterString, TL.EPosition pos
           , [MarshalAs(UnmanagedType.U1)] bool update){
         // Arguments and the returned status pass through unchanged to OMPersAgg.SelectFilter.
         return @base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
      }
      /// <exclude />
      public short SelectPosition(TL.EPosition pos, OM.OMKeyId keyNr, 
           [MarshalAs(UnmanagedType.U1)] bool update){
         return @base.Base.Base.SelectPosition(pos, keyNr, update);
      }
      /// <exclude />
      public short SelectStep(TL.EPosition pos){
         return @base.Base.Base.SelectStep(pos);
      }
      /// <exclude />
      public short SelectNew(){
         // Turns the boolean from OMPersAgg.SelectNew into a status: true becomes 1 and false
         // becomes 0, matching the short returned by the other select methods.
         return (short) (@base.Base.Base.SelectNew() ? 1 : 0);
      }
      /// <exclude />
      public short Save(OM.OMOwner part, [MarshalAs(UnmanagedType.U1)] bool currentObject){
         return @base.Base.Base.Save(part, currentObject);
      }
      /// <exclude />
      public short Save(OM.OMOwner part){
         // Defaults currentObject to true, so Save(part) forwards as Save(part, true).
         return @base.Base.Base.Save(part, true);
      }
      /// <exclude />
      public short Save(){
         // Passes a null OM.OMOwner part with currentObject true. The cast gives the null a type
         // so the two-argument overload is chosen.
         return @base.Base.Base.Save((OM.OMOwner)null, true);
      }
   }
} // Torderel.Pws.Lug.Wrap.PS

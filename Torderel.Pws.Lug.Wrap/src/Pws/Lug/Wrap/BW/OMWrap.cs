/*
 * Wraps native business objects (the firm, the client overview, central institutions and a general
 * meta supplement) as managed classes that each hold their nearest ancestor wrapper in @base. Each
 * class offers an implicit conversion to every ancestor type by walking the Base chain one step
 * further per level. Members such as objectId, SelectPosition, Attach and Detach are forwarded to
 * the ancestor two Base steps above @base. Each *Wrapper partial class keeps a native pointer that
 * starts as null and is released through ReleaseNativeInstance both on explicit disposal and from
 * the finalizer. DisposeBaseTypes disposes the embedded @base separately.
 */
using System;
using Torderel.Pws.Lug.Wrap.BW;
using Torderel.Pws.Lug.Wrap.TL;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace Torderel.Pws.Lug.Wrap.BW{
 /// <summary>
 /// Adds no members to OwnerSetWrapper, and its protected constructor means only a derived class,
 /// such as the one in namespace c, can create an instance.
 /// </summary>
 public unsafe class OMTypedOwnerSet_Mandantenuebersicht : Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper{
  protected OMTypedOwnerSet_Mandantenuebersicht():base(){
  }
 }
 public unsafe class Kanzlei : KanzleiWrapper{
  /// <summary>
  /// Every conversion operator and forwarded member of Kanzlei reads this reference, so it is the
  /// only link to the ancestor chain.
  /// </summary>
  private Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate @base;
  protected Kanzlei(){
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate(Kanzlei inst){
   Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate ret;
   // A null Kanzlei converts to null instead of dereferencing @base, so conversions can be applied
   // to possibly null references.
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate(Kanzlei inst){
   Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Kanzlei inst){
   Torderel.Pws.Lug.Wrap.OM.OMPersAgg ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Kanzlei inst){
   Torderel.Pws.Lug.Wrap.OM.OMAggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Kanzlei inst){
   Torderel.Pws.Lug.Wrap.OM.OMOwner ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Kanzlei inst){
   Torderel.Pws.Lug.Wrap.OM.OMAddressable ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kanzlei inst){
   Torderel.Pws.Lug.Wrap.OM.OMObject ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base.Base.Base;
   }
   return ret;
  }
  public Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate Base{
   get{
    return @base;
   }
  }
  protected override void DisposeBaseTypes(){
   IDisposable disposable=(IDisposable)@base;
   if(disposable!=null)disposable.Dispose();
  }
  public Torderel.Pws.Lug.Wrap.OM.OMObjectId objectId{
   get{
    return @base.Base.Base.objectId;
   }
  }
  /// <summary>
  /// The update flag is marshalled as a one-byte boolean across the native boundary, and the short
  /// result from the ancestor is returned unchanged.
  /// </summary>
  public short SelectPosition(Torderel.Pws.Lug.Wrap.TL.EPosition pos,Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr,[MarshalAs(UnmanagedType.U1)] bool update){
   return @base.Base.Base.SelectPosition(pos,keyNr,update);
  }
 }
 /// <summary>
 /// Uses the same Persistente_Aggregate chain and null handling as Kanzlei, and additionally
 /// forwards Attach and Detach.
 /// </summary>
 public unsafe class Mandantenuebersicht : MandantenuebersichtWrapper{
  private Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate @base;
  protected Mandantenuebersicht(){
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate(Mandantenuebersicht inst){
   Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate(Mandantenuebersicht inst){
   Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Mandantenuebersicht inst){
   Torderel.Pws.Lug.Wrap.OM.OMPersAgg ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Mandantenuebersicht inst){
   Torderel.Pws.Lug.Wrap.OM.OMAggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Mandantenuebersicht inst){
   Torderel.Pws.Lug.Wrap.OM.OMOwner ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Mandantenuebersicht inst){
   Torderel.Pws.Lug.Wrap.OM.OMAddressable ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Mandantenuebersicht inst){
   Torderel.Pws.Lug.Wrap.OM.OMObject ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base.Base.Base;
   }
   return ret;
  }
  public Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate Base{
   get{
    return @base;
   }
  }
  protected override void DisposeBaseTypes(){
   IDisposable disposable=(IDisposable)@base;
   if(disposable!=null)disposable.Dispose();
  }
  public short SelectPosition(Torderel.Pws.Lug.Wrap.TL.EPosition pos,Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr,[MarshalAs(UnmanagedType.U1)] bool update){
   return @base.Base.Base.SelectPosition(pos,keyNr,update);
  }
  public void Attach(Torderel.Pws.Lug.Wrap.OM.OMStorableSet set){
   @base.Base.Base.Attach(set);
  }
  public void Detach(){
   @base.Base.Base.Detach();
  }
 }
 public unsafe class CDlGeneralMetaSupplement : CDlGeneralMetaSupplementWrapper{
  private Torderel.Pws.Lug.Wrap.MOFL.CDlStimMetaSupplement @base;
  protected CDlGeneralMetaSupplement(){
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.MOFL.CDlStimMetaSupplement(CDlGeneralMetaSupplement inst){
   Torderel.Pws.Lug.Wrap.MOFL.CDlStimMetaSupplement ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base;
   }
   return ret;
  }
  public Torderel.Pws.Lug.Wrap.MOFL.CDlStimMetaSupplement Base{
   get{
    return @base;
   }
  }
  protected override void DisposeBaseTypes(){
   IDisposable disposable=(IDisposable)@base;
   if(disposable!=null)disposable.Dispose();
  }
  /// <summary>
  /// eAll covers bits 0 to 7 (255), and the other constants use bits from 256 upward, so they can
  /// be combined with it in one int mask.
  /// </summary>
  public static int eAll=255;
  public static int eMaStrasseHsnr=256;
  public static int eKrankheitszeiten=512;
  /// <summary>
  /// 768 equals 256 plus 512, so eImport is eMaStrasseHsnr combined with eKrankheitszeiten.
  /// </summary>
  public static int eImport=768;
  public static int eConnectErweiterungen=1024;
  public static int eSchnellerfassung=4096;
  public static int eProtokollierungFlagTrafo=16384;
  public static int eProtokollierungFlag=32768;
  public static int eMaskensprung=512;
  /// <summary>
  /// 21504 equals 16384 plus 4096 plus 1024, so eConnectAll combines eProtokollierungFlagTrafo,
  /// eSchnellerfassung and eConnectErweiterungen.
  /// </summary>
  public static int eConnectAll=21504;
 }
}
namespace Torderel.Pws.Lug.Wrap.ZI{
 /// <summary>
 /// Follows the same seven-level Persistente_Aggregate chain as Kanzlei and serves as the embedded
 /// ancestor of Zentrale_Institution.
 /// </summary>
 public unsafe class CDlZiBasis : CDlZiBasisWrapper{
  private Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate @base;
  protected CDlZiBasis(){
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate(CDlZiBasis inst){
   Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate(CDlZiBasis inst){
   Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(CDlZiBasis inst){
   Torderel.Pws.Lug.Wrap.OM.OMPersAgg ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(CDlZiBasis inst){
   Torderel.Pws.Lug.Wrap.OM.OMAggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(CDlZiBasis inst){
   Torderel.Pws.Lug.Wrap.OM.OMOwner ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(CDlZiBasis inst){
   Torderel.Pws.Lug.Wrap.OM.OMAddressable ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(CDlZiBasis inst){
   Torderel.Pws.Lug.Wrap.OM.OMObject ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base.Base.Base;
   }
   return ret;
  }
  public Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate Base{
   get{
    return @base;
   }
  }
  protected override void DisposeBaseTypes(){
   IDisposable disposable=(IDisposable)@base;
   if(disposable!=null)disposable.Dispose();
  }
 }
 /// <summary>
 /// Adds one level in front of the Kanzlei-style chain by holding a CDlZiBasis, so each conversion
 /// needs one more .Base step than in CDlZiBasis.
 /// </summary>
 public unsafe class Zentrale_Institution : ZentraleInstitutionWrapper{
  private CDlZiBasis @base;
  protected Zentrale_Institution(){
  }
  public static implicit operator CDlZiBasis(Zentrale_Institution inst){
   CDlZiBasis ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate(Zentrale_Institution inst){
   Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate(Zentrale_Institution inst){
   Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Zentrale_Institution inst){
   Torderel.Pws.Lug.Wrap.OM.OMPersAgg ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Zentrale_Institution inst){
   Torderel.Pws.Lug.Wrap.OM.OMAggregate ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Zentrale_Institution inst){
   Torderel.Pws.Lug.Wrap.OM.OMOwner ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Zentrale_Institution inst){
   Torderel.Pws.Lug.Wrap.OM.OMAddressable ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base.Base.Base;
   }
   return ret;
  }
  public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Zentrale_Institution inst){
   Torderel.Pws.Lug.Wrap.OM.OMObject ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base.Base.Base.Base.Base;
   }
   return ret;
  }
  public CDlZiBasis Base{
   get{
    return @base;
   }
  }
  protected override void DisposeBaseTypes(){
   IDisposable disposable=(IDisposable)@base;
   if(disposable!=null)disposable.Dispose();
  }
 }
}
namespace Torderel.Pws.Lug.Wrap{
 public unsafe partial class KanzleiWrapper : WrapperBase,IDisposable{
  /// <summary>
  /// Initialised to false and not otherwise read or written by the code here.
  /// </summary>
  private bool disposed;
  /// <summary>
  /// Typed pointer to the native Kanzlei, set to null by the constructor.
  /// </summary>
  private Kanzlei* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  /// <summary>
  /// Starts with no native object attached, so nativeInstance is null until something assigns it.
  /// </summary>
  protected KanzleiWrapper():base(){
   nativeInstance=null;
   disposed=false;
  }
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
   if(disposing){
    ReleaseNativeInstance();
   }else{
    ReleaseNativeInstance();
   }
  }
  /// <summary>
  /// Runs only if Dispose() was not called, because Dispose() suppresses finalization.
  /// </summary>
  ~KanzleiWrapper(){
   Dispose(false);
  }
  /// <summary>
  /// Suppressing finalization after the release keeps the finalizer from running Dispose(false) a
  /// second time.
  /// </summary>
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
 public unsafe partial class MandantenuebersichtWrapper : WrapperBase,IDisposable{
  /// <summary>
  /// Follows the same disposal pattern as KanzleiWrapper, over a pointer to the native
  /// Mandantenuebersicht.
  /// </summary>
  private bool disposed;
  private Mandantenuebersicht* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected MandantenuebersichtWrapper():base(){
   nativeInstance=null;
   disposed=false;
  }
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
   if(disposing){
    ReleaseNativeInstance();
   }else{
    ReleaseNativeInstance();
   }
  }
  ~MandantenuebersichtWrapper(){
   Dispose(false);
  }
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
 public unsafe partial class CDlGeneralMetaSupplementWrapper : WrapperBase,IDisposable{
  /// <summary>
  /// Follows the same disposal pattern as KanzleiWrapper, over a pointer to the native
  /// CDlGeneralMetaSupplement.
  /// </summary>
  private bool disposed;
  private CDlGeneralMetaSupplement* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected CDlGeneralMetaSupplementWrapper():base(){
   nativeInstance=null;
   disposed=false;
  }
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
   if(disposing){
    ReleaseNativeInstance();
   }else{
    ReleaseNativeInstance();
   }
  }
  ~CDlGeneralMetaSupplementWrapper(){
   Dispose(false);
  }
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
 public unsafe partial class CDlZiBasisWrapper : WrapperBase,IDisposable{
  /// <summary>
  /// Follows the same disposal pattern as KanzleiWrapper, over a pointer to the native CDlZiBasis.
  /// </summary>
  private bool disposed;
  private CDlZiBasis* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected CDlZiBasisWrapper():base(){
   nativeInstance=null;
   disposed=false;
  }
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
   if(disposing){
    ReleaseNativeInstance();
   }else{
    ReleaseNativeInstance();
   }
  }
  ~CDlZiBasisWrapper(){
   Dispose(false);
  }
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
 public unsafe partial class ZentraleInstitutionWrapper : WrapperBase,IDisposable{
  /// <summary>
  /// Follows the same disposal pattern as KanzleiWrapper, over a pointer to the native
  /// Zentrale_Institution.
  /// </summary>
  private bool disposed;
  private Zentrale_Institution* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected ZentraleInstitutionWrapper():base(){
   nativeInstance=null;
   disposed=false;
  }
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
   if(disposing){
    ReleaseNativeInstance();
   }else{
    ReleaseNativeInstance();
   }
  }
  ~ZentraleInstitutionWrapper(){
   Dispose(false);
  }
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
 public unsafe partial class KrankenkasseWrapper : WrapperBase,IDisposable{
  /// <summary>
  /// Follows the same disposal pattern as KanzleiWrapper, over a pointer to a native Krankenkasse.
  /// </summary>
  private bool disposed;
  private Krankenkasse* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected KrankenkasseWrapper():base(){
   nativeInstance=null;
   disposed=false;
  }
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
   if(disposing){
    ReleaseNativeInstance();
   }else{
    ReleaseNativeInstance();
   }
  }
  ~KrankenkasseWrapper(){
   Dispose(false);
  }
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
}
namespace Torderel.Pws.Lug.Wrap.OM{
 public unsafe class OwnerSetWrapper : OMNativeWrapper{
  private OMOwnerSet @base;
  protected OwnerSetWrapper():base(){
  }
  public static implicit operator OMObject(OwnerSetWrapper inst){
   OMObject ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base.Base.Base.Base;
   }
   return ret;
  }
  public OMOwnerSet Base{
   get{
    return @base;
   }
  }
  protected override void DisposeBaseTypes(){
   IDisposable disposable=(IDisposable)@base;
   if(disposable!=null)disposable.Dispose();
  }
  /// <summary>
  /// Calls ConvToSQL on the OMObject-level ancestor, the same object the conversion above returns,
  /// and passes its string back unchanged.
  /// </summary>
  public string ConvToSQL(){
   return @base.Base.Base.ConvToSQL();
  }
 }
}
namespace Torderel.Pws.Lug.Wrap{
 public unsafe partial class OMNativeWrapper : WrapperBase,IDisposable{
  private bool disposed;
  /// <summary>
  /// Follows the same disposal pattern as KanzleiWrapper, and the pointer type here is NativeOwnerSet.
  /// </summary>
  private NativeOwnerSet* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected OMNativeWrapper():base(){
   nativeInstance=null;
   disposed=false;
  }
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
   if(disposing){
    ReleaseNativeInstance();
   }else{
    ReleaseNativeInstance();
   }
  }
  ~OMNativeWrapper(){
   Dispose(false);
  }
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
}
namespace c{
 /// <summary>
 /// Unlike the other classes here, it has a public constructor, so it can be instantiated directly.
 /// </summary>
 internal unsafe class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Mandantenuebersicht : Torderel.Pws.Lug.Wrap.BW.OMTypedOwnerSet_Mandantenuebersicht{
  public dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Mandantenuebersicht():base(){
  }
  /// <summary>
  /// Calls static helpers of OwnerSetWrapper and the ConvToSQL path, using this instance cast along
  /// its chain, and discards every result.
  /// </summary>
  public void DummyMethod(){
   // The cast to OMNativeWrapper makes GetWrappedNativeInstance resolve on that base class, and
   // its native pointer is then passed to CreateInstance.
   Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper.CreateInstance(((Torderel.Pws.Lug.Wrap.OMNativeWrapper)this).GetWrappedNativeInstance());
   // First casts to OwnerSetWrapper, then applies its implicit conversion to OMObject, so the call
   // goes through @base.Base.Base.
   Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)(Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper)this);
   Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)(Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper)this);
   // ReinterpretCast is called once for each level of the Base chain, from the OMOwnerSet itself
   // up four steps.
   Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper.ReinterpretCast(Base);
   Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper.ReinterpretCast(Base.Base);
   Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper.ReinterpretCast(Base.Base.Base);
   Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper.ReinterpretCast(Base.Base.Base.Base);
   Torderel.Pws.Lug.Wrap.OM.OwnerSetWrapper.CreateInstance();
   Base.Base.Base.ConvToSQL();
  }
 }
}

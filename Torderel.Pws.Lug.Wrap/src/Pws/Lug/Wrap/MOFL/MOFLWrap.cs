/*
 * Exposes the engine's attribute, persistent-aggregate and key-segment metadata to .NET by reading
 * fields straight out of the wrapped native object. Each property takes the pointer from
 * GetTypedWrappedNativeInstance, adds a fixed byte offset and reinterprets the memory there as an
 * int, a ushort or a pointer to a null-terminated 8-bit string. StimMetaConnectionAttribute also
 * embeds a StimMetaAttribute in @base, converts to it implicitly and forwards SubAttributeArray to
 * it. The *Wrapper classes below release their native pointer through ReleaseNativeInstance from
 * both Dispose and the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
namespace Torderel.Pws.Lug.Wrap.MOFL{
 public unsafe partial class StimMetaConnectionAttribute : StimMetaConnectionAttributeHandle{
  private StimMetaAttribute @base;
  /// <summary>
  /// The underlying type is int so that a value read from native memory can be cast to this enum
  /// directly.
  /// </summary>
  public enum ESpecialConnection : int{
   eNone=0,eNation=1,eKostenStellenVerteilung=2,eFilter=3,eMdtFilter=4,eAusgeuebteTaetigkeit=5,
   None=eNone,ReplaceTwoBackSelectionCurrent=6,ReplaceTwoBackSelectionBase=7,ReplaceActualVariant=8,VarianteOrRedundant=9,DataStandAndReplacement=10
  }
  protected StimMetaConnectionAttribute():base(){
  }
  /// <summary>
  /// A null attribute converts to null, and otherwise the embedded StimMetaAttribute is returned as
  /// is.
  /// </summary>
  public static implicit operator StimMetaAttribute(StimMetaConnectionAttribute inst){
   StimMetaAttribute ret;
   if(Object.ReferenceEquals(null,inst))ret=null;
   else{
    ret=inst.@base;
   }
   return ret;
  }
  public StimMetaAttribute Base{
   get{
    return @base;
   }
  }
  protected override void DisposeBaseTypes(){
   IDisposable disposable=(IDisposable)@base;
   if(disposable!=null)disposable.Dispose();
  }
  public string ParentClass{
   get{
    // Reads the 4-byte pointer slot at byte offset 88 of the native object. A null pointer gives null.
    // Otherwise Module1.PtrToString copies the text it stands for, so later changes to native memory
    // do not show in the returned string.
    sbyte* text=(sbyte*)*(int*)((byte*)GetTypedWrappedNativeInstance()+88);
    return text!=null?Module1.PtrToString(text):null;
   }
  }
  public string SetAttriplex{
   get{
    // Same pointer-to-string read as ParentClass, from byte offset 92.
    sbyte* text=(sbyte*)*(int*)((byte*)GetTypedWrappedNativeInstance()+92);
    return text!=null?Module1.PtrToString(text):null;
   }
  }
  public StimMetaConnectionAttribute.ESpecialConnection SpecialConnection{
   get{
    // Reads a 32-bit int at offset 84 and casts it without checking the range, so a stored 7 comes
    // back as an unnamed value (ESpecialConnection)7.
    return (StimMetaConnectionAttribute.ESpecialConnection)(*(int*)((byte*)GetTypedWrappedNativeInstance()+84));
   }
  }
  public System.Collections.Generic.IEnumerable<StimMetaAttribute> SubAttributeArray{
   get{
    // Returns the embedded attribute's enumeration itself, with no copy made.
    return @base.SubAttributeArray;
   }
  }
 }
 public unsafe partial class StimMetaPersagg : PersaggWrapper{
  protected StimMetaPersagg():base(){
  }
  public string SetAttriplex{
   get{
    // Same pointer-to-string read as in StimMetaConnectionAttribute, here from byte offset 12 of
    // the native persistent aggregate.
    sbyte* text=(sbyte*)*(int*)((byte*)GetTypedWrappedNativeInstance()+12);
    return text!=null?Module1.PtrToString(text):null;
   }
  }
  public string SelectFilter{
   get{
    // Reads the string pointer at offset 16, with null for a null pointer.
    sbyte* text=(sbyte*)*(int*)((byte*)GetTypedWrappedNativeInstance()+16);
    return text!=null?Module1.PtrToString(text):null;
   }
  }
  public string Name{
   get{
    // The string pointer sits at offset 0, so the native pointer is dereferenced directly without
    // adding an offset.
    sbyte* text=(sbyte*)*(int*)GetTypedWrappedNativeInstance();
    return text!=null?Module1.PtrToString(text):null;
   }
  }
  public int ClassId{
   get{
    // Reads an unsigned 16-bit value at offset 4 and widens it, so the result is always 0 to
    // 65535, for example 65535 rather than -1.
    return *(ushort*)((byte*)GetTypedWrappedNativeInstance()+4);
   }
  }
 }
 public unsafe partial class StimMetaKeySegment : KeySegmentWrapper{
  protected StimMetaKeySegment():base(){
  }
  public string Attriplex{
   get{
    // Reads the string pointer at byte offset 4 of the native key segment, with null for a null
    // pointer.
    sbyte* text=(sbyte*)*(int*)((byte*)GetTypedWrappedNativeInstance()+4);
    return text!=null?Module1.PtrToString(text):null;
   }
  }
  public int FieldId{
   get{
    // Reads a signed 32-bit int at offset 16, so negative values come through unchanged.
    return *(int*)((byte*)GetTypedWrappedNativeInstance()+16);
   }
  }
 }
 /// <summary>
 /// Adds no members, and its protected constructor allows creation only through a derived class.
 /// </summary>
 public unsafe class StimMetaAttributeNavigator : AttributeNavigatorWrapper{
  protected StimMetaAttributeNavigator():base(){
  }
 }
 public unsafe class StimMetaGroupNavigator : GroupNavigatorWrapper{
  protected StimMetaGroupNavigator():base(){
  }
 }
 public unsafe class CDlStimMetaSupplement : CDlStimMetaSupplementWrapper{
  protected CDlStimMetaSupplement():base(){
  }
 }
}
namespace Torderel.Pws.Lug.Wrap{
 public unsafe partial class KeySegmentWrapper : WrapperBase,IDisposable{
  /// <summary>
  /// Same disposal pattern as the other wrappers, over a StimMetaKeySegment pointer. The flag is
  /// initialised to false and not otherwise read or written here.
  /// </summary>
  private bool disposed;
  private StimMetaKeySegment* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected KeySegmentWrapper():base(){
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
  ~KeySegmentWrapper(){
   Dispose(false);
  }
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
 public unsafe partial class PersaggWrapper : WrapperBase,IDisposable{
  /// <summary>
  /// Same disposal pattern, over a StimMetaPersagg pointer that the constructor sets to null.
  /// </summary>
  private bool disposed;
  private StimMetaPersagg* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected PersaggWrapper():base(){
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
  ~PersaggWrapper(){
   Dispose(false);
  }
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
 public unsafe partial class AttributeNavigatorWrapper : WrapperBase,IDisposable{
  /// <summary>
  /// Same disposal pattern, over a StimMetaAttributeNavigator pointer.
  /// </summary>
  private bool disposed;
  private StimMetaAttributeNavigator* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected AttributeNavigatorWrapper():base(){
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
  ~AttributeNavigatorWrapper(){
   Dispose(false);
  }
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
 public unsafe partial class GroupNavigatorWrapper : WrapperBase,IDisposable{
  /// <summary>
  /// Same disposal pattern, over a StimMetaGroupNavigator pointer.
  /// </summary>
  private bool disposed;
  private StimMetaGroupNavigator* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected GroupNavigatorWrapper():base(){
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
  ~GroupNavigatorWrapper(){
   Dispose(false);
  }
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
 public unsafe partial class CDlStimMetaSupplementWrapper : WrapperBase,IDisposable{
  private bool disposed;
  private CDlStimMetaSupplement* nativeInstance;
  private void DestroyNativeInstance(){
   ReleaseNativeInstance();
  }
  protected CDlStimMetaSupplementWrapper():base(){
   nativeInstance=null;
   disposed=false;
  }
  /// <summary>
  /// Both branches call ReleaseNativeInstance, so explicit disposal and finalization release the
  /// native CDlStimMetaSupplement in the same way.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
   if(disposing){
    ReleaseNativeInstance();
   }else{
    ReleaseNativeInstance();
   }
  }
  ~CDlStimMetaSupplementWrapper(){
   Dispose(false);
  }
  /// <summary>
  /// Suppressing finalization after the release keeps the finalizer from running Dispose(false)
  /// again.
  /// </summary>
  public void Dispose(){
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }
}

/*
 * Declares MDT_Ausfallschluessel and its nested ASF_PseudoAttr, whose two properties read fields
 * directly from the wrapped native memory.
 */
using System;
using System.Security.Authentication;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS {
    public unsafe class MDT_Ausfallschluessel
        : AusfallschluesselWrapper
    {

      protected MDT_Ausfallschluessel()
      {
      } // required for derived classes with default constructor

      public unsafe class ASF_PseudoAttr
          : PseudoAttrWrapper
      {

          protected ASF_PseudoAttr()
          {
          } // required for derived classes with default constructor

          /// <summary>
          /// Reads the first pointer-sized field of the native instance as a char pointer; null
          /// yields null, otherwise Module1.ToManagedString converts it.
          /// </summary>
          public unsafe string AsKuerzel
          {

            get {
                sbyte* converted = (sbyte*)*(int*) GetTypedWrappedNativeInstance();
                return (converted == null) ? null : Module1.ToManagedString(converted);
            }
          } 

          public unsafe Int32 ZusatzangabenKrank
          {

            get {
                // Reads a 32-bit integer at byte offset 48 of the native instance on every access.
                return *(int*)((byte*)GetTypedWrappedNativeInstance() + 48);
            }
	      }
	  }
	}
}

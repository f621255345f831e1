/*
 * Wraps an enumerable value on top of EnumerationWrapper and links it to an OMDataType supertype,
 * with OMObject one step further up. The casts and Base expose that chain, and DisposeBaseTypes
 * disposes the direct supertype. The three SetFromOFL overloads forward to the matching overloads
 * on the supertype and return its bool result. Defaults for an omitted validate flag or format
 * therefore come from OMDataType, not from this class.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    /// <HTML>
    ///  A feature can be specified enumerable. An enumerable feature 
    ///  is always restricted to occur as one of the registered values
    /// </HTML>
    /// </summary>
    public class OMEnumeration : EnumerationWrapper
    {
        /// <summary>
        /// Direct supertype; SetFromOFL and the OMObject cast read through it.
        /// </summary>
        private OMDataType @base = null;


        protected OMEnumeration() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(OMEnumeration inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        /// <summary>
        /// A null enumeration gives null; otherwise the result is the OMDataType's Base.
        /// </summary>
        public static implicit operator OMObject(OMEnumeration inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMDataType Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            // Disposes the OMDataType level only; a null field is skipped.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }

        // ================================================
        //  pufixed methods & functions:
        // ================================================
        public /*virtual*/ bool SetFromOFL(string oflString,bool validate,Torderel.Pws.Lug.Wrap.TL.TLOutputFormat ofFormat)
            { return @base.SetFromOFL(oflString,validate,ofFormat); }
        /// <summary>
        /// No format is passed, so OMDataType's two-argument overload decides the format.
        /// </summary>
        public /*virtual*/ bool SetFromOFL(string oflString,bool validate)
            { return @base.SetFromOFL(oflString,validate); }
        /// <summary>
        /// Forwards the string alone; validation and format are left to the supertype's
        /// one-argument overload.
        /// </summary>
        public /*virtual*/ bool SetFromOFL(string oflString)
            { return @base.SetFromOFL(oflString); }
    }
}

/*
 * Wraps the data-type level shared by single-valued containers on top of DataTypeWrapper and links
 * it to an OMObject supertype. The implicit cast and Base expose that supertype, and
 * DisposeBaseTypes disposes it. The parameterless ConvToStr calls the one-argument overload with a
 * null format. OMObjectId, the DT value wrappers, OMEnumeration and OMStorableSet each hold an
 * OMDataType as their own supertype and reach OMObject through its Base.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  OMDataType is the base class which is the supertype of all OM
    ///  container classes with a single string value.
    /// </summary>
    public partial class OMDataType : DataTypeWrapper
    {
        /// <summary>
        /// Supertype returned by the cast and Base and disposed in DisposeBaseTypes.
        /// </summary>
        private OMObject @base = null;


        protected OMDataType() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMObject(OMDataType inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMObject Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            // A null supertype is skipped, so a wrapper without one disposes nothing here.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }

        // ================================================
        //  pufixed methods & functions:
        // ================================================
        public /*virtual*/ string ConvToStr()
            { return  ConvToStr((string)null); }
    }
}

/*
 * Wraps an object identifier on top of ObjectIdWrapper and links it to an OMDataType supertype,
 * which in turn holds an OMObject. The casts walk that chain, and DisposeBaseTypes disposes the
 * direct supertype. Both ConvToStr overloads forward to the supertype's ConvToStr, and omitting
 * the format is the same as passing null.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  Identifier of a container
    /// </summary>
    public class OMObjectId : ObjectIdWrapper
    {
        /// <summary>
        /// Direct supertype; ConvToStr and the OMObject cast read through it, so it must be set
        /// before either is called on a non-null identifier.
        /// </summary>
        private OMDataType @base = null;


        protected OMObjectId() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(OMObjectId inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        public static implicit operator OMObject(OMObjectId inst)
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
            // Disposes only the OMDataType level; a null field is skipped.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }

        // ================================================
        //  pufixed methods & functions:
        // ================================================
        public /*virtual*/ string ConvToStr()
            { return @base.ConvToStr((string)null); }
        /// <summary>
        /// The format, null included, is passed unchanged, and the string is returned as the
        /// supertype produces it.
        /// </summary>
        public /*virtual*/ string ConvToStr(string format)
            { return @base.ConvToStr(format); }
    }
}

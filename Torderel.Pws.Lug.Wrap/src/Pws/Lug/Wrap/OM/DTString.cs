/*
 * Wraps a string value container on top of DTStringWrapper and links it to an OMDataType
 * supertype, and through that to OMObject. The casts and Base expose the chain, and
 * DisposeBaseTypes disposes the direct supertype. An implicit conversion to string returns
 * Value(), so a DTString can be passed wherever a string is expected.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  The DTString represents an string container. See also 
    ///  <A HREF="clip_dmzm.htm">Clip Common Dam ZM Interface</A> for details.
    /// </summary>
    public partial class DTString : DTStringWrapper
    {
        /// <summary>
        /// Direct supertype returned by Base and the OMDataType cast.
        /// </summary>
        private OMDataType @base = null;


        protected DTString() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(DTString inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        /// <summary>
        /// A null DTString gives null; otherwise two steps up to the OMObject held by the
        /// OMDataType.
        /// </summary>
        public static implicit operator OMObject(DTString inst)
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
            // Only the OMDataType level is disposed; a null field is skipped.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }

        // ================================================
        //  pufixed methods & functions:
        // ================================================
        public static implicit operator string(DTString inst)
            { return inst.Value(); }
    }
}

/*
 * Wraps a signed-char value container on top of DTCharWrapper and links it to an OMDataType
 * supertype, and through that to OMObject. The casts and Base expose the chain, and
 * DisposeBaseTypes disposes the direct supertype. An implicit conversion to sbyte reads the value
 * through Value(), so a DTChar can be used wherever an sbyte is expected.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  The DTChar represents an integer container with the internal type
    ///  Signed char. See also <A HREF="clip_dmzm.htm">Clip Common Dam ZM Interface</A> for details.
    /// </summary>
    public partial class DTChar : DTCharWrapper
    {
        /// <summary>
        /// Direct supertype returned by Base and the OMDataType cast.
        /// </summary>
        private OMDataType @base = null;


        protected DTChar() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(DTChar inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        /// <summary>
        /// A null DTChar gives null; otherwise the result is the OMDataType's Base.
        /// </summary>
        public static implicit operator OMObject(DTChar inst)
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
        public static implicit operator sbyte(DTChar inst)
            { return inst.Value(); }
    }
}

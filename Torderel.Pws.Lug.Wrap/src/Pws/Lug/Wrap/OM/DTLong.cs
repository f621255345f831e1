/*
 * Wraps an integer value container on top of DTLongWrapper and links it to an OMDataType
 * supertype, and through that to OMObject. The casts and Base expose the chain, and
 * DisposeBaseTypes disposes the direct supertype. The implicit conversion yields a C# int, the
 * 32-bit type, taken from Value(), even though the type name says Long.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  The DTLong represents an integer container. See also 
    ///  <A HREF="clip_dmzm.htm">Clip Common Dam ZM Interface</A> for details.
    /// </summary>
    public partial class DTLong : DTLongWrapper
    {
        /// <summary>
        /// Direct supertype returned by Base and the OMDataType cast.
        /// </summary>
        private OMDataType @base = null;


        protected DTLong() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(DTLong inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        /// <summary>
        /// A null DTLong gives null; otherwise the result is the OMDataType's Base.
        /// </summary>
        public static implicit operator OMObject(DTLong inst)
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
        public static implicit operator int(DTLong inst)
            { return inst.Value(); }
    }
}

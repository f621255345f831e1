/*
 * Wraps a short value container on top of DTShortWrapper and links it to an OMDataType supertype,
 * and through that to OMObject. The casts and Base expose the chain, and DisposeBaseTypes disposes
 * the direct supertype. An implicit conversion to short returns Value(), so a DTShort can be
 * assigned directly to a short variable.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  The DTShort represents an integer container with the internal type
    ///  short. See also <A HREF="clip_dmzm.htm">Clip Common Dam ZM Interface</A>
    ///  for details.
    /// </summary>
    public partial class DTShort : DTShortWrapper
    {
        /// <summary>
        /// Direct supertype returned by Base and the OMDataType cast.
        /// </summary>
        private OMDataType @base = null;


        protected DTShort() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(DTShort inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        /// <summary>
        /// A null DTShort gives null; otherwise two levels up: the OMDataType, then its OMObject.
        /// </summary>
        public static implicit operator OMObject(DTShort inst)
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
        public static implicit operator short(DTShort inst)
            { return inst.Value(); }
    }
}

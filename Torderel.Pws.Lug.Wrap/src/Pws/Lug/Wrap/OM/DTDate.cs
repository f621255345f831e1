/*
 * Wraps a date value container on top of DTDateWrapper and links it to an OMDataType supertype,
 * and through that to OMObject. The casts and Base expose the chain, and DisposeBaseTypes disposes
 * the direct supertype. An implicit conversion to System.DateTime returns Value(), so a DTDate can
 * be assigned straight to a DateTime.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  The DTDate represents a Date container. See also 
    ///  <A HREF="clip_dmzm.htm">Clip Common Dam ZM Interface</A> for details.
    /// </summary>
    public partial class DTDate : DTDateWrapper
    {
        /// <summary>
        /// Direct supertype returned by Base and the OMDataType cast.
        /// </summary>
        private OMDataType @base = null;


        protected DTDate() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(DTDate inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        /// <summary>
        /// A null DTDate gives null; otherwise the result is the OMDataType's Base.
        /// </summary>
        public static implicit operator OMObject(DTDate inst)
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
        public static implicit operator DateTime(DTDate inst)
            { return inst.Value(); }
    }
}

/*
 * Wraps the owner level on top of OwnerWrapper and chains it to an OMAddressable supertype, which
 * in turn holds an OMObject. Each cast takes one Base step per level up that chain.
 * DisposeBaseTypes disposes only the direct OMAddressable.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  Owner supertype of an aggregate.
    /// </summary>
    public class OMOwner : OwnerWrapper
    {
        /// <summary>
        /// Start of the supertype chain; both cast operators and Base read through this field.
        /// </summary>
        private OMAddressable @base = null;


        protected OMOwner() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMAddressable(OMOwner inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAddressable)null):(inst.@base)); }
        /// <summary>
        /// A null owner gives null; otherwise the result is two levels up: the owner's
        /// OMAddressable, then that addressable's OMObject.
        /// </summary>
        public static implicit operator OMObject(OMOwner inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMAddressable Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            // Only the immediate supertype is disposed here; a null field is skipped.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }
    }
}

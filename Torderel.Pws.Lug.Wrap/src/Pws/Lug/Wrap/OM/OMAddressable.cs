/*
 * Wraps the addressable level of the object model on top of OMAddressableWrapper and links it to
 * an OMObject supertype through a private field. The implicit cast and the Base property both
 * return that same OMObject reference, and DisposeBaseTypes disposes it when the wrapper is torn
 * down.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  Addressable supertype of a container.
    /// </summary>
    public class OMAddressable : OMAddressableWrapper
    {
        /// <summary>
        /// Direct supertype; callers that cast or read Base get this very instance, which is the
        /// one disposed in DisposeBaseTypes.
        /// </summary>
        private OMObject @base = null;


        protected OMAddressable() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMObject(OMAddressable inst)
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
            // The assignment relies on OMObject being IDisposable; a null field is skipped, so a
            // wrapper without a supertype disposes nothing here.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }
    }
}

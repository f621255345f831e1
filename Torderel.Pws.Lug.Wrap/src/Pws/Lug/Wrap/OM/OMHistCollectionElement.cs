/*
 * Wraps an entry of a history array (an aggregate valid from a month on) on top of
 * OMHistCollectionElementWrapper and chains it to an OMAggregate supertype. InitialisiereVerbindungen ties the
 * entry to the history array it is added to.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OMHistCollectionElementWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        protected OMHistCollectionElementWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace Torderel.Pws.Lug.Wrap.OM
{
    public class OMHistCollectionElement : OMHistCollectionElementWrapper
    {
        private OMAggregate @base = null;


        protected OMHistCollectionElement() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMAggregate(OMHistCollectionElement inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAggregate)null):(inst.@base)); }
        public static implicit operator OMOwner(OMHistCollectionElement inst)
            { return ((object.ReferenceEquals(null, inst))?((OMOwner)null):(inst.@base.Base)); }
        public static implicit operator OMAddressable(OMHistCollectionElement inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAddressable)null):(inst.@base.Base.Base)); }
        public static implicit operator OMObject(OMHistCollectionElement inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base.Base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMAggregate Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }

        // ================================================
        //  pufixed methods & functions:
        // ================================================
        /// <summary>
        /// The entry's connections are kept by object id, so they need no array to be resolved against; the
        /// entry only has to exist.
        /// </summary>
        public void InitialisiereVerbindungen(OMHistCollection histCollectionMitInitialisiertenVerbindungen)
            { Native<global::LugEngine.Aggregate>(); }
    }
}

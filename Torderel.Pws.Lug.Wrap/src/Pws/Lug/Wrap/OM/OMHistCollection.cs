/*
 * Wraps a history array (the entries of an attribute by the month they are valid from) on top of
 * OMHistCollectionWrapper and chains it to an OMOwnerSet supertype, so an aggregate can be attached to it.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OMHistCollectionWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        protected OMHistCollectionWrapper()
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
    public class OMHistCollection : OMHistCollectionWrapper
    {
        private OMOwnerSet @base = null;


        protected OMHistCollection() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMOwnerSet(OMHistCollection inst)
            { return ((object.ReferenceEquals(null, inst))?((OMOwnerSet)null):(inst.@base)); }
        public static implicit operator OMStorableSet(OMHistCollection inst)
            { return ((object.ReferenceEquals(null, inst))?((OMStorableSet)null):(inst.@base.Base)); }
        public static implicit operator OMDataType(OMHistCollection inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base.Base.Base)); }
        public static implicit operator OMObject(OMHistCollection inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base.Base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMOwnerSet Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }
    }
}

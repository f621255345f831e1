/*
 * Wraps the value of a key (for a connection: the object id of the connected aggregate) on top of
 * OMKeyValueWrapper and chains it to an OMDataType supertype.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OMKeyValueWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        protected OMKeyValueWrapper()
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
    public class OMKeyValue : OMKeyValueWrapper
    {
        private OMDataType @base = null;


        protected OMKeyValue() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(OMKeyValue inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        public static implicit operator OMObject(OMKeyValue inst)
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
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }
    }
}

/*
 * Wraps a sort order of the engine (the key an owner set is read by) on top of OMSortOrderWrapper. The
 * connection updates of the CIEL service take one; a null one means the default order.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OMSortOrderWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        protected OMSortOrderWrapper()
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
    public class OMSortOrder : OMSortOrderWrapper
    {
        protected OMSortOrder() : base()
        {
        }
    }
}

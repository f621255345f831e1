/*
 * Wraps a transaction of the engine's database on top of OMTransactionWrapper. BeginTransaction starts it and
 * EndTransaction commits it; a transaction that is released without its end puts the data back as they were at
 * its beginning.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OMTransactionWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        protected OMTransactionWrapper()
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
    public class OMTransaction : OMTransactionWrapper
    {
        protected OMTransaction() : base()
        {
        }

        public static OMTransaction CreateInstance()
            { return WrapperBase.Own<OMTransaction>(new global::LugEngine.Transaction()); }
        public void BeginTransaction()
            { Native<global::LugEngine.Transaction>().Begin(); }
        public void EndTransaction()
            { Native<global::LugEngine.Transaction>().End(); }
    }

    /// <summary>
    /// The database of an opened data path.
    /// </summary>
    public class OMDatabase
    {
        protected OMDatabase()
        {
        }

        /// <summary>
        /// How a data path is opened; the values combine.
        /// </summary>
        [Flags]
        public enum EInitParam
        {
            InitParamNone = 0,
            InitParamDefaultForSingleUser = 1,
            InitParamDefaultForMultiUser = 2,
            InitParamAllowUncommittedData = 4,
            InitParamReadOnly = 8,
        }
    }
}

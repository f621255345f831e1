/*
 * Wraps the payroll engine's server on top of WOORServerWrapper: the global initialisation of the engine, the
 * initialisation of a thread that works with it, and the data path (the database directory) it works on. Each
 * call returns true on success and puts the engine's error text into its text argument otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class WOORServerWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        protected WOORServerWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

namespace Torderel.Pws.Lug.Wrap.WOOR
{
    public class WOORServer : WOORServerWrapper
    {
        protected WOORServer()
        {
        }

        /// <summary>
        /// The server of the engine for the application whose root work item is given.
        /// </summary>
        public static WOORServer CreateInstance(WorkItem rootWorkItem)
        {
            return WrapperBase.Own<WOORServer>(new global::LugEngine.Server());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitializeGlobal(ref string errorText)
        {
            return Native<global::LugEngine.Server>().InitializeGlobal(ref errorText);
        }

        /// <summary>
        /// Initialises the calling thread and opens the active data path of the config database.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitializeThread(ref string errorText)
        {
            return InitializeThread(ref errorText, true);
        }

        /// <summary>
        /// Initialises the calling thread; with openActiveDataPath the active data path of the config database
        /// is opened too, else the caller opens one with OpenDataPath.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitializeThread(ref string errorText, [MarshalAs(UnmanagedType.U1)] bool openActiveDataPath)
        {
            return Native<global::LugEngine.Server>().InitializeThread(ref errorText, openActiveDataPath);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool OpenDataPath(ref string errorText, string dataPath, OMDatabase.EInitParam initParam)
        {
            return Native<global::LugEngine.Server>().OpenDataPath(ref errorText, dataPath);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetActiveDataPath(out string errorText, out string activeDataPath)
        {
            return Native<global::LugEngine.Server>().GetActiveDataPath(out errorText, out activeDataPath);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CloseDataPath(out string errorText)
        {
            errorText = string.Empty;
            return Native<global::LugEngine.Server>().CloseDataPath();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeinitializeThread(out string errorText)
        {
            errorText = string.Empty;
            return Native<global::LugEngine.Server>().DeinitializeThread();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeinitializeGlobal(ref string errorText)
        {
            return Native<global::LugEngine.Server>().DeinitializeGlobal();
        }
    }
}

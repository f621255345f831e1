/*
 * HistPersAggWrapper keeps a raw Hist_Persistentes_Aggregat* pointer and a disposed flag, both
 * reset by the protected constructor, and implements IDisposable. Dispose() runs Dispose(true) and
 * then suppresses finalization. Dispose(bool) calls ReleaseNativeInstance() on both the explicit and the finalizer
 * path, which is also DestroyNative's only call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace  Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// Dieser Wrapper bildet die in CLIP-Sprache formulierte Hist_Persistentes_Aggregat auf .NET verwendbare Struktur
    /// ab. Einsatzzwecke sind die Kapselung eines CLIP-Typs bzw. Referenzierung der Methodendefinitionen in CLIP aus .NET.
    /// </summary>
    public partial class HistPersAggWrapper : WrapperBase, global::System.IDisposable
    {
        #region CLIP -> .NET
        #region Native accessing
        /// <summary>
        /// Gibt es an, ob bereits über Dispose() disponiert wurde
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Die Referenz auf die native CLIP-Instanz.
        /// </summary>
        private unsafe void* nativeInstance;
  
        /// <summary>
        /// The same ReleaseNativeInstance() call is made here and in both Dispose branches, so changing the release
        /// step means changing all three places.
        /// </summary>
        private void DestroyNative()
        {
            ReleaseNativeInstance();
        }
  
        #endregion Native accessing
        #region Lifecycle
        /// <summary>
        /// Protected, so construction only happens through subclasses such as
        /// Hist_Persistentes_Aggregat.
        /// </summary>
        protected unsafe HistPersAggWrapper()
        {
            this.nativeInstance = null;
            this.disposed = false;
        }
        /// <summary>
        /// Wird zum Löschen/Freigeben von Referenzen verwendet
        /// </summary>
        /// <param name="disposing">
        /// true bei explizitem Aufruf über Dispose(), false bei Aufruf aus der Finalisierung
        /// </param>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
			// The disposing flag does not change the work, because both branches call ReleaseNativeInstance().
			if (disposing) {
            	ReleaseNativeInstance();
            }
            else {
                ReleaseNativeInstance();
            }
        }
        /// <summary>
        /// Realisiert das Freigeben der exklusiven Speicherreservierungen für diese Klasse
        /// </summary>
        public void Dispose()
        {
            // Release comes first, then SuppressFinalize; if Dispose(true) throws, finalization is
            // not suppressed.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion Lifecycle
        #endregion CLIP -> .NET
    }
}

/*
 * LohnartBasisWrapper keeps a raw LohnartBasis* pointer and a disposed flag, initialised to null
 * and false, and implements IDisposable. Dispose() runs Dispose(true) and then suppresses
 * finalization. Dispose(bool) issues ReleaseNativeInstance() on both paths, the same single call DestroyNative
 * makes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace  Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// Dieser Wrapper bildet die in CLIP-Sprache formulierte LohnartBasis auf .NET verwendbare Struktur ab. Einsatzzwecke
    /// sind die Kapselung eines CLIP-Typs bzw. Referenzierung der Methodendefinitionen in CLIP aus .NET.
    /// </summary>
    public partial class LohnartBasisWrapper : WrapperBase, global::System.IDisposable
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
        private unsafe LohnartBasis* nativeInstance;
  
        /// <summary>
        /// Same ReleaseNativeInstance() call as in both Dispose branches; editing the release step means editing all
        /// three.
        /// </summary>
        private void DestroyNative()
        {
            ReleaseNativeInstance();
        }
  
        #endregion Native accessing
        #region Lifecycle
        /// <summary>
        /// Protected, so only subclasses such as LohnartBasis construct it; the native pointer
        /// starts at null.
        /// </summary>
        protected unsafe LohnartBasisWrapper()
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
			// disposing does not change the outcome, because both branches call ReleaseNativeInstance().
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
            // SuppressFinalize follows the release, so a failing Dispose(true) leaves finalization
            // enabled.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion Lifecycle
        #endregion CLIP -> .NET
    }
}

/*
 * LohnartennummerWrapper holds a raw Lohnartennummer* pointer and a disposed flag, reset to null
 * and false by the protected constructor, and implements IDisposable. Dispose() runs Dispose(true)
 * and then suppresses finalization. Dispose(bool) calls ReleaseNativeInstance() on both the explicit and the
 * finalizer path, matching the single call in DestroyNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace  Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// Dieser Wrapper bildet die in CLIP-Sprache formulierte Lohnartennummer auf .NET verwendbare Struktur ab.
    /// Einsatzzwecke sind die Kapselung eines CLIP-Typs bzw. Referenzierung der Methodendefinitionen in CLIP
    /// aus .NET.
    /// </summary>
    public partial class LohnartennummerWrapper : WrapperBase, global::System.IDisposable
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
        private unsafe Lohnartennummer* nativeInstance;
  
        /// <summary>
        /// ReleaseNativeInstance() is called here and in both Dispose branches; a change to the release step must
        /// reach all three.
        /// </summary>
        private void DestroyNative()
        {
            ReleaseNativeInstance();
        }
  
        #endregion Native accessing
        #region Lifecycle
        /// <summary>
        /// Protected, so only subclasses can create it; no native instance is attached yet.
        /// </summary>
        protected unsafe LohnartennummerWrapper()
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
			// Both branches make the same ReleaseNativeInstance() call, so disposing does not change the work done.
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
            // The release runs before SuppressFinalize, so an exception in Dispose(true) leaves
            // the object finalizable.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion Lifecycle
        #endregion CLIP -> .NET
    }
}

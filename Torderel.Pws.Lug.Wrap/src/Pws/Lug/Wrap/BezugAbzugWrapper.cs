/*
 * BezugAbzugWrapper stores a raw Bezug_Abzug_jhrl* pointer and a disposed flag, starting at null
 * and false, and implements IDisposable. Dispose() runs Dispose(true) first and then suppresses
 * finalization. Dispose(bool) calls ReleaseNativeInstance() on both the explicit and the finalizer path, the same
 * call DestroyNative makes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace  Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// Dieser Wrapper bildet die in CLIP-Sprache formulierte Bezug_Abzug_jhrl auf .NET verwendbare Struktur ab. Einsatzzwecke
    /// sind die Kapselung eines CLIP-Typs bzw. Referenzierung der Methodendefinitionen in CLIP aus .NET.
    /// </summary>
    public partial class BezugAbzugWrapper : WrapperBase, global::System.IDisposable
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
        private unsafe Bezug_Abzug_jhrl* nativeInstance;
  
        /// <summary>
        /// The same ReleaseNativeInstance() call appears here and in both Dispose branches, so an edit to the release
        /// step belongs in all three.
        /// </summary>
        private void DestroyNative()
        {
            ReleaseNativeInstance();
        }
  
        #endregion Native accessing
        #region Lifecycle
        /// <summary>
        /// Protected, so only subclasses such as Bezug_Abzug_jhrl create it; it begins with no
        /// native instance.
        /// </summary>
        protected unsafe BezugAbzugWrapper()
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
			// disposing only picks the branch, and both branches call ReleaseNativeInstance().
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
            // Ordering: the release runs before SuppressFinalize, so a throw in Dispose(true)
            // leaves finalization in place.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion Lifecycle
        #endregion CLIP -> .NET
    }
}

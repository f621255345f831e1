/*
 * LohnartAllgemeinWrapper carries a raw LohnartAllgemein* pointer and a disposed flag, set to null
 * and false on construction, and implements IDisposable. Dispose() calls Dispose(true) and then
 * suppresses finalization. Dispose(bool) calls ReleaseNativeInstance() whether it comes from Dispose or from
 * finalization, and DestroyNative makes the same call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace  Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// Dieser Wrapper bildet die in CLIP-Sprache formulierte LohnartAllgemein auf .NET verwendbare Struktur ab. Einsatzzwecke
    /// sind die Kapselung eines CLIP-Typs bzw. Referenzierung der Methodendefinitionen in CLIP aus .NET.
    /// </summary>
    public partial class LohnartAllgemeinWrapper : WrapperBase, global::System.IDisposable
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
        private unsafe LohnartAllgemein* nativeInstance;
  
        /// <summary>
        /// ReleaseNativeInstance() is called from here and from both Dispose branches; all three must change
        /// together.
        /// </summary>
        private void DestroyNative()
        {
            ReleaseNativeInstance();
        }
  
        #endregion Native accessing
        #region Lifecycle
        /// <summary>
        /// Protected, so it runs only as the base constructor of subclasses such as
        /// LohnartAllgemein, before their own constructor body.
        /// </summary>
        protected unsafe LohnartAllgemeinWrapper()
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
			// Either value of disposing leads to the same ReleaseNativeInstance() call.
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
            // The release runs before SuppressFinalize; if Dispose(true) throws, the object
            // remains finalizable.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion Lifecycle
        #endregion CLIP -> .NET
    }
}

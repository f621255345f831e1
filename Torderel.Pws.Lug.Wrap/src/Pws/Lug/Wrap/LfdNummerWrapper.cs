/*
 * LfdNummerWrapper holds a raw Lfd_Nummer* pointer and a disposed flag, which start as null and
 * false, and implements IDisposable. The public Dispose() calls Dispose(true) and then suppresses
 * finalization. Dispose(bool) makes the same ReleaseNativeInstance() call whether disposing is true or false, and
 * DestroyNative makes it too.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace  Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// Dieser Wrapper bildet die in CLIP-Sprache formulierte Lfd_Nummer auf .NET verwendbare Struktur ab. Einsatzzwecke
    /// sind die Kapselung eines CLIP-Typs bzw. Referenzierung der Methodendefinitionen in CLIP aus .NET.
    /// </summary>
    public partial class LfdNummerWrapper : WrapperBase, global::System.IDisposable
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
        private unsafe Lfd_Nummer* nativeInstance;
  
        /// <summary>
        /// This is one of three places that make the ReleaseNativeInstance() call; keep it in step with both Dispose
        /// branches.
        /// </summary>
        private void DestroyNative()
        {
            ReleaseNativeInstance();
        }
  
        #endregion Native accessing
        #region Lifecycle
        /// <summary>
        /// Protected, so only subclasses such as Lfd_Nummer construct it; no native instance is
        /// attached at this point.
        /// </summary>
        protected unsafe LfdNummerWrapper()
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
			// Both branches call ReleaseNativeInstance(), so explicit disposal and the finalizer path do the same
			// work.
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
            // SuppressFinalize runs only after Dispose(true) returns; an exception there leaves
            // the object finalizable.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        #endregion Lifecycle
        #endregion CLIP -> .NET
    }
}

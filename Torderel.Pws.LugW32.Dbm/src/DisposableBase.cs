/*
 * Base of the module's disposable classes: Dispose runs Dispose(true) once and only then marks the object
 * as disposed, so a derived Dispose(bool) still sees IsDisposed as false while it releases its resources.
 */
using System;

namespace Torderel.Pws.Lug.Bazi
{
    public abstract class DisposableBase : IDisposable
    {
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            this.Dispose(true);
            this.IsDisposed = true;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

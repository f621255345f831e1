/*
 * Wraps a decimal value container on top of DTDecimalWrapper and links it to an OMDataType supertype, and
 * through that to OMObject. Value and the conversion to double read the engine's value; Assign writes it.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class DTDecimalWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        protected DTDecimalWrapper()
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
    /// <summary>
    ///  The DTDecimal represents a decimal container.
    /// </summary>
    public class DTDecimal : DTDecimalWrapper
    {
        private OMDataType @base = null;


        protected DTDecimal() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(DTDecimal inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        public static implicit operator OMObject(DTDecimal inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMDataType Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }

        // ================================================
        //  pufixed methods & functions:
        // ================================================
        public double Value()
            { return Native<global::LugEngine.Value>().GetDecimal(); }
        public DTDecimal Assign(double input)
            { Native<global::LugEngine.Value>().SetDecimal(input); return this; }
        public bool IsCorrect(double input)
            { return Fits(input.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public bool IsDefined()
            { return @base.IsDefined(); }
        public static implicit operator double(DTDecimal inst)
            { return inst.Value(); }
    }
}

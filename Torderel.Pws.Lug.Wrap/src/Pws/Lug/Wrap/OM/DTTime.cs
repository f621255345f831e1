/*
 * Wraps a time-of-day value container on top of DTTimeWrapper and links it to an OMDataType supertype, and
 * through that to OMObject. Value and the conversion to DateTime read the engine's value (a time on
 * 1 January 1900); Assign writes the time of day of a DateTime.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    ///  The DTTime represents a time container.
    /// </summary>
    public class DTTime : DTTimeWrapper
    {
        private OMDataType @base = null;


        protected DTTime() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(DTTime inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        public static implicit operator OMObject(DTTime inst)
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
        public DateTime Value()
            { return Native<global::LugEngine.Value>().GetDate(); }
        public DTTime Assign(DateTime input)
            { Native<global::LugEngine.Value>().SetDate(input); return this; }
        public bool IsDefined()
            { return @base.IsDefined(); }
        public static implicit operator DateTime(DTTime inst)
            { return inst.Value(); }
    }
}

/*
 * Wraps a calendar-view object for managed callers by holding one OMAggregate and exposing it
 * through a Base property and implicit conversions. Each conversion goes down the Base chain to
 * OMObject. Disposal runs through DisposeBaseTypes, which disposes the held aggregate.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.OM;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    public class Kalender_Oberflaeche : KalenderOberflaecheNativeWrapper
    {
        /// <summary>
        /// The only object this class adds. Every conversion and the Base property read from it,
        /// and DisposeBaseTypes disposes it.
        /// </summary>
        private OMAggregate @base;

        protected Kalender_Oberflaeche()
        {
        }

        /// <summary>
        /// A null wrapper converts to null instead of throwing. A non-null wrapper yields the held
        /// aggregate itself, so callers share that instance.
        /// </summary>
        public static implicit operator OMAggregate(Kalender_Oberflaeche inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public static implicit operator OMOwner(Kalender_Oberflaeche inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base;
        }

        public static implicit operator OMAddressable(Kalender_Oberflaeche inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base;
        }

        public static implicit operator OMObject(Kalender_Oberflaeche inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base;
        }

        public OMAggregate Base
        {
            get
            {
                return this.@base;
            }
        }

        protected override void DisposeBaseTypes()
        {
            IDisposable disposable = this.@base;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }
}

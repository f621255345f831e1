/*
 * Wraps a person-name object held as an OMAggregate and converts implicitly to that aggregate and
 * to the OMOwner, OMAddressable and OMObject layers below it. DisposeBaseTypes disposes the held
 * aggregate.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.OM;
    using Torderel.Pws.Lug.Wrap.TL;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    public class Personenname : PersonennameNativeBase
    {
        /// <summary>
        /// The single wrapped object, read by every conversion and by Base, and disposed by
        /// DisposeBaseTypes.
        /// </summary>
        private OMAggregate @base;

        protected Personenname()
        {
        }

        /// <summary>
        /// A null wrapper converts to null. Otherwise the held aggregate itself is returned.
        /// </summary>
        public static implicit operator OMAggregate(Personenname inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public static implicit operator OMOwner(Personenname inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base;
        }

        public static implicit operator OMAddressable(Personenname inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base;
        }

        public static implicit operator OMObject(Personenname inst)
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

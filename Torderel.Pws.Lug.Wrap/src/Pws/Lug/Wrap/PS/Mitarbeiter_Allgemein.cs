/*
 * Wraps general employee data held as an OMAggregate. It converts implicitly to that aggregate and
 * to the OMOwner, OMAddressable and OMObject layers below it. DisposeBaseTypes disposes the held
 * aggregate.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.OM;
    using Torderel.Pws.Lug.Wrap.PS;
    using Torderel.Pws.Lug.Wrap.TL;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    public class Mitarbeiter_Allgemein : MitarbeiterAllgemeinNativeBase
    {
        /// <summary>
        /// The only state added here. Conversions and Base read it, and DisposeBaseTypes disposes
        /// it.
        /// </summary>
        private OMAggregate @base;

        protected Mitarbeiter_Allgemein()
        {
        }

        /// <summary>
        /// A null wrapper converts to null. Otherwise the held aggregate itself is returned.
        /// </summary>
        public static implicit operator OMAggregate(Mitarbeiter_Allgemein inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public static implicit operator OMOwner(Mitarbeiter_Allgemein inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base;
        }

        public static implicit operator OMAddressable(Mitarbeiter_Allgemein inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base;
        }

        public static implicit operator OMObject(Mitarbeiter_Allgemein inst)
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

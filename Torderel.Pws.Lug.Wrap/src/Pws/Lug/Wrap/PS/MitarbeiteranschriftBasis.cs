/*
 * Wraps the base layer of an employee address as an OMAggregate. Mitarbeiteranschrift holds an
 * instance of this class. Implicit conversions expose the aggregate and the OMOwner, OMAddressable
 * and OMObject layers below it. DisposeBaseTypes disposes the held aggregate.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.DT;
    using Torderel.Pws.Lug.Wrap.OM;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    public class MitarbeiteranschriftBasis : MitarbeiteranschriftBasisNativeBase
    {
        /// <summary>
        /// The one wrapped object. Conversions, Base and DisposeBaseTypes all use it.
        /// </summary>
        private OMAggregate @base;

        protected MitarbeiteranschriftBasis()
        {
        }

        /// <summary>
        /// A null wrapper gives null. A non-null one returns its held aggregate unchanged.
        /// </summary>
        public static implicit operator OMAggregate(MitarbeiteranschriftBasis inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public static implicit operator OMOwner(MitarbeiteranschriftBasis inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base;
        }

        public static implicit operator OMAddressable(MitarbeiteranschriftBasis inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base;
        }

        public static implicit operator OMObject(MitarbeiteranschriftBasis inst)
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

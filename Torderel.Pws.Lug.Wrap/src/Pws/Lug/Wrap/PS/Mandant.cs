/*
 * Exposes the client-company object as a Persistente_Aggregate and as each of the six layers
 * beneath it, down to OMObject, through implicit conversions. Its record-selection and set-binding
 * calls are forwarded two Base steps down, to the OMPersAgg layer. The wrapper therefore keeps no
 * cursor or set state of its own. Disposal inherited from MandantNativeBase is extended by
 * DisposeBaseTypes, which disposes the wrapped aggregate.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.BWBA;
    using Torderel.Pws.Lug.Wrap.OM;
    using Torderel.Pws.Lug.Wrap.TL;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class Mandant : MandantNativeBase
    {
        /// <summary>
        /// The layer chain from here is Persistente_Aggregate, Protokoll_Persistente_Aggregate,
        /// OMPersAgg, OMAggregate, OMOwner, OMAddressable, OMObject, one Base step each.
        /// </summary>
        private Persistente_Aggregate @base;

        protected Mandant()
        {
        }

        public static implicit operator Persistente_Aggregate(Mandant inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public static implicit operator Protokoll_Persistente_Aggregate(Mandant inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base;
        }

        public static implicit operator OMPersAgg(Mandant inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base;
        }

        public static implicit operator OMAggregate(Mandant inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base;
        }

        public static implicit operator OMOwner(Mandant inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base.Base;
        }

        public static implicit operator OMAddressable(Mandant inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base.Base.Base;
        }

        public static implicit operator OMObject(Mandant inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base.Base.Base.Base;
        }

        public Persistente_Aggregate Base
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

        public short SelectFilter(OMKeyId keyNr, string filterString, EPosition pos, [MarshalAs(UnmanagedType.U1)] bool update)
        {
            return this.@base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
        }

        /// <summary>
        /// Uses the same forwarding as SelectFilter. Position comes first and key second here, in
        /// the order the OMPersAgg call takes them.
        /// </summary>
        public short SelectPosition(EPosition pos, OMKeyId keyNr, [MarshalAs(UnmanagedType.U1)] bool update)
        {
            return this.@base.Base.Base.SelectPosition(pos, keyNr, update);
        }

        /// <summary>
        /// Passes only the position to the same OMPersAgg layer and returns its short result.
        /// </summary>
        public short SelectStep(EPosition pos)
        {
            return this.@base.Base.Base.SelectStep(pos);
        }

        /// <summary>
        /// Attach and Detach go to the same OMPersAgg layer as the select calls, not to the outer
        /// Persistente_Aggregate. The set argument is passed through without a null check.
        /// </summary>
        public void Attach(OMStorableSet set)
        {
            this.@base.Base.Base.Attach(set);
        }

        public void Detach()
        {
            this.@base.Base.Base.Detach();
        }
    }
}

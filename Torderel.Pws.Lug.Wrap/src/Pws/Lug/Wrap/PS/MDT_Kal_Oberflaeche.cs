/*
 * Wraps an OMOptPersAgg so it can stand in for each of the six object-model layers it sits on,
 * from OMOptPersAgg down to OMObject, through implicit conversions. Native pointer handling and
 * Dispose come from CalendarSurfaceNativeBase. DisposeBaseTypes adds disposal of the held
 * aggregate. The class keeps no other state, so every conversion reflects whatever @base currently
 * refers to.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.OM;
    using Torderel.Pws.Lug.Wrap.PS;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    public class MDT_Kal_Oberflaeche : CalendarSurfaceNativeBase
    {
        /// <summary>
        /// The top of the layer chain and the only state this class adds. The conversions, Base and
        /// DisposeBaseTypes all read it.
        /// </summary>
        private OMOptPersAgg @base;

        protected MDT_Kal_Oberflaeche()
        {
        }

        /// <summary>
        /// A null wrapper gives null. Otherwise the held OMOptPersAgg reference is returned
        /// unchanged.
        /// </summary>
        public static implicit operator OMOptPersAgg(MDT_Kal_Oberflaeche inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public static implicit operator OMPersAgg(MDT_Kal_Oberflaeche inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base;
        }

        public static implicit operator OMAggregate(MDT_Kal_Oberflaeche inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base;
        }

        public static implicit operator OMOwner(MDT_Kal_Oberflaeche inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base;
        }

        public static implicit operator OMAddressable(MDT_Kal_Oberflaeche inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base.Base;
        }

        public static implicit operator OMObject(MDT_Kal_Oberflaeche inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base.Base.Base;
        }

        public OMOptPersAgg Base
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

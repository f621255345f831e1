/*
 * Persistente_Aggregate is the common level of the payroll's persistent aggregates (client, employee, workplace
 * ...). It holds the Protokoll_Persistente_Aggregate of the same native object in @base and reaches every level
 * below through implicit conversions.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace  Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// Dieser Wrapper bildet die in CLIP-Sprache formulierte Persistente_Aggregate auf .NET verwendbare Struktur ab.
    /// </summary>
    public partial class PersistenteAggregateWrapper : WrapperBase, global::System.IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;
        protected PersistenteAggregateWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
namespace  Torderel.Pws.Lug.Wrap.BWBA
{
    /// <summary>
    /// Dieser Typ delegiert für den Typ Persistente_Aggregate den Zugriff auf die Methodendefinitionen in CLIP
    /// </summary>
    public class Persistente_Aggregate : PersistenteAggregateWrapper
    {
        /// <summary>
        /// Den Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate wrappen
        /// </summary>
        private global::Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate @base;
        protected Persistente_Aggregate()
        {
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate(Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAggregate(Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMOwner(Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base;
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAddressable(Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base.Base;
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMObject(Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base.Base.Base;
        }
        /// <summary>
        /// Eigenschaft zur Repräsentation der Basistypen
        /// </summary>
        public global::Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate Base
        {
            get { return this.@base; }
        }
        protected override void DisposeBaseTypes()
        {
            using (this.@base)
            {
            }
        }
    }
}

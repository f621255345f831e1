/*
 * Protokoll_Persistente_Aggregate is the level of a persistent aggregate whose changes the engine records. It holds
 * the OMPersAgg of the same native object in @base and reaches every level below through implicit conversions.
 * InitializeGlobalMetadata loads the engine's schema once the engine is initialised.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace  Torderel.Pws.Lug.Wrap
{
    /// <summary>
    /// Dieser Wrapper bildet die in CLIP-Sprache formulierte Protokoll_Persistente_Aggregate auf .NET verwendbare Struktur ab.
    /// </summary>
    public partial class ProtokollPersistenteAggregateWrapper : WrapperBase, global::System.IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;
        protected ProtokollPersistenteAggregateWrapper()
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
    /// Dieser Typ delegiert für den Typ Protokoll_Persistente_Aggregate den Zugriff auf die Methodendefinitionen in CLIP
    /// </summary>
    public class Protokoll_Persistente_Aggregate : ProtokollPersistenteAggregateWrapper
    {
        /// <summary>
        /// Den Torderel.Pws.Lug.Wrap.OM.OMPersAgg wrappen
        /// </summary>
        private global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg @base;
        protected Protokoll_Persistente_Aggregate()
        {
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Protokoll_Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAggregate(Protokoll_Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMOwner(Protokoll_Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMAddressable(Protokoll_Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base;
        }
        public static implicit operator global::Torderel.Pws.Lug.Wrap.OM.OMObject(Protokoll_Persistente_Aggregate inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base.Base;
        }
        /// <summary>
        /// Eigenschaft zur Repräsentation der Basistypen
        /// </summary>
        public global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg Base
        {
            get { return this.@base; }
        }
        protected override void DisposeBaseTypes()
        {
            using (this.@base)
            {
            }
        }
        /// <summary>
        /// Lädt die Metadaten der Klassen und Datentypen, die der Kern für die Protokollierung braucht.
        /// </summary>
        public static void InitializeGlobalMetadata()
        {
            global::LugEngine.Schema.Load();
        }
    }
}

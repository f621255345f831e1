/*
 * LohnartBasis wraps a LohnartAllgemein and makes that wrapper, and every type below it, reachable
 * through implicit conversions and the Base property. Each conversion returns null for a null
 * wrapper. Except for the first, each one follows the Base chain to the level just above its
 * target and lets a cast do the final step. LohnartBasis declares no forwarding methods of its
 * own, so the select and save calls are reached through Base or by converting to LohnartAllgemein.
 * Disposal releases the native part through LohnartBasisWrapper and disposes the held
 * LohnartAllgemein through DisposeBaseTypes.
 */
using System.Runtime.ExceptionServices;
namespace  Torderel.Pws.Lug.Wrap.PS
{
    /// <summary>
    /// Dieser Typ delegiert für den Typ LohnartBasis den Zugriff auf die Methodendefinitionen in CLIP
    /// </summary>
    public class LohnartBasis : LohnartBasisWrapper
    {
        #region CLIP -> .NET
        #region Bildung der Basistypen
        /// <summary>
        /// Den Torderel.Pws.Lug.Wrap.PS.LohnartAllgemein wrappen
        /// </summary>
        private global::Torderel.Pws.Lug.Wrap.PS.LohnartAllgemein @base;
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.PS.LohnartAllgemein implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.PS.LohnartAllgemein(LohnartBasis inst)
        {
            // This returns the same LohnartAllgemein instance that Base returns, so its own
            // conversions and forwarding methods act on the object this wrapper holds.
            global::Torderel.Pws.Lug.Wrap.PS.LohnartAllgemein res;
            // ReferenceEquals keeps user-defined == out of the null test; a null wrapper converts
            // to null.
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base; }
            return res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate(LohnartBasis inst)
        {
            // LohnartAllgemein.Base is a Persistente_Aggregate, and the cast uses that type's
            // conversion to Protokoll_Persistente_Aggregate for the last level.
            Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate)res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMPersAgg implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg(LohnartBasis inst)
        {
            // Two Base steps reach Protokoll_Persistente_Aggregate, and the cast supplies
            // OMPersAgg. Only inst is checked, so a null link throws NullReferenceException.
            Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg)res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMAggregate implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMAggregate(LohnartBasis inst)
        {
            // Three Base steps reach OMPersAgg, and the cast gives OMAggregate.
            global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMAggregate)res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMOwner implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMOwner(LohnartBasis inst)
        {
            // Four Base steps reach OMAggregate, and the cast gives OMOwner.
            global::Torderel.Pws.Lug.Wrap.OM.OMAggregate res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMOwner)res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMAddressable implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMAddressable(LohnartBasis inst)
        {
            // Five Base steps reach OMOwner, and the cast gives OMAddressable.
            global::Torderel.Pws.Lug.Wrap.OM.OMOwner res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base.Base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMAddressable)res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMObject implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMObject(LohnartBasis inst)
        {
            // Six Base steps run LohnartAllgemein, Persistente_Aggregate,
            // Protokoll_Persistente_Aggregate, OMPersAgg, OMAggregate, OMOwner, OMAddressable, and
            // the cast then gives OMObject.
            global::Torderel.Pws.Lug.Wrap.OM.OMAddressable res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base.Base.Base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMObject)res;
        }
        #endregion Bildung der Basistypen
        #region Bildung der Basistyp-Eigenschaften
        /// <summary>
        /// Eigenschaft zur Repräsentation der Basistypen
        /// </summary>
        public global::Torderel.Pws.Lug.Wrap.PS.LohnartAllgemein Base
        {
            // Returns the held LohnartAllgemein unchecked; this is the route to its Select, Attach
            // and Save methods.
            get { return this.@base; }
        }
        #endregion Bildung der Basistyp-Eigenschaften
        #endregion CLIP -> .NET
        #region Lifecycle
        /// <summary>
        /// Only derived types can construct it; LohnartBasisWrapper's constructor runs first and
        /// sets the native pointer to null.
        /// </summary>
        protected LohnartBasis()
        {
        }
        /// <summary>
        /// Disposes only the held LohnartAllgemein wrapper.
        /// </summary>
        protected override void DisposeBaseTypes()
        {
            // using calls Dispose on the held LohnartAllgemein, which is
            // LohnartAllgemeinWrapper.Dispose: Dispose(true) and then GC.SuppressFinalize. A null
            // field is skipped.
            using (this.@base)
            {
            }
        }
        #endregion Lifecycle
    }
}

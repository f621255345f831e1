/*
 * Hist_Persistentes_Aggregat holds a Persistente_Aggregate in its private @base field and exposes
 * it, and every type further down that object's Base chain, through implicit conversions and the
 * Base property. Each conversion returns null for a null wrapper. Otherwise it walks the Base
 * chain to the level just above its target and lets a cast do the last step; for example,
 * OMPersAgg is reached through @base.Base and a conversion. The native part is released through
 * HistPersAggWrapper, and DisposeBaseTypes disposes the held base object.
 */
using System.Runtime.ExceptionServices;
namespace  Torderel.Pws.Lug.Wrap.BWBA
{
    /// <summary>
    /// Dieser Typ delegiert für den Typ Hist_Persistentes_Aggregat den Zugriff auf die Methodendefinitionen in CLIP
    /// </summary>
    public class Hist_Persistentes_Aggregat : HistPersAggWrapper
    {
        #region CLIP -> .NET
        #region Bildung der Basistypen
        /// <summary>
        /// Den Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate wrappen
        /// </summary>
        private global::Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate @base;
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate(Hist_Persistentes_Aggregat inst)
        {
            // The result is the same reference the Base property returns, not a copy, so it shares
            // the lifetime that DisposeBaseTypes ends.
            global::Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate res;
            // ReferenceEquals keeps any user-defined == out of the null test, so a null wrapper
            // always converts to null instead of throwing.
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base; }
            return res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMPersAgg implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Hist_Persistentes_Aggregat inst)
        {
            // The local is typed one level above the target: @base.Base is a
            // Protokoll_Persistente_Aggregate, and the return uses that type's conversion to
            // OMPersAgg for the last step. A null wrapper sends null into that conversion.
            Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg)res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMAggregate implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMAggregate(Hist_Persistentes_Aggregat inst)
        {
            // Two Base steps give an OMPersAgg, and the cast turns it into OMAggregate. Only inst
            // is null-checked, so a null link anywhere in the chain throws NullReferenceException
            // at the next member access.
            global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMAggregate)res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMOwner implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMOwner(Hist_Persistentes_Aggregat inst)
        {
            // The chain runs Persistente_Aggregate, Protokoll_Persistente_Aggregate, OMPersAgg,
            // OMAggregate, and the cast supplies OMOwner.
            global::Torderel.Pws.Lug.Wrap.OM.OMAggregate res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMOwner)res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMAddressable implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMAddressable(Hist_Persistentes_Aggregat inst)
        {
            // Four Base steps reach OMOwner, and the cast gives OMAddressable.
            global::Torderel.Pws.Lug.Wrap.OM.OMOwner res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMAddressable)res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMObject implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMObject(Hist_Persistentes_Aggregat inst)
        {
            // Five Base steps reach OMAddressable, and the cast gives OMObject; this is the
            // deepest level the type exposes.
            global::Torderel.Pws.Lug.Wrap.OM.OMAddressable res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base.Base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMObject)res;
        }
        #endregion Bildung der Basistypen
        #region Bildung der Basistyp-Eigenschaften
        /// <summary>
        /// Eigenschaft zur Repräsentation der Basistypen
        /// </summary>
        public global::Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate Base
        {
            // Returns the field unchecked; for a non-null wrapper this is the same reference the
            // Persistente_Aggregate conversion yields.
            get { return this.@base; }
        }
        #endregion Bildung der Basistyp-Eigenschaften
        #endregion CLIP -> .NET
        #region Lifecycle
        /// <summary>
        /// Protected, so only derived types can construct it; the HistPersAggWrapper constructor
        /// runs first and starts with a null native pointer.
        /// </summary>
        protected Hist_Persistentes_Aggregat()
        {
        }
        protected override void DisposeBaseTypes()
        {
            // The empty using block disposes @base when it ends; the using statement skips Dispose
            // for a null reference, so an unset field is not an error.
            using (this.@base)
            {
            }
        }
        #endregion Lifecycle
    }
}

/*
 * LohnartAllgemein wraps a Persistente_Aggregate and makes the select, attach, detach and save
 * calls of its OMPersAgg level available directly, each forwarding unchanged to @base.Base.Base.
 * Implicit conversions expose every level of the Base chain, from Persistente_Aggregate down to
 * OMObject. Each returns null for a null wrapper and otherwise takes one more Base step per level.
 * Unlike the other aggregate wrapper, each conversion here reads the exact level into a local of
 * the target type, so no extra conversion runs on return. Disposal releases the native part
 * through LohnartAllgemeinWrapper and the held base through DisposeBaseTypes.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace  Torderel.Pws.Lug.Wrap.PS
{
    /// <summary>
    /// Dieser Typ delegiert für den Typ LohnartAllgemein den Zugriff auf die Methodendefinitionen in CLIP
    /// </summary>
    public class LohnartAllgemein : LohnartAllgemeinWrapper
    {
        #region CLIP -> .NET
        #region Improvised non-virtual methods of base types
        /// <summary>
        /// Passes all four arguments unchanged to the OMPersAgg level and returns its short result
        /// as is. The MarshalAs(U1) attribute makes the update flag a one-byte value at native
        /// boundaries.
        /// </summary>
        public short SelectFilter(global::Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr, string filterString, global::Torderel.Pws.Lug.Wrap.TL.EPosition pos, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool update)
        {
            // No null checks: if @base or a link in the chain is null, this throws
            // NullReferenceException before the base call is made.
            return this.@base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
        }

        /// <summary>
        /// The parameter order here is position first, then key, the reverse of SelectFilter, and
        /// it is passed through in that same order.
        /// </summary>
        public short SelectPosition(global::Torderel.Pws.Lug.Wrap.TL.EPosition pos, global::Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool update)
        {
            return this.@base.Base.Base.SelectPosition(pos, keyNr, update);
        }

        /// <summary>
        /// Only a position is forwarded; the short result comes back unchanged from the OMPersAgg
        /// level.
        /// </summary>
        public short SelectStep(global::Torderel.Pws.Lug.Wrap.TL.EPosition pos)
        {
            return this.@base.Base.Base.SelectStep(pos);
        }

        /// <summary>
        /// The set is not checked here, so a null set reaches the base Attach as null.
        /// </summary>
        public void Attach(global::Torderel.Pws.Lug.Wrap.OM.OMStorableSet set)
        {
            this.@base.Base.Base.Attach(set);
        }

        /// <summary>
        /// Takes no argument, so the OMPersAgg level alone decides what is detached.
        /// </summary>
        public void Detach()
        {
            this.@base.Base.Base.Detach();
        }

        /// <summary>
        /// The full Save overload; the two shorter overloads below reach the same base call with
        /// defaults filled in.
        /// </summary>
        public short Save(global::Torderel.Pws.Lug.Wrap.OM.OMOwner part, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool currentObject)
        {
            return this.@base.Base.Base.Save(part, currentObject);
        }

        /// <summary>
        /// Fixes currentObject to true, so Save(p) is exactly Save(p, true).
        /// </summary>
        public short Save(global::Torderel.Pws.Lug.Wrap.OM.OMOwner part)
        {
            return this.@base.Base.Base.Save(part, true);
        }

        /// <summary>
        /// Fixes both arguments: Save() is Save(null, true), with no part and currentObject true.
        /// </summary>
        public short Save()
        {
            return this.@base.Base.Base.Save(null, true);
        }
        #endregion Improvised non-virtual methods of base types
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
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate(LohnartAllgemein inst)
        {
            // A direct field read, so this returns the same reference as the Base property.
            global::Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate res;
            // ReferenceEquals keeps user-defined == out of the null test; a null wrapper gives
            // null.
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base; }
            return res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate(LohnartAllgemein inst)
        {
            // One Base step: the Protokoll_Persistente_Aggregate below the held object.
            global::Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base; }
            return res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMPersAgg implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg(LohnartAllgemein inst)
        {
            // Two Base steps reach OMPersAgg, the same object that the Select, Attach, Detach and
            // Save methods forward to.
            global::Torderel.Pws.Lug.Wrap.OM.OMPersAgg res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base; }
            return res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMAggregate implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMAggregate(LohnartAllgemein inst)
        {
            // Three Base steps reach OMAggregate. Only inst is checked, so a null link throws
            // NullReferenceException.
            global::Torderel.Pws.Lug.Wrap.OM.OMAggregate res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base; }
            return res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMOwner implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMOwner(LohnartAllgemein inst)
        {
            // Four Base steps reach OMOwner, which is also Save's part parameter type.
            global::Torderel.Pws.Lug.Wrap.OM.OMOwner res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base.Base; }
            return res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMAddressable implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMAddressable(LohnartAllgemein inst)
        {
            // Five Base steps reach OMAddressable.
            global::Torderel.Pws.Lug.Wrap.OM.OMAddressable res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base.Base.Base; }
            return res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMObject implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMObject(LohnartAllgemein inst)
        {
            // Six Base steps: Persistente_Aggregate, Protokoll_Persistente_Aggregate, OMPersAgg,
            // OMAggregate, OMOwner, OMAddressable, OMObject.
            global::Torderel.Pws.Lug.Wrap.OM.OMObject res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base.Base.Base.Base.Base.Base; }
            return res;
        }
        #endregion Bildung der Basistypen
        #region Bildung der Basistyp-Eigenschaften
        /// <summary>
        /// Eigenschaft zur Repräsentation der Basistypen
        /// </summary>
        public global::Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate Base
        {
            // Returns the held Persistente_Aggregate without a check.
            get { return this.@base; }
        }
        #endregion Bildung der Basistyp-Eigenschaften
        #endregion CLIP -> .NET
        #region Lifecycle
        /// <summary>
        /// Only derived types can construct it; LohnartAllgemeinWrapper's constructor runs first
        /// and sets the native pointer to null.
        /// </summary>
        protected LohnartAllgemein()
        {
        }
        protected override void DisposeBaseTypes()
        {
            // The using statement skips Dispose for a null field, so calling this when nothing was
            // set is not an error.
            using (this.@base)
            {
            }
        }
        #endregion Lifecycle
    }
}

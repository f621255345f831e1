/*
 * Lfd_Nummer wraps a DTDecimal and forwards every read and write of its numeric value to it.
 * Assign stores a double and returns the same wrapper for chaining, and Value or the implicit
 * double conversion reads the value back. Implicit conversions also hand out the DTDecimal and,
 * one Base step further down, its OMObject view. DisposeBaseTypes disposes the held DTDecimal.
 */
using System.Runtime.ExceptionServices;
namespace  Torderel.Pws.Lug.Wrap.DT
{
    /// <summary>
    /// Dieser Typ delegiert für den Typ Lfd_Nummer den Zugriff auf die Methodendefinitionen in CLIP
    /// </summary>
    public class Lfd_Nummer : LfdNummerWrapper
    {
        #region CLIP -> .NET
        #region Assignment methods

        /// <summary>
        /// The wrapper itself is returned, so n.Assign(7).Value() reads the stored value back from
        /// the DTDecimal right after writing it.
        /// </summary>
        public Lfd_Nummer Assign(double input)
        {
            this.@base.Assign(input);
            return this;
        }
        #endregion Assignment methods

        #region Value methods

        /// <summary>
        /// Plain forward to DTDecimal.Value.
        /// </summary>
        public double Value()
        {
            return this.@base.Value();
        }

        /// <summary>
        /// No null check here: a null Lfd_Nummer used as a double throws NullReferenceException,
        /// while the object conversions below return null.
        /// </summary>
        public static implicit operator double(Lfd_Nummer inst)
        {
            return inst.@base.Value();
        }
        #endregion Value methods

        #region Bildung der Basistypen
        /// <summary>
        /// Den Torderel.Pws.Lug.Wrap.OM.DTDecimal wrappen
        /// </summary>
        private global::Torderel.Pws.Lug.Wrap.OM.DTDecimal @base;
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.DTDecimal implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.DTDecimal(Lfd_Nummer inst)
        {
            // A null wrapper yields null; otherwise this yields the held DTDecimal.
            global::Torderel.Pws.Lug.Wrap.OM.DTDecimal res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base; }
            return res;
        }
        /// <summary>
        /// Den Implizitkonvertierer für den Basistyp Torderel.Pws.Lug.Wrap.OM.OMObject implementieren
        /// </summary>
        /// <param name="inst">Die zu wandelnde Wrapper-Instanz</param>
        /// <returns>Das enthaltene native Objekt als Basistyp-Instanz</returns>
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMObject(Lfd_Nummer inst)
        {
            // One Base step gives the OMDataType, and the cast converts it to OMObject.
            Torderel.Pws.Lug.Wrap.OM.OMDataType res;
            if (object.ReferenceEquals(null, inst)) { res = null; }
            else { res = inst.@base.Base; }
            return (global::Torderel.Pws.Lug.Wrap.OM.OMObject)res;
        }
        #endregion Bildung der Basistypen
        #region Bildung der Basistyp-Eigenschaften
        /// <summary>
        /// Eigenschaft zur Repräsentation der Basistypen
        /// </summary>
        public global::Torderel.Pws.Lug.Wrap.OM.DTDecimal Base
        {
            get { return this.@base; }
        }
        #endregion Bildung der Basistyp-Eigenschaften
        #endregion CLIP -> .NET
        #region Lifecycle
        protected Lfd_Nummer()
        {
        }
        /// <summary>
        /// Disposes the held DTDecimal; the using statement skips Dispose for a null field.
        /// </summary>
        protected override void DisposeBaseTypes()
        {
            using (this.@base)
            {
            }
        }
        #endregion Lifecycle
    }
}

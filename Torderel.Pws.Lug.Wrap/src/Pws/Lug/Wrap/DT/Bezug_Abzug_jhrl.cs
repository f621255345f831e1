/*
 * Bezug_Abzug_jhrl wraps a DTDecimal and passes numeric access straight through to it. Assign
 * writes a double and returns the wrapper so calls can be chained, while Value and the implicit
 * double conversion read the value back. Further implicit conversions expose the DTDecimal itself
 * and, through its OMDataType base, OMObject. The held DTDecimal is disposed through
 * DisposeBaseTypes.
 */
using System.Runtime.ExceptionServices;
namespace  Torderel.Pws.Lug.Wrap.DT
{
    /// <summary>
    /// Dieser Typ delegiert für den Typ Bezug_Abzug_jhrl den Zugriff auf die Methodendefinitionen in CLIP
    /// </summary>
    public class Bezug_Abzug_jhrl : BezugAbzugWrapper
    {
        #region CLIP -> .NET
        #region Assignment methods

        /// <summary>
        /// Returns this so calls chain: x.Assign(1250.5).Value() reads back whatever the DTDecimal
        /// holds after that assignment.
        /// </summary>
        public Bezug_Abzug_jhrl Assign(double input)
        {
            this.@base.Assign(input);
            return this;
        }
        #endregion Assignment methods

        #region Value methods

        /// <summary>
        /// Forwards to DTDecimal.Value with no conversion of its own.
        /// </summary>
        public double Value()
        {
            return this.@base.Value();
        }

        /// <summary>
        /// Unlike the type conversions below, this has no null check; converting a null wrapper to
        /// double throws NullReferenceException, because there is no null double to return.
        /// </summary>
        public static implicit operator double(Bezug_Abzug_jhrl inst)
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
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.DTDecimal(Bezug_Abzug_jhrl inst)
        {
            // A null wrapper gives null; otherwise this is the held DTDecimal itself, the same
            // reference Base returns.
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
        public static implicit operator  global::Torderel.Pws.Lug.Wrap.OM.OMObject(Bezug_Abzug_jhrl inst)
        {
            // DTDecimal.Base is an OMDataType, and the cast uses its conversion to OMObject.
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
        protected Bezug_Abzug_jhrl()
        {
        }
        /// <summary>
        /// Disposes the held DTDecimal; using skips a null field, so an unset field is not an
        /// error.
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

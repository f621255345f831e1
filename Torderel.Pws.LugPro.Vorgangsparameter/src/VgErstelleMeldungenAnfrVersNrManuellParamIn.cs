/*
 * Input contract for a run driven by AuswahlartMa and OrdnungsbegriffeParameter, a nullable Monat
 * and the nested ParamAnfrVersNr settings object. Every member is optional on the wire, so an
 * omitted one arrives as null or default.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgErstelleMeldungenAnfrVersNrManuellParamIn : VgParameterBasisIn
{
        #region
        /// <summary>
        /// This is a value type, so it is always written. When left unset it carries the enum's
        /// zero value.
        /// </summary>
        [DataMember()]
        public EnVaMaAuswahlart AuswahlartMa {get; set; }
        #endregion
        #region
        [DataMember()]
        public DateTime? Monat {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdtMas OrdnungsbegriffeParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public VaParamInMeldungserstellungDSVV  ParamAnfrVersNr {get; set; }
        #endregion
} 
}

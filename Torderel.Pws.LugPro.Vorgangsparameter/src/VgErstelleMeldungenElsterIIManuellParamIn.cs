/*
 * Input contract carrying the selection by AuswahlartMa and OrdnungsbegriffeParameter, a nullable
 * Monat, a nullable Meldeart and the nested ParamElsterII settings. A member the caller omits
 * arrives as null or its default.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public class VgErstelleMeldungenElsterIIManuellParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public EnVaMaAuswahlart AuswahlartMa {get; set; }
        #endregion
        #region
        /// <summary>
        /// Being nullable, null here means no value was given, which stays distinct from any
        /// numeric code.
        /// </summary>
        [DataMember()]
        public long? Meldeart {get; set; }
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
        public VaParamInMeldungserstellungElsterII  ParamElsterII {get; set; }
        #endregion
} 
}

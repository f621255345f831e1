/*
 * Input contract holding a nullable Monat, OrdnungsbegriffeParameter and two personnel numbers,
 * PersNrBisherige and PersNrWeiterfuehrende. These are strings, so leading zeros and null pass
 * through unchanged.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgLoescheMitarbeiterverknuepfungParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public DateTime? Monat {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdtMa OrdnungsbegriffeParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public string PersNrBisherige {get; set; }
        #endregion
        #region
        [DataMember()]
        public string PersNrWeiterfuehrende {get; set; }
        #endregion
} 
}

/*
 * Input contract pairing a nullable Monat with the ParamOB object. A null Monat is sent as an
 * explicit nil element, not as a default date.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;


    [DataContract()]
    public  class VgErstelleMeldungenBetriebsdatenpflegeParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public DateTime? Monat {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt ParamOB {get; set; }
        #endregion
} 
}

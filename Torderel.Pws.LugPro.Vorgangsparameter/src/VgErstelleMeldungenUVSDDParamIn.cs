/*
 * Input contract pairing a nullable Monat with the nested ParamUVSDD object. Ordinal name order
 * writes Monat before ParamUVSDD.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    

    [DataContract()]
    public  class VgErstelleMeldungenUVSDDParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public DateTime? Monat {get; set; }
        #endregion
        #region
        [DataMember()]
        public VaParamInUVSDD ParamUVSDD {get; set; }
        #endregion
} 
}

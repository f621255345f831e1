/*
 * Input contract pairing a nullable Monat with the nested ParamImportiereSofortmeldungMdt object.
 * Either one arrives as null when the caller leaves it out.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    

    [DataContract()]
    public  class VgLugovSofortmeldungImportierenParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public DateTime? Monat {get; set; }
        #endregion
        #region
        [DataMember()]
        public VaParamInImportiereSofortmeldungMandant  ParamImportiereSofortmeldungMdt {get; set; }
        #endregion
} 
}

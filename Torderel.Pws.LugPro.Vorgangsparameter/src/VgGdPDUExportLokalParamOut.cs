/*
 * Reply whose IsSuccess outcome is a string rather than a flag, so an unset value arrives as null.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgGdPDUExportLokalParamOut : VgParameterBasisOut
    {
        #region
        [DataMember()]
        public string IsSuccess {get; set; }
        #endregion
    } 
}

/*
 * Reply that adds an Erfolgreich flag, which deserializes as false when the service omits it.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;
    

    [DataContract()]
    public  class VgMaDatenexportParamOut : VgParameterBasisOut
    {
        #region
        [DataMember()]
        public bool Erfolgreich {get; set; }
        #endregion
    }
}

/*
 * Reply that adds the IsExecuteErfolgreich flag, which deserializes as false when the service
 * omits it.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;
    

    [DataContract()]
    public  class VgLugovDatenImportierenParamOut : VgParameterBasisOut
    {
        #region
        [DataMember()]
        public bool IsExecuteErfolgreich {get; set; }
        #endregion
} 
}

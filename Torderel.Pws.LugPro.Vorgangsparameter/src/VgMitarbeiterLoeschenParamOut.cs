/*
 * Reply that adds LoeschenErfolgreich, which deserializes as false when the service omits it.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgMitarbeiterLoeschenParamOut : VgParameterBasisOut
    {
        #region
        [DataMember()]
        public bool LoeschenErfolgreich {get; set; }
        #endregion
} 
}

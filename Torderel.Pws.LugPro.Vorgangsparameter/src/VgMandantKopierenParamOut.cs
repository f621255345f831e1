/*
 * Reply that adds one Successful flag. A reply that omits it deserializes as false.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgMandantKopierenParamOut : VgParameterBasisOut
    {
        #region
        [DataMember()]
        public bool Successful {get; set; }
        #endregion
} 
}

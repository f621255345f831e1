/*
 * Reply that adds the bDurchfuehrenErfolgreich flag, which is false whenever the service leaves it
 * unset.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgLugovSofortmeldungImportierenParamOut : VgParameterBasisOut
    {
        #region
        [DataMember()]
        public bool bDurchfuehrenErfolgreich {get; set; }
        #endregion
} 
}

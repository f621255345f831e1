/*
 * Reply contract that adds one IstDurchfuehrbar flag, which deserializes as false whenever the
 * service leaves it out.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    [DataContract()]
    public class VgErstelleMeldungenAnfrVersNrManuellParamOut : VgParameterBasisOut
    {
        #region IstDurchfuehrbar
        [DataMember()]
        public bool IstDurchfuehrbar {get; set; }
        #endregion
    } 
}

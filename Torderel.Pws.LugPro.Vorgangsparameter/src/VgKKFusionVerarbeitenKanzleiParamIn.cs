/*
 * Input contract that wraps one nested settings object in a property sharing its type's name,
 * VaParamInKKFusionVerarbeitenKanzlei.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgKKFusionVerarbeitenKanzleiParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public VaParamInKKFusionVerarbeitenKanzlei VaParamInKKFusionVerarbeitenKanzlei {get; set; }
        #endregion
} 
}

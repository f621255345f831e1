/*
 * Reply contract with no members beyond the shared output base.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgKKFusionVerarbeitenKanzleiParamOut : VgParameterBasisOut
    {
    }
}

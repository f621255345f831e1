/*
 * Reply contract carrying only the members of the shared output base.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgErstelleMeldungenUVSDDParamOut : VgParameterBasisOut
    {
    }
}

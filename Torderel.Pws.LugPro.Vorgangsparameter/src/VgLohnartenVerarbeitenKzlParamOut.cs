/*
 * Reply contract declaring no members of its own beyond the base.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgLohnartenVerarbeitenKzlParamOut : VgParameterBasisOut
{
} 
}

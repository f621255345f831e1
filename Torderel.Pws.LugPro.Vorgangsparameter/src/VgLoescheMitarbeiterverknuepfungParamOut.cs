/*
 * Reply contract that adds no members to the shared output base.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter  
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgLoescheMitarbeiterverknuepfungParamOut : VgParameterBasisOut
{
} 
}

/*
 * Input contract whose only own member is ObParameter, which is null when the caller omits it.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;
    

    [DataContract()]
    public  class VgLugovDatenImportierenParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt ObParameter {get; set; }
        #endregion
} 
}

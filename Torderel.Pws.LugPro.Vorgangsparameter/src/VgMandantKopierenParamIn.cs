/*
 * Input contract whose only own member is the nested ParamInMandantKopieren settings object, which
 * is null when omitted.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgMandantKopierenParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public VaParamInMandantKopieren ParamInMandantKopieren {get; set; }
        #endregion
} 
}

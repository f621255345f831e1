/*
 * Input contract whose only own member is the nested ParamUVSDDMandant settings object. A null
 * value there is sent as nil.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;
    

    [DataContract()]
    public  class VgErstelleMeldungenUVSDDKanzleiParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public VaParamInUVSDDKanzlei ParamUVSDDMandant {get; set; }
        #endregion
} 
}

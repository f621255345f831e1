/*
 * Input contract pairing OrdnungsbegriffeParameter with the nested ParamInMitarbeiterKopieren
 * settings object. Either one arrives as null when the caller leaves it out.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgMitarbeiterKopierenParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt OrdnungsbegriffeParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public VaParamInMitarbeiterKopieren ParamInMitarbeiterKopieren {get; set; }
        #endregion
} 
}

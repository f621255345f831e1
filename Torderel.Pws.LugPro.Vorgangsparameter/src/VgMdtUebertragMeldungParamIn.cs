/*
 * Input contract pairing ObParameter with an EMuspAusloeser value. As a value type, that member is
 * always written and carries the enum's zero value when unset.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter 
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;


    [DataContract()]
    public class VgMdtUebertragMeldungParamIn : VgParameterBasisIn
    {
        #region
        [DataMember()]
        public EMuspAusloeser EMuspAusloeser {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt ObParameter {get; set; }
        #endregion
} 
}

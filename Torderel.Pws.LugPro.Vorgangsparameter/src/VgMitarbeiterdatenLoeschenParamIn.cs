/*
 * Input contract pairing ObParameter with the nested VASTAltdatenLoeschenMdtParamIn settings
 * object. Ordinal ordering writes ObParameter first, since 'O' sorts before 'V'.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;
    

    [DataContract()]
    public  class VgMitarbeiterdatenLoeschenParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt ObParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public VASTAltdatenLoeschenMdtParamIn VASTAltdatenLoeschenMdtParamIn {get; set; }
        #endregion
} 
}

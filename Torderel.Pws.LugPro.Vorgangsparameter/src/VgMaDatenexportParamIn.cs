/*
 * Input contract naming ObParameter and a list of Mitarbeiternummern as strings. A null list and
 * an empty list are sent differently.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;


    [DataContract()]
    public  class VgMaDatenexportParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public string[] Mitarbeiternummern {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt ObParameter {get; set; }
        #endregion
} 
}

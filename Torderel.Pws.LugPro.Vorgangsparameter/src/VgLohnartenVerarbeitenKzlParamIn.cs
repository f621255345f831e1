/*
 * Input contract with one nested settings object and a nullable Vorgangstyp. A null Vorgangstyp is
 * sent as nil rather than as a number.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;
    

    [DataContract()]
    public  class VgLohnartenVerarbeitenKzlParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public VASTLohnartenVerarbeitenKzlParamIn VASTLohnartenVerarbeitenKzlParamIn {get; set; }
        #endregion
        #region
        [DataMember()]
        public long? Vorgangstyp {get; set; }
        #endregion
} 
}

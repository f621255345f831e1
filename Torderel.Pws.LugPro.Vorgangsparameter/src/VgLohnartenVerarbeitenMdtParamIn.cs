/*
 * Input contract with a nested settings object, the target ObParamaterZiel and a nullable
 * Vorgangstyp. The member names are the wire names as written, so renaming one breaks the
 * contract.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgLohnartenVerarbeitenMdtParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public VASTLohnartenVerarbeitenMdtParamIn  LohnartenVerarbeitenMdtParamIn {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt ObParamaterZiel {get; set; }
        #endregion
        #region
        [DataMember()]
        public long? Vorgangstyp {get; set; }
        #endregion
} 
}

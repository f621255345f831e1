/*
 * Input contract pairing ObParameter with a nullable Sendedatum. Ordinal ordering writes
 * ObParameter before Sendedatum.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgLugovDatenSendenParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt ObParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public DateTime? Sendedatum {get; set; }
        #endregion
} 
}

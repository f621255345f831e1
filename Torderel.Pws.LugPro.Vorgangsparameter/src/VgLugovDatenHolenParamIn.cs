/*
 * Input contract naming ObParameter and a nullable Abholdatum. A null date is written as nil, not
 * as a default date.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgLugovDatenHolenParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public DateTime? Abholdatum {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt ObParameter {get; set; }
        #endregion
} 
}

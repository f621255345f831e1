/*
 * Input contract that combines a nullable Abrechnungsmonat, an array of decimal selections, the
 * OrdnungsbegriffeParameter object and the nested ParameterSEPADateiErstellung settings.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgErstelleSEPADateiParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public DateTime? Abrechnungsmonat {get; set; }
        #endregion
        #region
        /// <summary>
        /// Null and an empty array are distinct on the wire: null is written as nil, and an empty
        /// array as an empty element.
        /// </summary>
        [DataMember()]
        public decimal[] AuswahlOrdnungsbegriffe {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt OrdnungsbegriffeParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public VaParamInSEPADateiErstellung  ParameterSEPADateiErstellung {get; set; }
        #endregion
} 
}

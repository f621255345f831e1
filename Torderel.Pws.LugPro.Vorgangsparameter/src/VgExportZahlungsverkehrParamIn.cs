/*
 * Input contract holding a nullable Monat, a nullable Operation, the OrdnungsbegriffeParameter
 * object and the nested ParamExportZahlungsverkehr settings.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgExportZahlungsverkehrParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public DateTime? Monat {get; set; }
        #endregion
        #region
        /// <summary>
        /// Being nullable, an omitted value arrives as null and can be told apart from every
        /// number, including 0.
        /// </summary>
        [DataMember()]
        public long? Operation {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt OrdnungsbegriffeParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public VaParamInExportZahlungsverkehr  ParamExportZahlungsverkehr {get; set; }
        #endregion
} 
}

/*
 * Input contract with a nullable Gruppennummer and Monat plus independent bool switches for the
 * run, the month closing, the closing package, a check-only pass and DisableThreadMode. Every
 * switch reads false when absent.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgGruppenabrechnungParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public bool DisableThreadMode {get; set; }
        #endregion
        #region
        /// <summary>
        /// Being nullable, null is sent as nil and stays distinct from group number 0.
        /// </summary>
        [DataMember()]
        public int? Gruppennummer {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool LohnabrechnungDurchfuehren {get; set; }
        #endregion
        #region
        [DataMember()]
        public DateTime? Monat {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool MonatsabschlussDurchfuehren {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool MonatsabschlussPaketAusgeben {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool NurVorabpruefung {get; set; }
        #endregion
} 
}

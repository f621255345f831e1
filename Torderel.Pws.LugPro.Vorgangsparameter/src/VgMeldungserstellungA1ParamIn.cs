/*
 * Input contract with the selection by AuswahlartMa and OrdnungsbegriffeParameter, a nullable
 * Monat and a nullable Meldeart. The members go on the wire in ordinal name order, starting with
 * AuswahlartMa.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

     [DataContract()]
    public  class VgMeldungserstellungA1ParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public EnVaMaAuswahlart AuswahlartMa {get; set; }
        #endregion
        #region
        [DataMember()]
        public long? Meldeart {get; set; }
        #endregion
        #region
        [DataMember()]
        public DateTime? Monat {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdtMas OrdnungsbegriffeParameter {get; set; }
        #endregion
} 
}

/*
 * Input contract for the Hochsetzen operation. It selects by AuswahlartMa and
 * OrdnungsbegriffeParameter, names a nullable HochsetzMonat and carries the RZSicherungErstellen
 * switch, which is false when absent.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public class VgMandantHochsetzenParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public EnVaMaAuswahlart AuswahlartMa {get; set; }
        #endregion
        #region
        [DataMember()]
        public DateTime? HochsetzMonat {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdtMas OrdnungsbegriffeParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool RZSicherungErstellen {get; set; }
        #endregion
} 
}

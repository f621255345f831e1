/*
 * Input contract for a payroll run. It selects employees through AuswahlartMa,
 * AuswahlOrdnungsbegriffe and OrdnungsbegriffeParameter, names the Abrechnungsmonat, and nests run
 * settings in ParameterAbrechnung and payment settings in ParameterZahlungen. Bool switches choose
 * a trial run, payment creation and extra outputs, and each is false when absent.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Ordinal ordering puts AbrWertePruefungAusgeben before Abrechnungsmonat ('W' sorts before
    /// 'e') and AuswahlOrdnungsbegriffe before AuswahlartMa ('O' sorts before 'a'). The serializer
    /// writes and reads the members in that order.
    /// </summary>
    [DataContract()]
    public  class VgLohnabrechnungParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public bool AbrWertePruefungAusgeben {get; set; }
        #endregion
        #region
        [DataMember()]
        public DateTime? Abrechnungsmonat {get; set; }
        #endregion
        #region
        [DataMember()]
        public decimal[] AuswahlOrdnungsbegriffe {get; set; }
        #endregion
        #region
        [DataMember()]
        public EnVaMaAuswahlart AuswahlartMa {get; set; }
        #endregion
        #region
        /// <summary>
        /// The three threshold values are nullable doubles, so null stays distinct from 0.0. Being
        /// binary floating point, they may not hold decimal amounts exactly.
        /// </summary>
        [DataMember()]
        public double? AuszSchwellW {get; set; }
        #endregion
        #region
        [DataMember()]
        public double? BruttoSchwellW {get; set; }
        #endregion
        #region
        [DataMember()]
        public double? NettoSchwellW {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdtMas OrdnungsbegriffeParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public VaParamInAbrechnen  ParameterAbrechnung {get; set; }
        #endregion
        #region
        [DataMember()]
        public VaParamInZahlungserstellung  ParameterZahlungen {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool Probeabrechnung {get; set; }
        #endregion
        #region
        [DataMember()]
        public int? SortAusgabe {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool VormonatsBruttoNetteAusgeben {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool Zahlungserstellung {get; set; }
        #endregion
} 
}

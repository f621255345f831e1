/*
 * Input contract for taking over a chart of accounts. The switches
 * m_bKanzleikontenrahmenUebernehmen and m_bMandantenkontenrahmenUebernehmen each pair with their
 * own nested settings object, alongside OrdnungsbegriffeParameter. Both switches arrive false when
 * a message omits them.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Ordinal ordering writes OrdnungsbegriffeParameter first, then the m_Va members, then the m_b
    /// members, since 'O' sorts before 'm' and 'V' before 'b'.
    /// </summary>
    [DataContract()]
    public  class VgKontenrahmenUebernehmenParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt OrdnungsbegriffeParameter {get; set; }
        #endregion
        #region m_VaParamInUebernehmeKanzleikontenrahmen
        [DataMember()]
        public VaParamInUebernehmeKanzleikontenrahmen m_VaParamInUebernehmeKanzleikontenrahmen {get; set; }
        #endregion
        #region m_VaParamInUebernehmeMandantenkontenrahmen
        [DataMember()]
        public VaParamInUebernehmeMandantenkontenrahmen m_VaParamInUebernehmeMandantenkontenrahmen {get; set; }
        #endregion
        #region m_bKanzleikontenrahmenUebernehmen
        [DataMember()]
        public bool m_bKanzleikontenrahmenUebernehmen {get; set; }
        #endregion
        #region m_bMandantenkontenrahmenUebernehmen
        [DataMember()]
        public bool m_bMandantenkontenrahmenUebernehmen {get; set; }
        #endregion
} 
}

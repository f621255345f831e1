/*
 * Input contract combining two nullable months, a nullable MeldeDatum_Elster and a nullable
 * VorgangstypParameter with three bool switches and OrdnungsbegriffeParameter. Each switch reads
 * false when a message omits it.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;


    /// <summary>
    /// No Order is set, so the serializer writes the base type's members first, then these in
    /// ordinal name order. For example, MeldeDatum_Elster comes before MeldemonatParameter because
    /// 'D' sorts before 'm'.
    /// </summary>
    [DataContract()]
    public  class VgErstelleMeldungenSystemwechselParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public DateTime? AbrechnungsmonatParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool DEUEVMeldungenErstellenParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool ElsterIIMeldungenErstellenParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public DateTime? MeldeDatum_Elster {get; set; }
        #endregion
        #region
        [DataMember()]
        public DateTime? MeldemonatParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdtMas OrdnungsbegriffeParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool StornoParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public long? VorgangstypParameter {get; set; }
        #endregion
} 
}

/*
 * Input contract naming one SerAbleObParameterBnrMdt to read and another to write, a nullable
 * Wirtschaftsjahr and the bKost1 switch.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter 
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public class VgKostImportParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt OBParameterToRead {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdt OBParameterToWrite {get; set; }
        #endregion
        #region
        [DataMember()]
        public int? Wirtschaftsjahr {get; set; }
        #endregion
        #region bKost1
        /// <summary>
        /// Ordinal ordering writes bKost1 last, after Wirtschaftsjahr, because lowercase letters
        /// sort after uppercase ones.
        /// </summary>
        [DataMember()]
        public bool bKost1 {get; set; }
        #endregion
} 
}

/*
 * Input contract carrying an array of SerAbleObParameterBackup, a nullable Vorgangstyp and the
 * IstMandantOffen flag, which is false when absent. A null array and an empty array differ on the
 * wire.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgMandantRZSicherungParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public bool IstMandantOffen {get; set; }
        #endregion
        #region
        [DataMember()]
        public SerAbleObParameterBackup[] MdtBackupList {get; set; }
        #endregion
        #region
        [DataMember()]
        public long? Vorgangstyp {get; set; }
        #endregion
} 
}

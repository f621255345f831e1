/*
 * Input contract made of OrdnungsbegriffeParameter plus a nested object. That object's property
 * name, VASTExportiereBuchungsbelegParamIn, is what goes on the wire, not its type name.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgExportiereBuchungsbelegParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public SerAbleObParameterBnrMdtMas OrdnungsbegriffeParameter {get; set; }
        #endregion
        #region
        [DataMember()]
        public VASTExportiereBuchungsbelegParameter  VASTExportiereBuchungsbelegParamIn {get; set; }
        #endregion
} 
}

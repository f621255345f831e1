/*
 * Reply whose m_bWasSuccessful is a property, and its name is the wire name. An omitted value
 * reads as false.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    [DataContract()]
    public  class VgExportiereBuchungsbelegParamOut : VgParameterBasisOut
    {
        #region
        [DataMember()]
        public bool m_bWasSuccessful {get; set; }
        #endregion
    } 
}

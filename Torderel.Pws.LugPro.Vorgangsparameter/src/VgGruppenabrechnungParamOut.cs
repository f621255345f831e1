/*
 * Reply reporting two separate outcomes, BatchlaufFehlerfrei and PrueflaufFehlerfrei. Each reads
 * false if the service does not set it.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgGruppenabrechnungParamOut : VgParameterBasisOut
    {
        #region
        [DataMember()]
        public bool BatchlaufFehlerfrei {get; set; }
        #endregion
        #region
        [DataMember()]
        public bool PrueflaufFehlerfrei {get; set; }
        #endregion
    } 
}

/*
 * Reply carrying a CloseDialog flag, which is false when unset, and a nested
 * ParamEinstGegenstandswerte object that arrives as null when the service leaves it out.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter  
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public class VgLohnabrechnungParamOut : VgParameterBasisOut
    {
        #region CloseDialog
        [DataMember()]
        public bool CloseDialog {get; set; }
        #endregion

        #region ParamEinstGegenstandswerte
        [DataMember()]
        public CallbackAbrEinstGegenstandswerteParamOut  ParamEinstGegenstandswerte {get; set; }
        #endregion
    } 
}

/*
 * The base classes and member types that the parameter contracts of this folder name. The
 * contracts use them only as base or property types, so each is an empty data contract (or, for
 * the En/E prefixed names, an empty enum).
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    using System.Runtime.Serialization;

    [DataContract()]
    public class VgParameterBasisIn
    {
    }

    [DataContract()]
    public class VgParameterBasisOut
    {
    }

    public enum EnVaMaAuswahlart
    {
    }

    public enum EMuspAusloeser
    {
    }

    [DataContract()] public class SerAbleObParameterBnrMdt { }
    [DataContract()] public class SerAbleObParameterBnrMdtMas { }
    [DataContract()] public class SerAbleObParameterBnrMdtMa { }
    [DataContract()] public class SerAbleObParameterBackup { }
    [DataContract()] public class CallbackAbrEinstGegenstandswerteParamOut { }
    [DataContract()] public class VaParamInAbrechnen { }
    [DataContract()] public class VaParamInZahlungserstellung { }
    [DataContract()] public class VaParamInMeldungserstellungDSVV { }
    [DataContract()] public class VaParamInMeldungserstellungElsterII { }
    [DataContract()] public class VaParamInUVSDD { }
    [DataContract()] public class VaParamInUVSDDKanzlei { }
    [DataContract()] public class VaParamInSEPADateiErstellung { }
    [DataContract()] public class VaParamInExportZahlungsverkehr { }
    [DataContract()] public class VaParamInKKFusionVerarbeitenKanzlei { }
    [DataContract()] public class VaParamInUebernehmeKanzleikontenrahmen { }
    [DataContract()] public class VaParamInUebernehmeMandantenkontenrahmen { }
    [DataContract()] public class VaParamInMandantKopieren { }
    [DataContract()] public class VaParamInMitarbeiterKopieren { }
    [DataContract()] public class VaParamInImportiereSofortmeldungMandant { }
    [DataContract()] public class VASTExportiereBuchungsbelegParameter { }
    [DataContract()] public class VASTLohnartenVerarbeitenKzlParamIn { }
    [DataContract()] public class VASTLohnartenVerarbeitenMdtParamIn { }
    [DataContract()] public class VASTAltdatenLoeschenMdtParamIn { }
}

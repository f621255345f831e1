/*
 * The parameters of the work orders that the data provider (008) runs for the application suite:
 * ExistsBeraterMandant (120) and ExistsBeraterMandantPersNr (121) answer ElsaParamOutBase,
 * GetMitarbeiterInfos (119) the employees, GetBearbeitungsmonat (122) the processing month,
 * GetSchnellInfoLohn (115) the client's quick info, VgDapSaveBemerkung (117) saves the client's remark.
 * Every input names the client and the data path it lies in; an output says whether the client is
 * locked (NukoGesperrt) or the client or employee is not there (OBNichtVorhanden).
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Neither this contract nor any other here sets Name, Namespace or Order. The wire names
    /// therefore come from the class names, property names and CLR namespace, and members are
    /// written in alphabetical order after the base class's members. Renaming or moving a type or
    /// property breaks callers built against the old names.
    /// </summary>
    [DataContract()]
    public class ElsaProductivity : VgParameterBasisIn
    {
        #region BeraterNr
        /// <summary>
        /// BeraterNr and MandantenNr are plain ints, and none of the members here is IsRequired. An
        /// input that leaves one out deserializes it as 0.
        /// </summary>
        [DataMember()]
        public int BeraterNr {get; set; }
        #endregion

        #region MandantenNr
        [DataMember()]
        public int MandantenNr {get; set; }
        #endregion

        #region AktiverDatenpfad
        [DataMember()]
        public string AktiverDatenpfad {get; set; }
        #endregion
    }

    /// <summary>
    /// Adds PersNr after the three inherited members. Because PersNr is not required, an input that
    /// omits it reads as 0 and so selects all employees.
    /// </summary>
    [DataContract()]
    public class ElsaProductivityInclPNr : ElsaProductivity
    {
        #region PersNr
        /// <summary>0 for all employees of the client.</summary>
        [DataMember()]
        public int PersNr {get; set; }
        #endregion
    }

    /// <summary>
    /// Both flags default to false, so a result that omits them reads as a client that is neither
    /// locked nor missing.
    /// </summary>
    [DataContract()]
    public class ElsaParamOutBase : VgParameterBasisOut
    {
        #region NukoGesperrt
        [DataMember()]
        public bool NukoGesperrt {get; set; }
        #endregion

        #region OBNichtVorhanden
        [DataMember()]
        public bool OBNichtVorhanden {get; set; }
        #endregion
    }

    [DataContract()]
    public class GetBearbeitungsmonatParamOut : ElsaParamOutBase
    {
        #region BearbeitungsMonat
        /// <summary>
        /// Nullable, so a result may carry no month at all; callers must check HasValue before
        /// reading the date.
        /// </summary>
        [DataMember()]
        public DateTime? BearbeitungsMonat {get; set; }
        #endregion
    }

    [DataContract()]
    public class ElsaMitarbeiter
    {
        #region PersNr
        [DataMember()]
        public int PersNr {get; set; }

        /// <summary>
        /// A second employee number, held as text next to the int PersNr.
        /// </summary>
        [DataMember()]
        public string BetrPersNr {get; set; }
        #endregion

        #region Name
        [DataMember()]
        public string Vorname {get; set; }

        [DataMember()]
        public string Nachname {get; set; }
        #endregion

        #region Beschaeftigung
        /// <summary>
        /// Of the two dates only Austritt is nullable; an Eintritt that is never set holds
        /// DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public DateTime Eintritt {get; set; }

        [DataMember()]
        public DateTime? Austritt {get; set; }

        [DataMember()]
        public string AbteilungsBezeichnung {get; set; }
        #endregion
    }

    [DataContract()]
    public class GetMitarbeiterInfosParamOut : ElsaParamOutBase
    {
        #region VecMitarbeiter
        /// <summary>
        /// The initializer gives new instances an empty list. DataContractSerializer creates
        /// objects without running constructors or initializers, so after deserialization the list
        /// is null when the member was not sent.
        /// </summary>
        [DataMember()]
        public List<ElsaMitarbeiter> VecMitarbeiter {get; set; } = new List<ElsaMitarbeiter>();
        #endregion
    }

    [DataContract()]
    public class ElsaBemerkung
    {
        #region Text
        [DataMember()]
        public string Text {get; set; }
        #endregion

        #region IsReadOnly
        [DataMember()]
        public bool IsReadOnly {get; set; }
        #endregion
    }

    [DataContract()]
    public class ElsaAnsprechpartner
    {
        #region Anrede
        [DataMember()]
        public string Anrede {get; set; }
        #endregion

        #region Name
        [DataMember()]
        public string Name {get; set; }
        #endregion

        #region Erreichbarkeit
        /// <summary>
        /// The contact details are plain strings; the contract checks no format.
        /// </summary>
        [DataMember()]
        public string Telefon {get; set; }

        [DataMember()]
        public string Fax {get; set; }

        [DataMember()]
        public string EMail {get; set; }
        #endregion
    }

    [DataContract()]
    public class ElsaMandantenInfos
    {
        #region Ordnungsbegriffe
        [DataMember()]
        public int BeraterNr {get; set; }

        /// <summary>
        /// This contract uses the name MandantNr, while the input contracts use MandantenNr, and
        /// the two are carried under those different wire names.
        /// </summary>
        [DataMember()]
        public int MandantNr {get; set; }

        [DataMember()]
        public string MdtName {get; set; }
        #endregion

        #region Anzahl Empfaenger
        [DataMember()]
        public int AnzLohnEmpfaenger {get; set; }

        [DataMember()]
        public int AnzGehaltsEmpfaenger {get; set; }
        #endregion
    }

    [DataContract()]
    public class ElsaSchnellInfo
    {
        #region Bemerkung
        /// <summary>
        /// Each of the four parts may be null on its own; nothing in these contracts creates them.
        /// </summary>
        [DataMember()]
        public ElsaBemerkung Bemerkung {get; set; }
        #endregion

        #region Ansprechpartner
        [DataMember()]
        public ElsaAnsprechpartner AnsprechpartnerLohn {get; set; }

        [DataMember()]
        public ElsaAnsprechpartner AnsprechpartnerMandant {get; set; }
        #endregion

        #region MandantenInfos
        [DataMember()]
        public ElsaMandantenInfos MandantenInfos {get; set; }
        #endregion
    }

    [DataContract()]
    public class GetSchnellInfoLohnParamOut : ElsaParamOutBase
    {
        #region SchnellInfo
        [DataMember()]
        public ElsaSchnellInfo SchnellInfo {get; set; }
        #endregion
    }

    [DataContract()]
    public class VgDapSaveBemerkungParamIn : VgParameterBasisIn
    {
        #region Productivity
        /// <summary>
        /// Productivity names the client whose remark is saved and brings its own BeraterNr,
        /// MandantenNr and AktiverDatenpfad.
        /// </summary>
        [DataMember()]
        public ElsaProductivity Productivity {get; set; }

        [DataMember()]
        public string AktiverDatenpfad {get; set; }
        #endregion

        #region Bemerkung
        /// <summary>
        /// The remark goes in as an ElsaBemerkung with its read-only flag, while
        /// VgDapSaveBemerkungParamOut returns only the text, as a string.
        /// </summary>
        [DataMember()]
        public ElsaBemerkung Bemerkung {get; set; }
        #endregion
    }

    /// <summary>
    /// Does not derive from ElsaParamOutBase, so this result has no NukoGesperrt or
    /// OBNichtVorhanden; a failure shows only through SaveSuccessfull and FehlerText.
    /// </summary>
    [DataContract()]
    public class VgDapSaveBemerkungParamOut : VgParameterBasisOut
    {
        #region FehlerText
        /// <summary>Why the remark was not saved; empty when it was.</summary>
        [DataMember()]
        public string FehlerText {get; set; }
        #endregion

        #region SaveSuccessfull
        /// <summary>
        /// Defaults to false, so a result that omits the member reads as a failed save.
        /// </summary>
        [DataMember()]
        public bool SaveSuccessfull {get; set; }
        #endregion

        #region Bemerkung
        /// <summary>The remark as it is stored after the work order.</summary>
        [DataMember()]
        public string Bemerkung {get; set; }
        #endregion
    }
}

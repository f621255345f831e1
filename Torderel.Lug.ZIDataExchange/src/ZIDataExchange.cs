/*
 * Exposes read access to a central institution database to COM callers. Each public method of
 * ZIDataExchange sets the element name on its ZiZugriff instance and builds an XML filter
 * expression, either inline or from ZiFilter templates filled with string.Format. It sends the
 * filter through ZiZugriff as a collection or single-object read request and pulls the wanted
 * values out of the response with an XmlReader. Methods report their outcome as an SddErrorCodes
 * value plus out parameters instead of throwing. Caught exceptions and empty responses are stored
 * through SetLastError, and GetLastErrorDescription returns them later. Because the element name
 * lives in ZiZugriff between calls, every request path must set it right before querying.
 */
using System;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Cnet;
using Torderel.Sdd.Data.ClientInterfaces;
using System.Collections;
using System.Xml;
using System.Reflection;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Lug.ZIDataExchange
{
    #region Interface
    /// <summary>
    /// Interface zur Zugriff auf die ZentraleInstitutionsDatenbank (ZiDB)
    /// </summary>
    [ComVisible(true)]
    public interface IZIDataExchange : IDisposable
    {
        /// <summary>
        /// Legt den zentralen Datenbankvertragsbezeichner (contractIdentifier) fest.
        /// </summary>
        string ContractIdentifier { set; }
        /// <summary>
        /// Legt die zu verwendende DataEnvironment (DataEnvironment) fest.
        /// </summary>
        string DataEnvironment { set; }

        /// <summary>
        /// Liefert das globale Änderungsdatum aus der ZIDB zurück (gdat)
        /// </summary>
        /// <param name="globalDat">Gibt das GlobalDat als Parameter zurück</param>
        /// <returns></returns>
        SddErrorCodes ZIGetGlobalDat(out string globalDat);
        /// <summary>
        /// Liefert das Datum der letzten Änderung in der ZIDB zurück (rzdat)
        /// </summary>
        /// <param name="rzDat">Gibt das rzDat als Parameter zurück</param>
        /// <returns></returns>
        SddErrorCodes ZIGetRZDat(out string rzDat);
        /// <summary>
        /// Liefert das globale Änderungsdatum der Instituitionen aus der ZIDB zurück (gdatInst)
        /// </summary>
        /// <param name="globalDatInst">Gibt das globalDatInst als Parameter zurück</param>
        /// <returns></returns>
        SddErrorCodes ZIGetGlobalDatInst(out string globalDatInst);
        /// <summary>
        /// Liefert zur angegebenen BetriebsarzNr. die zugehörige BG-Nr. aus der ZIDB zurück (bg, bzgl. bgn)
        /// </summary>
        /// <param name="sBgn">Gibt die Betriebsarztnummer an (bgn)</param>
        /// <param name="sBg">Gibt die BgBetriebsNr. zurück (bg)</param>
        /// <returns></returns>
        SddErrorCodes ZIGetBgZurBgn(string sBgn, out string sBg);
        /// <summary>
        /// Liefert einen XML-String der Daten mit dem angegebenen Änderungsdatum zurück.
        /// </summary>
        /// <param name="elementName"></param>
        /// <param name="instList"></param>
        /// <param name="globalDatInstLug"></param>
        /// <param name="bezeichnung"></param>
        /// <param name="ivData"></param>
        /// <returns></returns>
        SddErrorCodes ZIGetIVData(string elementName, string[] instList, string globalDatInstLug, string bezeichnung, out string ivData);
        /// <summary>
        /// Liefert die Fehlerbeschreibung des letzten Fehlercodes zurück
        /// </summary>
        /// <param name="errorDescription"></param>
        /// <returns></returns>
        SddErrorCodes GetLastErrorDescription(out string errorDescription);
        /// <summary>
        /// Prüft ob die Institution in der ZiDB vorhanden ist
        /// </summary>
        /// <param name="elementName">zu suchende Institution (KRG, BGS, KTR)</param>
        /// <param name="instID">ID der zu suchenden Institution</param>
        /// <param name="exists">evtl vorhandene Institution</param>
        /// <param name="krg">Kassenartenguppe</param>
        /// <returns></returns>
        SddErrorCodes ZIInstExists(string elementName, string instID, out bool exists, int krg);
        /// <summary>
        /// Prüft ob die Institution in der ZiDB vorhanden ist
        /// </summary>
        /// <param name="elementName">zu suchende Institution (KRG, BGS, KTR)</param>
        /// <param name="instID">ID der zu suchenden Institution</param>
        /// <param name="exists">evtl vorhandene Institution</param>
        /// <returns></returns>
        SddErrorCodes ZIInstExists(string elementName, string instID, out bool exists);
    }
    #endregion
    #region Enumerationen
    /// <summary>
    /// Fehlerflags
    /// </summary>
    [ComVisible(true)]
    public enum SddErrorCodes
    {
        /// <summary>
        /// Every public method of ZIDataExchange returns one of these. NoError and NoDifferences
        /// are often not written to lastErrorCode, so GetLastErrorDescription may still report the
        /// code of an earlier failure.
        /// </summary>
        NoError = 0,
        XmlDocumentLoadFail = 1,
        CatchException = 8,
        NoDifferences = 16
    }
    #endregion
    #region Klasse des UserControl
    /// <summary>
    /// Stellt einen Zugriff auf die zentrale Institutionsdatenbank (ZiDB) auf Komponentenbasis zur Verfügung.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Torderel.Lug.ZiDataExchange")]
    [Guid("D4B84D96-27F1-401f-B947-28A7D49D173F")]
    [ComVisible(true)]
    public class ZIDataExchange : IZIDataExchange
    {
        #region Felder

        /// <summary>
        /// Datenzugriffskomponente
        /// </summary>
        private ZiZugriff ziZugriff;
        /// <summary>
        /// Das zuletzt aufgetretene Fehlerflag.
        /// </summary>
        private SddErrorCodes lastErrorCode;
        /// <summary>
        /// Der Dateiname der Assembly.
        /// </summary>
        private string filename;
        /// <summary>
        /// The filename.
        /// </summary>
        private string Filename
        {
            // Computed lazily: the first read takes the file name, without directory, of the
            // executing assembly's location and caches it in filename. Later reads return the
            // cached value. It is used as a prefix in error messages.
            get
            {
                if (!string.IsNullOrEmpty(filename))
                {
                    return filename;
                }

                var fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location ?? string.Empty);
                return filename = fileInfo.Name;
            }
        }

        /// <summary>
        /// Der zuletzt aufgetretene Fehlertext.
        /// </summary>
        private string lastError = string.Empty;

        /// <summary>
        /// The contract identifier.
        /// </summary>
        private string contractIdentifier = "Torderel.Inst.Contract.1.0";

        /// <summary>
        /// The data environment.
        /// </summary>
        private string dataEnvironment = "Torderel.DataEnvironment.Default";

        #endregion Felder
        #region Klassenkonstruktor
        /// <summary>
        /// Erzeugt eine neue Instanz der Komponente "ziDataExchange".
        /// </summary>
        public ZIDataExchange()
        {
            // The data access object is built here with the initial values of
            // contractIdentifier and dataEnvironment, which ZiZugriff keeps in its own readonly
            // fields; the setters of ContractIdentifier and DataEnvironment build it anew.
            ziZugriff = new ZiZugriff(DflApplication.GlobalRootWorkItem, contractIdentifier, dataEnvironment);
        }
        #endregion Klassenkonstruktor
        #region Interfacemethoden (public || (async &< LOKALEmETHODEN )

        /// <summary>
        /// Liefert das globale Änderungsdatum aus der ZIDB zurück (gdat)
        /// </summary>
        /// <param name="globalDat"></param>
        /// <returns></returns>
        public SddErrorCodes ZIGetGlobalDat(out string globalDat)
        {
            var result = SddErrorCodes.NoError;
            globalDat = string.Empty;
            // The element name must be set before CollectionZugriff because ZiZugriff puts its
            // current elementName into the request, and other methods overwrite it between calls.
            ziZugriff.SetElementName("LASTCHANGE");
            try
            {
                // ZiFilter.GlobalesAenderungsdatumFilter selects rows whose Art equals ALL and
                // returns only the LastChange column.
                using (var response = ziZugriff.CollectionZugriff(ZiFilter.GlobalesAenderungsdatumFilter))
                {
                    // An empty response is reported as XmlDocumentLoadFail with file and method
                    // name in the text, and globalDat stays empty.
                    if (!response.HasData)
                    {
                        result = SddErrorCodes.XmlDocumentLoadFail;
                        var msg = string.Format(CultureInfo.InvariantCulture, "{0}, {1}: Response has no Data", Filename,
                                                MethodBase.GetCurrentMethod());
                        SetLastError(result, msg);
                    }
                    else
                    {
                        var xmlReader = response.CreateReader();
                        // Scans forward to the first LastChange element; the extra Read moves onto
                        // its child node, whose text is the date. Only the first match is used. If
                        // no LastChange element appears, globalDat stays empty while the result is
                        // still NoError.
                        while (xmlReader.Read())
                        {
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "LastChange")
                            {
                                if (xmlReader.Read())
                                {
                                    globalDat = xmlReader.Value;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the request or the XML reading becomes CatchException. The
                // message is stored, not rethrown, so COM callers see only the code and must ask
                // GetLastErrorDescription for the text.
                result = SddErrorCodes.CatchException;
                var msg = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", Filename, ex.Message);
                SetLastError(result, msg);
            }
            return result;
        }

        /// <summary>
        /// Liefert das Datum der letzten Änderung in der ZIDB zurück (rzdat)
        /// </summary>
        /// <param name="rzDat"></param>
        /// <returns></returns>
        public SddErrorCodes ZIGetRZDat(out string rzDat)
        {
            var result = SddErrorCodes.NoError;
            // Date and time come from two separate settings rows, so they are collected separately
            // and joined after the try block.
            var rzDatum = string.Empty;
            var rzZeit = string.Empty;

            ziZugriff.SetElementName("SETTINGS");
            try
            {
                // The OR of ZiFilter.RzDatum matches either of the two settings keys, so one
                // response holds both Key/Value pairs.
                using (var response = ziZugriff.CollectionZugriff(ZiFilter.RzDatum))
                {
                    if (!response.HasData)
                    {
                        result = SddErrorCodes.XmlDocumentLoadFail;
                        var msg = string.Format(CultureInfo.InvariantCulture, "{0}, {1}: Response has no Data", Filename,
                                                MethodBase.GetCurrentMethod());
                        SetLastError(result, msg);
                    }
                    else
                    {
                        var xmlReader = response.CreateReader();
                        // Each Key element's text names the setting. After a matching key, the
                        // reader jumps to the next Value element and reads its text. The loop
                        // stops as soon as both values have been read.
                        while (xmlReader.ReadToFollowing("Key"))
                        {
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "Key")
                            {
                                if (xmlReader.Read())
                                {
                                    if (xmlReader.NodeType == XmlNodeType.Text &&
                                        xmlReader.Value == "RZ-Benutzer#AktDatum")
                                    {
                                        if (xmlReader.ReadToFollowing("Value"))
                                        {
                                            // Read moves from the Value element onto its text
                                            // node, whose Value is the setting.
                                            xmlReader.Read();
                                            rzDatum = xmlReader.Value;
                                        }
                                    }
                                    // This check looks at whatever node the reader sits on now.
                                    // After a date was read, that is the Value text, so only a Key
                                    // text equal to the time key enters here.
                                    if (xmlReader.NodeType == XmlNodeType.Text &&
                                        xmlReader.Value == "RZ-Benutzer#AktZeit")
                                    {
                                        if (xmlReader.ReadToFollowing("Value"))
                                        {
                                            xmlReader.Read();
                                            rzZeit = xmlReader.Value;
                                            if (rzDatum.Length > 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = SddErrorCodes.CatchException;
                var msg = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", Filename, ex.Message);
                SetLastError(result, msg);
            }
            // Runs on every path, errors included. With date D and time T the result is "D T:00";
            // with nothing found it is a space followed by ":00".
            rzDat = rzDatum + " " + rzZeit + ":00";
            return result;
        }

        /// <summary>
        /// Liefert das Änderungsdatums der Institutionen in der ZiDB zurück (gdatinst)
        /// </summary>
        /// <param name="globalDatInst"></param>
        /// <returns></returns>
        public SddErrorCodes ZIGetGlobalDatInst(out string globalDatInst)
        {
            var result = SddErrorCodes.NoError;
            globalDatInst = "";
            ziZugriff.SetElementName("LASTCHANGE");
            try
            {
                // An empty filter string is passed, and the whole response Data string is handed
                // back unparsed, unlike ZIGetGlobalDat, which extracts only the LastChange text.
                using (var response = ziZugriff.CollectionZugriff(string.Empty))
                {
                    if (!response.HasData)
                    {
                        result = SddErrorCodes.XmlDocumentLoadFail;
                        var msg = string.Format(CultureInfo.InvariantCulture, "{0}, {1}: Response has no Data", Filename,
                                                MethodBase.GetCurrentMethod());
                        SetLastError(result, msg);
                    }
                    else
                    {
                        globalDatInst = response.Data;
                    }
                }
            }
            catch (Exception ex)
            {
                result = SddErrorCodes.CatchException;
                var msg = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", Filename, ex.Message);
                SetLastError(result, msg);
            }
            return result;
        }

        /// <summary>
        /// Liefert die zu einer Betriebsarztnummer gefundene BgBetriebsnummer zurück (SddCom: ZIGetBgzurBgn))
        /// </summary>
        /// <param name="sBgn"></param>
        /// <param name="sBg"></param>
        /// <returns></returns>
        public SddErrorCodes ZIGetBgZurBgn(string sBgn, out string sBg)
        {
            var result = SddErrorCodes.NoError;
            sBg = string.Empty;

            ziZugriff.SetElementName("BGN");
            try
            {
                // GetBgn("@Nr") has two placeholders: {0} is filled with sBgn and {1} with the
                // nation DE, giving @Nr = sBgn AND @Nation = DE.
                var filter = string.Format(ZiFilter.GetBgn("@Nr"), sBgn, "DE");
                using (var response = ziZugriff.CollectionZugriff(filter))
                {
                    if (!response.HasData)
                    {
                        result = SddErrorCodes.XmlDocumentLoadFail;
                        var msg = string.Format(CultureInfo.InvariantCulture, "{0}, {1}: Response has no Data", Filename,
                                                MethodBase.GetCurrentMethod());
                        SetLastError(result, msg);
                    }
                    else
                    {
                        var xmlReader = response.CreateReader();
                        // Takes the text of the first BerufsgenossenschaftBetriebsnummer element.
                        // If the response has data but no such element, sBg stays empty and the
                        // result is NoError.
                        while (xmlReader.ReadToFollowing("BerufsgenossenschaftBetriebsnummer"))
                        {
                            if (xmlReader.NodeType == XmlNodeType.Element &&
                                xmlReader.Name == "BerufsgenossenschaftBetriebsnummer")
                            {
                                if (xmlReader.Read())
                                {
                                    sBg = xmlReader.Value;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = SddErrorCodes.CatchException;
                var msg = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", Filename, ex.Message);
                SetLastError(result, msg);
            }
            return result;
        }

        /// <summary>
        /// Liefert einen XML-String der Daten mit dem angegebenen Änderungsdatum zurück.
        /// </summary>
        /// <param name="elementName"></param>
        /// <param name="instList"></param>
        /// <param name="globalDatInstLug"></param>
        /// <param name="bezeichnung"></param>
        /// <param name="ivData"></param>
        /// <returns></returns>
        public SddErrorCodes ZIGetIVData(string elementName, string[] instList, string globalDatInstLug, string bezeichnung, out string ivData)
        {
            var result = SddErrorCodes.NoError;
            ivData = string.Empty;

            // An empty instList skips all work and returns NoError with empty ivData, which
            // callers must tell apart from NoDifferences.
            if (instList.Length > 0)
            {
                var necessaryInsts = new ArrayList();
                //Bestimme welche Institutionen ein neueres GlobalDatum als der Aufrufer haben 
                try
                {
                    // Without a caller date every given institution is fetched. Otherwise only
                    // those whose Aenderungsdatum is greater than globalDatInstLug are fetched, as
                    // found by SearchInstToUpdate. Exceptions rethrown by the private helpers land
                    // in the catch below.
                    if (globalDatInstLug.Length == 0)
                    {
                        necessaryInsts.AddRange(instList);
                    }
                    else
                    {
                        necessaryInsts = SearchInstToUpdate(elementName, instList, globalDatInstLug, bezeichnung);
                    }
                    if (necessaryInsts.Count > 0)
                    {
                        ivData = HoleIvData(elementName, necessaryInsts);
                    }
                    else
                    {
                        // NoDifferences is returned without SetLastError, so lastErrorCode and
                        // lastError keep their previous values.
                        result = SddErrorCodes.NoDifferences;
                    }
                }
                catch (Exception ex)
                {
                    result = SddErrorCodes.CatchException;
                    var msg = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", Filename, ex.Message);
                    SetLastError(result, msg);
                }
            }
            return result;
        }

        /// <summary>
        /// Liefert die Fehlerbeschreibung des letzten Fehlercodes zurück
        /// </summary>
        /// <param name="errorDescription"></param>
        /// <returns></returns>
        public SddErrorCodes GetLastErrorDescription(out string errorDescription)
        {
            // Only reads the fields written by SetLastError. Nothing resets them, so the values
            // may belong to an earlier call.
            errorDescription = lastError;
            return lastErrorCode;
        }

        /// <summary>
        /// Prüfung ob Institution (KRG, BGS, KTR) bereits vorhanden wenn ja Rückgabe in exists
        /// </summary>
        /// <param name="elementName">zu suchende Institution (KRG, BGS, KTR)</param>
        /// <param name="instID">ID der zu suchenden Institution</param>
        /// <param name="exists">evtl vorhandene Institution</param>
        /// <returns></returns>
        public SddErrorCodes ZIInstExists(string elementName, string instID, out bool exists)
        {
            // The krg value -1 is passed on. It is used only in the KRG filter and in the
            // diagnostic text.
            return ZIInstExists(elementName, instID, out exists, -1);
        }

        /// <summary>
        /// Prüft ob die Institution in der ZiDB vorhanden ist
        /// </summary>
        /// <param name="elementName">zu suchende Institution (KRG, BGS, KTR)</param>
        /// <param name="instID">ID der zu suchenden Institution</param>
        /// <param name="exists">evtl vorhandene Institution</param>
        /// <param name="krg">Kassenartenguppe</param>
        /// <returns></returns>
        public SddErrorCodes ZIInstExists(string elementName, string instID, out bool exists, int krg)
        {
            var result = SddErrorCodes.NoError;
            exists = false;
            // elementName serves twice: as the requested element for ZiZugriff and as the element
            // name searched for in the response.
            ziZugriff.SetElementName(elementName);
            string filter;
            if (elementName == "KRG")
            {
                // InstExists with a second field yields (@Nr = {0} AND @Nation = {1}) AND
                // Betriebsnummer = {2}. The arguments put krg into {0}, DE into {1} and instID
                // into {2}, so for KRG the value compared with @Nr is krg.
                filter = string.Format(CultureInfo.InvariantCulture, ZiFilter.InstExists("@Nr", "Betriebsnummer", ""), krg, "DE", instID);
            }
            else if (elementName == "BGS" && instID.Length > 3)
            {
                //Bei externem Selektiv-System ist NR wie Betriebsnummer = 10-stellig
                filter = string.Format(CultureInfo.InvariantCulture, ZiFilter.InstExists("INST.BTR_NR", "", "BetriebsnummerDue"),
                    instID, "DE");
            }
            else
            {
                // The default template compares @Nr with instID ({0}) and @Nation with DE ({1})
                // and shows column @Nr. A BGS instID of four or more characters takes the
                // INST.BTR_NR branch above instead; a three-character BGS id lands here.
                filter = string.Format(CultureInfo.InvariantCulture, ZiFilter.InstExists(), instID, "DE");
            }

            try
            {
                using (var response = ziZugriff.CollectionZugriff(filter))
                {
                    if (response.HasData)
                    {
                        var xmlReader = response.CreateReader();
                        // exists is true when any element named like elementName follows in the
                        // response. A response without data leaves exists false and still returns
                        // NoError.
                        exists = xmlReader.ReadToFollowing(elementName);
                        // SetLastError runs on success too, with result NoError, so this
                        // diagnostic text and NoError replace any earlier stored error.
                        SetLastError(result, string.Format(CultureInfo.InvariantCulture,
                         "response=HasData, ElementName: {0}, instID: {1}, krg: {2}, Filter: {3}, Xml: {4}",
                         elementName, instID, krg, filter, response.Data));
                    }
                    else
                    {
                        SetLastError(result, string.Format(CultureInfo.InvariantCulture,
                            "response=NoData, ElementName: {0}, instID: {1}, krg: {2}, Filter: {3}",
                            elementName, instID, krg, filter));
                    }
                }
            }
            catch (Exception ex)
            {
                result = SddErrorCodes.CatchException;
                var msg = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", Filename, ex.Message);
                SetLastError(result, msg);
            }

            return result;
        }

        #endregion Interfacemethoden (public || (async &< LOKALEmETHODEN )
        #region Eigene Privatmethoden

        /// <summary>
        /// Es wird in der LANG_LISTE_FIRMA das GlobalesAenderungsDatum bestimmt, das als Aenderungsdatum in einem Filter für alle Inst mit der angegebene Bezeichnung (.. In(<Instlist>), do it
        /// Es wird nachdem Aenderungsdatum gesucht für alle LE die in der angegebenen Filterliste vorhanden (Bezeichung) sind --> Umkehrung
        /// globalDat ist das globale Änderungsdatum des Aufrufers 
        /// Die Funktion liefert alle Institutionen bzw. Betriebsnummern zurück, welche mit einem größeren Änderungsdatum des Aufrufers zurück.
        /// Mit diesem Ergebnis holt dann die eigentliche HoleLEData-Methode die Daten zur betroffenen Betriebsnummern von der ZiDB.
        /// </summary>
        /// <param name="elementName"></param>
        /// <param name="instList"></param>
        /// <param name="globalDat"></param>
        /// <param name="bezeichnung"></param>
        /// <returns></returns>
        private ArrayList SearchInstToUpdate(string elementName, string[] instList, string globalDat, string bezeichnung)
        {
            ziZugriff.SetElementName(elementName);
            // The BGS switch looks only at the last list entry. If it is longer than three
            // characters, BetriebsnummerDue is filtered and shown instead of the passed
            // bezeichnung. instList is never empty here because ZIGetIVData checks its length
            // first.
            if (elementName == "BGS" && instList[instList.Length - 1].Length > 3)
            {
                //Bei externem Selektiv-System ist NR wie Betriebsnummer = 10-stellig
                bezeichnung = "BetriebsnummerDue";
            }

            //kopiere InstListe
            var formatArguments = instList.Select(i => i as object).ToArray();
            // The argument layout must match GlobalesAenderungsdatumInstFilterSetofInst: {0} to
            // {n-1} are the institutions, {n} is the caller date and {n+1} is the nation. Example:
            // instList A,B and date X give arguments A,B,X,DE for placeholders {0},{1},{2},{3}.
            Array.Resize(ref formatArguments, formatArguments.Length + 2);
            formatArguments[formatArguments.Length - 2] = globalDat;
            formatArguments[formatArguments.Length - 1] = "DE";

            // The template goes through string.Format, so any literal curly brace added to it must
            // be doubled.
            var filter = string.Format(ZiFilter.GlobalesAenderungsdatumInstFilterSetofInst(instList.Length, bezeichnung), formatArguments);

            var toUpdate = new ArrayList();
            try
            {
                using (var response = ziZugriff.CollectionZugriff(filter))
                {
                    if (response.HasData)
                    {
                        var xmlReader = response.CreateReader();
                        while (xmlReader.Read())
                        {
                            // Each element named like the current element name is one matching
                            // institution. ReadValue extracts its identifying value, so toUpdate
                            // holds one entry per matching element, duplicates included.
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == ziZugriff.GetElementName())
                            {
                                toUpdate.Add(ReadValue(xmlReader, bezeichnung));
                            }
                        }
                    }
                }
                // An empty list comes back when the response has no data, which ZIGetIVData
                // reports as NoDifferences.
                return toUpdate;
            }
            catch (Exception ex)
            {
                // Rewrapped with the same message and passed up to ZIGetIVData, which turns it
                // into CatchException.
                throw new Exception(ex.Message, ex);
            }
        }

        private string ReadValue(XmlReader reader, string bezeichnung)
        {
            if (bezeichnung[0] == '@')
            {
                // If the attribute is missing, MoveToAttribute leaves the reader on the element,
                // whose Value is empty.
                reader.MoveToAttribute(bezeichnung.Substring(1));
                return reader.Value;
            }
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == bezeichnung)
                {
                    if (reader.Read())
                    {
                        return reader.Value;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Die eigentliche Hohlfunktion = anhand übergebener Betriebsnr werden Daten von der ZiDB geholt.
        /// </summary>
        /// <param name="elementName"></param>
        /// <param name="instListNecessary"></param>
        /// <returns></returns>
        private string HoleIvData(string elementName, ArrayList instListNecessary)
        {
            ziZugriff.SetElementName(elementName);
            var builder = new StringBuilder();
            // Builds a plain list, not a filter expression: each entry is followed by ,DE and
            // entries are separated by semicolons. Example: entries 1 and 2 give <filter>1,DE;2,DE
            // </filter>. The list must hold at least one entry because the last one is appended
            // after the loop.
            builder.Append("<filter>");

            string filter;
            for (var i = 0; i < instListNecessary.Count - 1; i++)
            {
                builder.Append(instListNecessary[i]);
                builder.Append(",DE;");
            }
            builder.Append(instListNecessary[instListNecessary.Count - 1]);
            builder.Append(",DE </filter>");
            filter = builder.ToString();

            // For BGS with a last entry longer than three characters, Replace renames both the
            // opening and closing tag, giving <bgsbtrnrfilter>…</bgsbtrnrfilter>.
            if (elementName == "BGS" && instListNecessary[instListNecessary.Count - 1].ToString().Length > 3)
            {
                //Bei externem Selektiv-System ist NR wie Betriebsnummer = 10-stellig
                filter = filter.Replace("filter", "bgsbtrnrfilter");
            }

            try
            {
                // Unlike the other queries, this uses a single-object read request. It returns the
                // raw response Data, or an empty string when the response holds none.
                using (var response = ziZugriff.EinzelZugriff(filter))
                {
                    if (response.HasData)
                    {
                        return response.Data;
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Die Fehlerinformation wird in die lokalen Fehlerfelder übertragen.
        /// </summary>
        /// <param name="errorNr">Der Fehlercode.</param>
        /// <param name="msg">Der Fehlertext.</param>
        private void SetLastError(SddErrorCodes errorNr, string msg)
        {
            // Each call overwrites both fields, and the stored text always gets the DLL name
            // prefix.
            lastErrorCode = errorNr;
            lastError = "Torderel.Lug.ZiDataExchange.DLL " + msg;
        }

        #endregion Eigene Privatmethoden

        /// <summary>
        /// Legt den Vertragsbezeichner fest.
        /// </summary>
        string IZIDataExchange.ContractIdentifier
        {
            set
            {
                // Stores the value and rebuilds ZiZugriff so that later requests use it.
                contractIdentifier = value;
                ziZugriff = new ZiZugriff(DflApplication.GlobalRootWorkItem, contractIdentifier, dataEnvironment, ziZugriff.GetElementName());
            }
        }

        /// <summary>
        /// Legt die DataEnvironment fest.
        /// </summary>
        string IZIDataExchange.DataEnvironment
        {
            set
            {
                // Stores the value and rebuilds ZiZugriff so that later requests use it.
                dataEnvironment = value;
                ziZugriff = new ZiZugriff(DflApplication.GlobalRootWorkItem, contractIdentifier, dataEnvironment, ziZugriff.GetElementName());
            }
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        void IDisposable.Dispose()
        {

        }
    }
    #endregion Klasse des UserControl

    /// <summary>
    /// Holds XML filter templates for the read requests. Placeholders {0}, {1} and so on are filled
    /// later with string.Format, which inserts numbers and nation as text into value attributes.
    /// </summary>
    internal class ZiFilter
    {
        /// <summary>
        /// Filter of ZIGetGlobalDat.
        /// </summary>
        public const string GlobalesAenderungsdatumFilter =
            @"
            <FilterExpression>         
                    <ComparisonExpression operator=""Equals"">
                        <LeftOperand>
                            <Field name=""Art""/>
                        </LeftOperand>
                        <RightOperand>
                            <Literal type=""String"" value=""ALL""/>
                        </RightOperand>
                    </ComparisonExpression>
                <ShowColumns list=""LastChange""/>
        </FilterExpression>";

        /// <summary>
        /// Template with {0} for the number, {1} for the nation and {2} for the change date; it
        /// matches one institution whose Aenderungsdatum is greater than the given date.
        /// </summary>
        public const string SingleInstitutionFilterAenderungsdatum =
@"
            <FilterExpression>         
             <BooleanExpression operator =""And"">
                  <BooleanExpression operator=""And"">
                    <ComparisonExpression operator=""Equals"">
                        <LeftOperand>
                            <Field name=""@Nr""/>
                        </LeftOperand>
                        <RightOperand>
                            <Literal type=""String"" value=""{0}""/>
                        </RightOperand>
                    </ComparisonExpression>
                    <ComparisonExpression operator=""Equals"">
                        <LeftOperand>
                            <Field name=""@Nation""/>
                        </LeftOperand>
                        <RightOperand>
                            <Literal type=""String"" value=""{1}""/>
                        </RightOperand>
                    </ComparisonExpression>
                </BooleanExpression>          
             <ComparisonExpression operator=""Greater"">
                     <LeftOperand>
                  <Field name=""Aenderungsdatum""/>
                </LeftOperand>
                <RightOperand>
                  <Literal type=""String"" value=""{2}""/>
                </RightOperand>
             </ComparisonExpression>
         </BooleanExpression>
        </FilterExpression>";

        public static string GlobalesAenderungsdatumInstFilterSetofInst(int count, string bez = "@Nr")
        {
            var filter = @"
            <FilterExpression> 
       <BooleanExpression operator =""And"">
                <BooleanExpression operator =""And"">
                     <InExpression>
                        <Value>
                            <Field name=""" + bez + @"""/>
                        </Value>
                        <In>";
            for (var i = 0; i < count; i++)
            {
                filter += "<Literal type=\"String\" value=\"{" + i + "}\"/>";
            }
            filter += @"</In> 
                           </InExpression>
                            <ComparisonExpression operator=""Greater"">  
                        <LeftOperand>  
                            <Field name=""Aenderungsdatum""/> 
                        </LeftOperand>
                        <RightOperand>
                            <Literal type=""String"" value=""{" + count + @"}""/>
                        </RightOperand>
                    </ComparisonExpression>    
                            </BooleanExpression>
                              <ComparisonExpression operator=""Equals"">
                        <LeftOperand>
                            <Field name=""@Nation""/>
                        </LeftOperand>
                        <RightOperand>
                            <Literal type=""String"" value=""{" + (count + 1) + @"}""/>
                        </RightOperand>
                    </ComparisonExpression>
                </BooleanExpression> 
            <ShowColumns list=""" + bez + @"""/>         
        </FilterExpression>";
            return filter;
        }

        /// <summary>
        /// Filter of ZIGetRZDat.
        /// </summary>
        public const string RzDatum = @"
    <FilterExpression>
        <BooleanExpression operator =""OR"">
            <ComparisonExpression operator=""Equals""> 
                <LeftOperand> 
                    <Field name=""TORDEREL.u_iv_EINSTELLUNGEN.EINSTELLUNG""/>
                </LeftOperand>
                <RightOperand>
                    <Literal type=""String"" value=""RZ-Benutzer#AktDatum""/>
                </RightOperand>
            </ComparisonExpression>
                <ComparisonExpression operator=""Equals"">
                    <LeftOperand>
                        <Field name=""TORDEREL.u_iv_EINSTELLUNGEN.EINSTELLUNG""/>
                    </LeftOperand>
                    <RightOperand>
                        <Literal type=""String"" value=""RZ-Benutzer#AktZeit""/>
                    </RightOperand>
                </ComparisonExpression>
        </BooleanExpression>
      </FilterExpression>";

        #region Anfirmeldaten
        public static string InstExists(string bez1 = "@Nr", string bez2 = "", string showColumnsList = "")
        {
            var filter = @"
            <FilterExpression>";

            if (bez2.Length > 0)
            {
                filter += @"<BooleanExpression operator =""And"">";
            }

            filter += @"<BooleanExpression operator =""And"">
                    <ComparisonExpression operator=""Equals""> 
                        <LeftOperand> 
                            <Field name=""" + bez1 + @"""/>
                        </LeftOperand>
                         <RightOperand>
                           <Literal type=""String"" value=""{0}""/>
                        </RightOperand>
                       </ComparisonExpression> 
                    <ComparisonExpression operator=""Equals"">
                        <LeftOperand>
                            <Field name=""@Nation""/>
                        </LeftOperand>
                        <RightOperand>
                            <Literal type=""String"" value=""{1}""/>
                        </RightOperand>
                    </ComparisonExpression> 
                   </BooleanExpression>";

            if (bez2.Length > 0)
            {
                filter += @"<ComparisonExpression operator=""Equals""> 
                        <LeftOperand> 
                            <Field name=""" + bez2 + @"""/>
                        </LeftOperand>
                         <RightOperand>
                           <Literal type=""String"" value=""{2}""/>
                        </RightOperand>
                      </ComparisonExpression> 
          </BooleanExpression>";
            }

            if (showColumnsList.Length == 0)
            {
                filter += @"<ShowColumns list=""" + bez1;
                if (bez2.Length > 0)
                {
                    filter += "," + bez2;
                }
                filter += @""" />";
            }
            else
            {
                filter += @"<ShowColumns list=""" + showColumnsList + @""" />";
            }

            filter += "</FilterExpression>";
            return filter;
        }
        #endregion

        public static string GetBgn(string bez1 = "@Nr")
        {
            var filter = @"
            <FilterExpression>" +
            @"<BooleanExpression operator =""And"">
                    <ComparisonExpression operator=""Equals""> 
                        <LeftOperand> 
                            <Field name=""" + bez1 + @"""/>
                        </LeftOperand>
                         <RightOperand>
                           <Literal type=""String"" value=""{0}""/>
                        </RightOperand>
                       </ComparisonExpression> 
                    <ComparisonExpression operator=""Equals"">
                        <LeftOperand>
                            <Field name=""@Nation""/>
                        </LeftOperand>
                        <RightOperand>
                            <Literal type=""String"" value=""{1}""/>
                        </RightOperand>
                    </ComparisonExpression> 
                   </BooleanExpression>" +
             "</FilterExpression>";
            return filter;

        }
    }

    /// <summary>
    /// Wraps the request helper and handler services. It stores contract, data environment and a
    /// mutable element name, and turns a filter string into a read request that it executes. The
    /// element name is read when the request is built, so callers set it first through
    /// SetElementName.
    /// </summary>
    internal class ZiZugriff
    {
        #region Felder

       /// <summary>
       /// The contract identifier.
       /// </summary>
       private readonly string contractIdentifier;

               /// <summary>
               /// The data environment.
               /// </summary>
               private readonly string dataEnvironment;

        /// <summary>
        /// Current element name used in every request. It starts as instArt and is overwritten by
        /// SetElementName, so one instance serves all element types in turn.
        /// </summary>
        private string elementName;


        /// <summary>
        /// Referenz auf den IRequestHelper-Dienst
        /// </summary>
        private readonly IRequestHelper requestHelper;

        /// <summary>
        /// Referenz auf den IRequestHandler-Dienst
        /// </summary>
        private readonly IRequestHandler requestHandler;

        #endregion Felder

        #region Konstruktor
        /// <summary>
        /// Initializes a new instance of the <see cref="ZiZugriff"/> class.
        /// </summary>
        /// <param name="rootWorkItem">
        /// The root work item.
        /// </param>
        /// <param name="contractIdentifier">
        /// The contract identifier.
        /// </param>
        /// <param name="dataEnvironment">
        /// The data environment.
        /// </param>
        public ZiZugriff(WorkItem rootWorkItem, string contractIdentifier, string dataEnvironment, string instArt ="")
        {
            this.elementName = instArt;
            this.contractIdentifier = contractIdentifier;
            this.dataEnvironment = dataEnvironment;
            //RequestHelper services erzeugen
            requestHelper = rootWorkItem.Services.Get<IRequestHelper>(true);
            // Both services are fetched from the root work item once and reused for every request.
            requestHandler = rootWorkItem.Services.Get<IRequestHandler>(true);
        }
        #endregion Konstruktor

        public string GetElementName()
        {
            return this.elementName;
        }

        public void SetElementName(string elementName)
        {
            this.elementName = elementName;
        }

        #region öffentliche Methoden

        /// <summary>
        /// Datenzugriffsmethode für Anfragen,
        /// die Antworten für Collectionen liefern (z.B. Liste der Institutionen der ZIDB).
        /// </summary>
        /// <param name="filter">Der Filterausdruck der Anfrage.</param>
        /// <returns>Das Antwortobjekt vom Typ Response</returns>
        public Response CollectionZugriff(string filter)
        {
            try
            {
                // Collection read: the response may hold several objects, which callers scan with
                // an XmlReader.
                var request = requestHelper.CreateDataObjectCollectionAccessReadRequest(
                   elementName, contractIdentifier, dataEnvironment, filter);

                return requestHandler.Execute(request);
            }
            catch (Exception ex)
            {
                // Rewrapped with the same message and the original as inner exception, then passed
                // up to the caller's catch.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Einzelzugriff
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public Response EinzelZugriff(string filter)
        {
            try
            {
                // Single-object read built from the same element name, contract, environment and
                // filter; only HoleIvData uses it.
                var request = requestHelper.CreateDataObjectAccessReadRequest(
                   elementName, contractIdentifier, dataEnvironment, filter);

                return requestHandler.Execute(request);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion öffentliche Methoden
    }
}

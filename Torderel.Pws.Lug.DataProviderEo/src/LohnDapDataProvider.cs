/*
 * Reads and writes payroll data for the host by running numbered work orders, synchronously,
 * against a payroll environment. Each instance starts opening that environment on a background
 * thread in its constructor. Every public call takes a lock shared by all instances, then goes
 * through InitRequirements, which resolves the data path GUID and waits for that thread before the
 * work order runs. Failures become message objects through FillMsgObject, which picks the severity
 * and strips a message code from the text. Dispose closes the environment. When the current
 * process is itself the payroll program, GetMitarbeiterInfos reopens the environment and closes it
 * again on every call.
 */
using Torderel.ConfigDB;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Messages;
using Torderel.Framework.ServiceModel;
using Torderel.Pws.Lsa.DataProviderEO.Interface;
using Torderel.Pws.LugPro.Vorgangsparameter;
using Torderel.Pws.LugPro.WOCI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Linq;

namespace Torderel.Pws.Lug.DataProviderEo
{
    [RemoteService(typeof(ILohnDapDataProvider), "LohnDapDataProvider.LuG")]
    public class LohnDapDataProvider : ILohnDapDataProvider, IDisposable
    {
        /// <summary>
        /// Counts live instances across the process: the constructor increments it, and only the
        /// first Dispose of an instance decrements it.
        /// </summary>
        private static int iCounter = 0;
        /// <summary>
        /// Static, so calls on different instances are serialized as well, and only one work order
        /// runs at a time in the process.
        /// </summary>
        private static object lockInstance = new object();

        /// <summary>
        /// Compared against the message identification in FillMsgObject; a match replaces the text
        /// with a notice to start the payroll program.
        /// </summary>
        public const string ERROR_DB_TOO_OLD = "LN00313";

        [ServiceDependency]
        public IConfigDBManager ConfigDbManager { get; set; }

        private IConfigDB ConfigDb
        {
            get { return ConfigDbManager?.ConfigDB; }
        }
        [ServiceDependency]
        public IMessageManager MessageManager { get; set; }

        /// <summary>
        /// Handed to the background thread, which reads the data path from its root work item state
        /// and builds the environment from it.
        /// </summary>
        private WorkItem workItem;

        /// <summary>
        /// Set by InitRequirements from the thread result and reset to null by CloseEnvironment.
        /// Every work order is created on it.
        /// </summary>
        private Torderel.Pws.LugPro.WOCI.Environment environment;

        /// <summary>
        /// Marks a message code inside an error text. FillMsgObject takes the seven characters
        /// after the '#' as the identification.
        /// </summary>
        public const string MESSAGE_KENNZ = "#LN";
        public const string MSG_ERROR = "Fehler";
        public const string MSG_NOTE = "Hinweis";
        public const string MSG_WARNING = "Warnung";
        /// <summary>
        /// This flag and the next one tell GetMitarbeiterInfos whether the environment has to be
        /// reopened before use.
        /// </summary>
        bool Disposed = false;
        bool bMethodCloseEnvironmentCalled = false;
        /// <summary>
        /// Evaluated once in the constructor, because the process name does not change.
        /// </summary>
        bool bIsStartedFromLuG;

        /// <summary>
        /// Matches by prefix on the current process name, so "WLMASQRC" and also any name starting
        /// with "WLRC" count. These are the same executables that LohnDapCmdProvider launches.
        /// </summary>
        private static bool IsStartedFromLuG()
        {
            bool bIsCommonLug = false;
            string currentProcessName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            if (currentProcessName.StartsWith("WLRC") || currentProcessName.StartsWith("WLMASQRC"))
            {
                bIsCommonLug = true;
            }
            return bIsCommonLug;
        }


        /// <summary>
        /// Reference to the most recent open thread; it is joined before its result is read.
        /// </summary>
        private Thread threadEnvironmentOpen = null;
        /// <summary>
        /// Carries the input and the result of the background open. The thread writes
        /// threadParamOut and the caller reads it only after Join, so Join is the hand-off point.
        /// </summary>
        class ThreadParams_EnvironmentOpen
        {
            public class ThreadParamIn
            {
                public WorkItem workItem;
            }
            public ThreadParamIn threadParamIn = new ThreadParamIn();

            public class ThreadParamOut
            {
                public Torderel.Pws.LugPro.WOCI.Environment environment;
                /// <summary>
                /// Starts as true, so only an explicit failure in OpenEnvironment turns it false.
                /// </summary>
                public bool bRet = true;
                public string strErrorText = "";
            }
            public ThreadParamOut threadParamOut = new ThreadParamOut();
        }
        ThreadParams_EnvironmentOpen threadParams_EnvironmentOpen;
        /// <summary>
        /// Runs on the background thread and never lets an exception escape: anything thrown
        /// becomes error text with bRet set to false. When the root state has no data path entry,
        /// the literal "NODATAPATH" is passed to Open.
        /// </summary>
        private static void OpenEnvironment(object data)
        {
            ThreadParams_EnvironmentOpen threadParams = (ThreadParams_EnvironmentOpen)data;
            try
            {
                //DataPath aus rootContext holen
                string strDataPath = "NODATAPATH";
                var dataPath = threadParams.threadParamIn.workItem.RootWorkItem.State["Torderel.Pws.Lsa.Application.Datapath"];
                if (dataPath != null)
                {
                    strDataPath = dataPath.ToString();
                }

                // Environment erstellen.
                threadParams.threadParamOut.environment = new Torderel.Pws.LugPro.WOCI.Environment(threadParams.threadParamIn.workItem);
                // When Open fails, the created environment object is still kept in the output, and
                // CloseEnvironment later picks it up and closes it.
                if (!threadParams.threadParamOut.environment.Open(strDataPath, ref threadParams.threadParamOut.strErrorText))
                {
                    threadParams.threadParamOut.bRet = false;
                }
            }
            catch (Exception ex)
            {
                threadParams.threadParamOut.strErrorText = string.Format("Lohn und Gehalt Environment kann nicht erzeugt werden. Ursache: {0}", ex.Message);
                threadParams.threadParamOut.bRet = false;
            }
        }

        /// <summary>
        /// Resolves the data path first and only then waits for the environment. A failed path
        /// conversion therefore returns without waiting for the thread. When CloseEnvironment has
        /// cleared threadParams_EnvironmentOpen, it starts a new open through
        /// OpenEnvironmentInThread first.
        /// </summary>
        private bool InitRequirements(Productivity productivity, out string strDataPath, out string strErrorText)
        {
            bool bRet = true;
            strErrorText = string.Empty;
            strDataPath = string.Empty;

            // 1) Datenpfadguid in wirkliche Pfadangabe wandeln.
            if (bRet)
            {
                bRet = ConvertDataPathGuidToDataPath(ConfigDb, productivity.DataPathGuid, out strDataPath, out strErrorText);
            }


            // 2) Environment erstellen.
            if (bRet)
            {
                if (threadParams_EnvironmentOpen == null)
                {
                    OpenEnvironmentInThread();
                    bMethodCloseEnvironmentCalled = false;
                }
                // The first call blocks until the open has finished. Later calls find the thread
                // finished and reuse the same stored result.
                if ((threadEnvironmentOpen != null) && (threadEnvironmentOpen.IsAlive))
                {
                    threadEnvironmentOpen.Join();
                }

                // A failed open is reported again on every later call, because the stored result
                // is not reset until CloseEnvironment runs.
                if (!threadParams_EnvironmentOpen.threadParamOut.bRet)
                {
                    strErrorText = threadParams_EnvironmentOpen.threadParamOut.strErrorText;
                    bRet = false;
                }
                else
                {
                    // Environment holen.
                    environment = threadParams_EnvironmentOpen.threadParamOut.environment;
                }
                        
            }

            return bRet;
        }

        /// <summary>
        /// Rechne eine Datenpfad Guid <see cref="Guid"/> nach Datenpfad  <see cref="string"/> um.
        /// </summary>
        /// <param name="configDB">Aktuelle Instanz der <see cref="IConfigDB"/>.</param>
        /// <param name="guid">Guid</param>
        /// <param name="strDataPath">Datenpfad</param>
        /// <param name="strErrorText">Fehlermeldung</param>
        /// <returns>true wenn der Pfad erfogreich ermittelt wurde.</returns>
        public static bool ConvertDataPathGuidToDataPath(IConfigDB configDB, Guid guid, out string strDataPath, out string strErrorText)
        {
            // Public and static so that LohnDapCmdProvider can use it without an instance.
            // strDataPath is empty on every failure path.
            bool bRet = true;
            strErrorText = string.Empty;

            //check ConfigDB
            if (bRet && configDB == null)
            {
                strErrorText = "ConfigDB-Service nicht verfügbar.";
                bRet = false;
            }

            strDataPath = string.Empty;
            if (bRet)
            {
                // The directory is looked up by the GUID's default string form, the hyphenated
                // 32-digit format.
                IConfigAvailableDirectory availableDirectory = configDB.GetAvailableDirectory(guid.ToString());
                if (availableDirectory != null)
                {
                    strDataPath = availableDirectory.Path;
                }
                else
                {
                    strErrorText = string.Format("Zur angegebenen Datenpfad-Guid \"{0}\" konnte aus der Config-DB kein Datenpfad ermittelt werden.", guid.ToString());
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// A personnel number of 0 runs work order 120 for the client, and a positive one runs 121
        /// for that employee. A negative number is the only case that returns a message object. The
        /// method returns true only when the order ran and the output marks the object as neither
        /// locked nor missing; a null productivity or a failed setup or work order just returns
        /// false.
        /// </summary>
        private bool ExistsOB(Productivity productivity, int PersNr, out IMessageObject messageObject)
        {
            bool bRet = true;
            bool bRetValue = false;
            string errorText = string.Empty;
            string strDataPath = string.Empty;
            messageObject = null;

            if (productivity == null)
            {
                bRet = false;
                errorText = "GetMitarbeiterInfos(): es wurde keine Productivity übergeben.";
            }

            // 1) + 2) Requirements holen.
            if (bRet)
            {
                bRet = InitRequirements(productivity, out strDataPath, out errorText);
            }


            // 5) WorkOrder ausführen.
            ElsaParamOutBase paramOut = new ElsaParamOutBase();
            // paramOut is created beforehand so that the flag check below always has an object to
            // read.
            if (bRet)
            {
                if (PersNr == 0)
                {
                    // 3) ParamIn für Workorder erstellen.
                    ElsaProductivity paramIn = new ElsaProductivity
                    {
                        BeraterNr = productivity.ConsultantNumber,
                        MandantenNr = productivity.ClientNumber,
                        AktiverDatenpfad = strDataPath
                    };

                    WorkOrder workorder = new WorkOrder(environment);
                    bool bRun = workorder.StartExecSyncNoCallback<ElsaProductivity, ElsaParamOutBase>(NilsWorkOrderIds.ExistsBeraterMandant, paramIn, ref paramOut, ref errorText);
                    if (!bRun)
                    {
                        bRet = false;
                    }
                }
                else if (PersNr > 0)
                {
                    // 3) ParamIn für Workorder erstellen.
                    ElsaProductivityInclPNr paramIn = new ElsaProductivityInclPNr
                    {
                        BeraterNr = productivity.ConsultantNumber,
                        MandantenNr = productivity.ClientNumber,
                        AktiverDatenpfad = strDataPath,
                        PersNr = PersNr
                    };

                    WorkOrder workorder = new WorkOrder(environment);
                    bool bRun = workorder.StartExecSyncNoCallback<ElsaProductivityInclPNr, ElsaParamOutBase>(NilsWorkOrderIds.ExistsBeraterMandantPersNr, paramIn, ref paramOut, ref errorText);
                    if (!bRun)
                    {
                        bRet = false;
                    }
                }
                else
                {
                    // Fehlermeldung über SA-WPF-Messageobject aus Ressource erzeugen.
                    messageObject = MessageManager.CreateMessageObject("LohnDapDataProvider");
                    // The personnel number goes into the text, e.g. -3 gives "Aufruf mit
                    // Personalnummer -3 ist ungültig.".
                    FillMsgObject(messageObject, "Aufruf mit Personalnummer " + PersNr + " ist ungültig.");

                    return false;
                }
            }

            // Fehler?
            if (bRet)
            {
                // Both flags have to be false; the assignment then always yields true.
                if ((!paramOut.NukoGesperrt) && (!paramOut.OBNichtVorhanden))
                {
                    bRetValue = !paramOut.OBNichtVorhanden;
                }
            }

            return bRetValue;
        }


        /// <summary>
        /// Severity starts at Error. A text containing "Hinweis" lowers it to None, otherwise a
        /// text containing "Warnung" lowers it to Warning. Example: "Fehler #LN00313 Datenbank..."
        /// finds '#' at nPos, takes "LN00313" as the identification and keeps the text after it
        /// with leading spaces and line breaks removed. At least seven characters must follow the
        /// '#', or Substring throws.
        /// </summary>
        private void FillMsgObject(IMessageObject messageObject, string strErrorText)
        {
            messageObject.Title = "Lohn und Gehalt Schnittstelle";
            messageObject.Text = strErrorText;
            // Dafault-Wert setzen
            messageObject.SetSeverity(MessageSeverity.Error);

            // Welches Symbol soll genutzt werden?
            if (strErrorText.Contains(LohnDapDataProvider.MSG_NOTE))  // Hinweis 
            {
                // Hinweis: Events, die ggf verdeckt werden können, aber Information enthalten.
                messageObject.SetSeverity(MessageSeverity.None);
            }
            else if (strErrorText.Contains(LohnDapDataProvider.MSG_WARNING))  // Warnung 
            {
                // Warnung: Wichtiges Event, Prozess-Teststambedingung nicht erfüllt.
                messageObject.SetSeverity(MessageSeverity.Warning);
            }

            int nPos = messageObject.Text.IndexOf(LohnDapDataProvider.MESSAGE_KENNZ);
            if (nPos >= 0)
            {
                messageObject.Identification = messageObject.Text.Substring(nPos + 1, 7);
                messageObject.Text = messageObject.Text.Substring(nPos + 8);
                //Führende Leerzeichen und Zeilenumbrüche entfernen
                messageObject.Text = messageObject.Text.TrimStart(new char[] { '\r', '\n', ' ' });
            }

            // Hinweis, falls die Datenbank in einer älteren Version vorliegt.
            if (!string.IsNullOrEmpty(messageObject.Identification) && messageObject.Identification.Contains(ERROR_DB_TOO_OLD))
            {
                // Replaces only the text; the severity chosen above stays as it is.
                messageObject.Text = "Die Informationen zum ausgewählten Mandanten können nicht angezeigt werden.\r\nDie Datenbank liegt in einer älteren Version vor.\r\n\r\n» Starten Sie Lohn und Gehalt, um die Datenanpassung automatisch durchzuführen.";
            }
        }

        /// <summary>
        /// The framework injects the work item. Opening starts right away so it overlaps with the
        /// host's other work, and the first data call waits for it.
        /// </summary>
        [InjectionConstructor]
        public LohnDapDataProvider([ServiceDependency] WorkItem workItem)
        {
            bIsStartedFromLuG = IsStartedFromLuG();
            iCounter++;
            this.workItem = workItem;

            OpenEnvironmentInThread();
        }
        /// <summary>
        /// Creates fresh parameters each time, so any earlier result is dropped. The field is
        /// pointed at the new thread without joining the previous one.
        /// </summary>
        private void OpenEnvironmentInThread()
        {
            // Environment öffnen in separatem Thread beginnen.
            threadParams_EnvironmentOpen = new ThreadParams_EnvironmentOpen();
            threadParams_EnvironmentOpen.threadParamIn.workItem = workItem;
            threadEnvironmentOpen = new Thread(OpenEnvironment);
            threadEnvironmentOpen.Start(threadParams_EnvironmentOpen);
        }

        /// <summary>
        /// Waits for a running open, then adopts the thread's environment if InitRequirements never
        /// took it over, so an environment that was opened but never used is still closed. After
        /// that it clears all state and marks the environment as closed.
        /// </summary>
        private void CloseEnvironment()
        { 
            if ((threadEnvironmentOpen != null) && (threadEnvironmentOpen.IsAlive))
            {
                threadEnvironmentOpen.Join();
            }

            if ((environment == null) && 
                (threadParams_EnvironmentOpen != null) && 
                (threadParams_EnvironmentOpen.threadParamOut != null) && 
                (threadParams_EnvironmentOpen.threadParamOut.environment != null) 
                )
            {
                environment = threadParams_EnvironmentOpen.threadParamOut.environment;
            }

            if (environment != null)
            {
                string strErrorMessage = "";
                // A failed close throws, unless the text says the host process endpoint is gone;
                // that happens when the environment has already been closed.
                if (!environment.Close(ref strErrorMessage))
                {
                    if (strErrorMessage != "HostProcessService Endpunkt nicht gefunden.") //wenn bei folgenden Aufrufen die Environment schon geschlossen wird.
                    {
                        throw new System.Exception(strErrorMessage);
                    }
                }
            }
            // With the parameters cleared, the next InitRequirements needs a new
            // OpenEnvironmentInThread first.
            threadEnvironmentOpen = null;
            threadParams_EnvironmentOpen = null;
            environment = null;
            bMethodCloseEnvironmentCalled = true;
        }

        /// <summary>
        /// Passes false, so the finalizer does not close the environment; it only decrements the
        /// counter and sets the flag.
        /// </summary>
        ~LohnDapDataProvider()
        {
            Dispose(false);
        }

        /// <summary>
        /// Pid des hostprocess dessen Environment Instanz genutzt wird.
        /// Wird zum stoppen von der Appsuite oder beim abbrechen des Apsuite boot aufgerufen.
        /// </summary>
        public int GetHostProcessId()
        {
            // Returns 0 when no environment has been adopted yet or it is not open. The
            // environment is adopted only by InitRequirements, so this stays 0 until a data call
            // has run.
            int nHostProcessId = 0;
            if ((environment != null) && (environment.IsOpen()))
            {
                nHostProcessId = environment.GetHostProcessId();
            }

            return nHostProcessId;
        }

        /// <summary>
        /// Existenz OB prüfen (mit Langzeitbenutzersperre).
        /// </summary>
        /// <param name="productivity">Productivity</param>
        public bool ExistsBeraterMandant(Productivity productivity, out IMessageObject messageObject)
        { 
            lock (lockInstance)
            {
                messageObject = null;
                // Zero selects the client-level check in ExistsOB.
                return ExistsOB(productivity, 0, out messageObject);
            }
        }

        public bool ExistsBeraterMandantPersNr(Productivity productivity, int PersNr, out IMessageObject messageObject)
        {
            lock (lockInstance)
            {
                messageObject = null;
                return ExistsOB(productivity, PersNr, out messageObject);
            }
        }

        /// <summary>
        /// Runs work order 122 for the client. It returns default(DateTime), i.e. 01.01.0001, when
        /// setup or the order fails or no month is supplied. messageObject stays null in every
        /// case, so callers tell failure apart only by that default date.
        /// </summary>
        public DateTime GetBearbeitungsmonat(Productivity productivity, int PersNr, out IMessageObject messageObject)
        {
            lock (lockInstance)
            {
                bool bRet = true;
                string errorText = string.Empty;
                string strDataPath = string.Empty;
                messageObject = null;

                if (productivity == null)
                {
                    bRet = false;
                    errorText = "GetMitarbeiterInfos(): es wurde keine Productivity übergeben.";
                }

                //Requirements holen.
                if (bRet)
                {
                    bRet = InitRequirements(productivity, out strDataPath, out errorText);
                }

                // WorkOrder ausführen.
                GetBearbeitungsmonatParamOut paramOut = new GetBearbeitungsmonatParamOut();
                if (bRet)
                {
                    // ParamIn für Workorder erstellen.
                    ElsaProductivity paramIn = new ElsaProductivity
                    {
                        BeraterNr = productivity.ConsultantNumber,
                        MandantenNr = productivity.ClientNumber,
                        AktiverDatenpfad = strDataPath
                    };
                    WorkOrder workorder = new WorkOrder(environment);
                    bool bRun = workorder.StartExecSyncNoCallback<ElsaProductivity, GetBearbeitungsmonatParamOut>(NilsWorkOrderIds.GetBearbeitungsmonat, paramIn, ref paramOut, ref errorText);
                    if (!bRun)
                    {
                        bRet = false;
                    }
                }

                // Fehler?
                DateTime date = new DateTime();
                if (bRet)
                {
                    // A month without a value also leaves the default date.
                    if (paramOut.BearbeitungsMonat.HasValue)
                    {
                        date = paramOut.BearbeitungsMonat.Value;
                    }
                }
                return date;
            }        
        }

        /// <summary>
        /// Holt Mitarbeiter-Information zur angegebenen Productivity und dem Mitarbeiter bzw alle 
        /// Mitarbeiter (falls nPersNr == 0).
        /// </summary>
        /// <param name="productivity">Productivity</param>
        /// <param name="PersNr">Personalnummer (0 für alle Mitarbeiter)</param>
        /// <returns>Liste mit Mitarbeiter</returns>
        public IList<Mitarbeiter> GetMitarbeiterInfos(Productivity productivity, int PersNr, out IMessageObject messageObject)
        {
            lock (lockInstance)
            {
                bool bRet = true;
                string errorText = string.Empty;
                string strDataPath = string.Empty;
                messageObject = null;

                if (productivity == null)
                {
                    bRet = false;
                    errorText = "GetMitarbeiterInfos(): es wurde keine Productivity übergeben.";
                }

                // In the payroll program's own process, the environment is closed at the end of
                // every call. It is therefore reopened here once it has been closed or the
                // instance has been disposed; the condition reduces to Disposed or
                // bMethodCloseEnvironmentCalled.
                if (bIsStartedFromLuG)
                { 
                    if (Disposed || (!Disposed && bMethodCloseEnvironmentCalled))
                    {
                        //Die Methode ist von außen Mult-Thread-Fähig.
                        //Workaround im Falle von CommonLug, falls die Environment vorher geschlossen wurde 
                        //oder die Instanz vorher disposed wurde, wird die Environmentinstanz geöffnet.
                        OpenEnvironmentInThread();
                    }
                }

                // 1) + 2) Requirements holen.
                if (bRet)
                {
                    // This waits for the open that was just started, so in that mode every call
                    // pays for a full open.
                    bRet = InitRequirements(productivity, out strDataPath, out errorText);
                }

                // 5) WorkOrder ausführen.
                GetMitarbeiterInfosParamOut paramOut = new GetMitarbeiterInfosParamOut();
                if (bRet)
                {
                    // 3) ParamIn für Workorder erstellen.
                    ElsaProductivityInclPNr paramIn = new ElsaProductivityInclPNr
                    {
                        BeraterNr = productivity.ConsultantNumber,
                        MandantenNr = productivity.ClientNumber,
                        PersNr = PersNr,
                        AktiverDatenpfad = strDataPath
                    };
                    WorkOrder workorder = new WorkOrder(environment);
                    // Work order 119 receives the personnel number as given; the summary above
                    // states 0 as the request for all employees.
                    bool bRun = workorder.StartExecSyncNoCallback<ElsaProductivityInclPNr, GetMitarbeiterInfosParamOut>(NilsWorkOrderIds.GetMitarbeiterInfos, paramIn, ref paramOut, ref errorText);
                    if (!bRun)
                    {
                        bRet = false;
                    }
                }

                // The list is never null: a failure or a locked or missing object returns it
                // empty, and only a failure also fills messageObject.
                List<Mitarbeiter> liste = new List<Mitarbeiter>();
                // Fehler?
                if (bRet)
                {
                    if (bRet && (!paramOut.NukoGesperrt) && (!paramOut.OBNichtVorhanden))
                    {
                        foreach (ElsaMitarbeiter elsaMitarbeiter in paramOut.VecMitarbeiter)
                        {
                            Mitarbeiter mitarbeiter = new Mitarbeiter();
                            {
                                mitarbeiter.PersNr = elsaMitarbeiter.PersNr;
                                mitarbeiter.BetrPersNr = elsaMitarbeiter.BetrPersNr;
                                mitarbeiter.Vorname = elsaMitarbeiter.Vorname;
                                mitarbeiter.Nachname = elsaMitarbeiter.Nachname;
                                mitarbeiter.Eintritt = elsaMitarbeiter.Eintritt;
                                // A missing exit date becomes DateTime.MaxValue, so ongoing
                                // employment sorts and compares as ending in the far future. This
                                // also changes the work order's own output object.
                                if (!elsaMitarbeiter.Austritt.HasValue)
                                {
                                    elsaMitarbeiter.Austritt = DateTime.MaxValue;
                                }
                                mitarbeiter.Austritt = elsaMitarbeiter.Austritt;
                                mitarbeiter.Abteilung = elsaMitarbeiter.AbteilungsBezeichnung;
                                liste.Add(mitarbeiter);
                            }
                        }
                    }
                }
                else
                {
                    // Fehlermeldung über SA-WPF-Messageobject aus Ressource erzeugen.
                    messageObject = MessageManager.CreateMessageObject("LohnDapDataProvider");
                    FillMsgObject(messageObject, errorText);
                }

                // The close resets the state, so the next call in this mode reopens the
                // environment through the check above.
                if (bIsStartedFromLuG)
                {
                    //Environmentinstanz wurde in dieser Methode umgehend nach einem Workaround (s.o.) in einem Thread erstellt.
                    CloseEnvironment();
                }

                return liste;
            }
        }

        /// <summary>
        /// Runs work order 115 and copies its nested summary into host types. It returns null when
        /// the client is locked or missing, and null with a message object when setup or the order
        /// fails. Like the other methods, it checks productivity for null before
        /// InitRequirements.
        /// </summary>
        public SchnellInfo GetSchnellInfoLohn(Productivity productivity, out IMessageObject messageObject)
        {
            lock (lockInstance)
            {
                bool bRet = true;
                string errorText = string.Empty;
                string strDataPath = string.Empty;
                messageObject = null;

                if (productivity == null)
                {
                    bRet = false;
                    errorText = "GetSchnellInfoLohn(): es wurde keine Productivity übergeben.";
                }

                // 1) + 2) Requirements holen.
                if (bRet)
                {
                    bRet = InitRequirements(productivity, out strDataPath, out errorText);
                }

                // 5) WorkOrder ausführen.
                GetSchnellInfoLohnParamOut paramOut = new GetSchnellInfoLohnParamOut();
                if (bRet)
                {
                    // 3) ParamIn für Workorder erstellen.
                    ElsaProductivity paramIn = new ElsaProductivity
                    {
                        BeraterNr = productivity.ConsultantNumber,
                        MandantenNr = productivity.ClientNumber,
                        AktiverDatenpfad = strDataPath
                    };
                    WorkOrder workorder = new WorkOrder(environment);
                    bool bRun = workorder.StartExecSyncNoCallback<ElsaProductivity, GetSchnellInfoLohnParamOut>(NilsWorkOrderIds.GetSchnellInfoLohn, paramIn, ref paramOut, ref errorText);
                    if (!bRun)
                    {
                        bRet = false;
                    }
                }

                // Fehler?
                SchnellInfo schnellInfo = null;
                if (bRet)
                {
                    if ((!paramOut.NukoGesperrt) && (!paramOut.OBNichtVorhanden))
                    {
                        schnellInfo = new SchnellInfo
                        {
                            Bemerkung = new Bemerkung()
                        };
                        // Line breaks are normalized only when no "\r\n" occurs at all. Example:
                        // "a\nb" becomes "a\r\nb", while text already containing "\r\n" is left
                        // alone so that existing pairs do not turn into "\r\r\n".
                        schnellInfo.Bemerkung.Text = paramOut.SchnellInfo.Bemerkung.Text;
                        // Finde ich nicht gut, aber damit Zeilenumbrüche korrekt übernommen werden.
                        if (paramOut.SchnellInfo.Bemerkung.Text.IndexOf("\r\n") < 0)
                        {
                            schnellInfo.Bemerkung.Text = paramOut.SchnellInfo.Bemerkung.Text.Replace("\n", "\r\n");
                        }
                        schnellInfo.Bemerkung.IsReadOnly = paramOut.SchnellInfo.Bemerkung.IsReadOnly;

                        schnellInfo.AnsprechpartnerLohn = new Ansprechpartner
                        {
                            Anrede = paramOut.SchnellInfo.AnsprechpartnerLohn.Anrede,
                            EMail = paramOut.SchnellInfo.AnsprechpartnerLohn.EMail,
                            Fax = paramOut.SchnellInfo.AnsprechpartnerLohn.Fax,
                            Name = paramOut.SchnellInfo.AnsprechpartnerLohn.Name,
                            Telefon = paramOut.SchnellInfo.AnsprechpartnerLohn.Telefon
                        };

                        schnellInfo.AnsprechpartnerMandant = new Ansprechpartner
                        {
                            Anrede = paramOut.SchnellInfo.AnsprechpartnerMandant.Anrede,
                            EMail = paramOut.SchnellInfo.AnsprechpartnerMandant.EMail,
                            Fax = paramOut.SchnellInfo.AnsprechpartnerMandant.Fax,
                            Name = paramOut.SchnellInfo.AnsprechpartnerMandant.Name,
                            Telefon = paramOut.SchnellInfo.AnsprechpartnerMandant.Telefon
                        };

                        schnellInfo.MandantenInfos = new MandantenInfos
                        {
                            AnzGehaltsEmpfaenger = paramOut.SchnellInfo.MandantenInfos.AnzGehaltsEmpfaenger,
                            AnzLohnEmpfaenger = paramOut.SchnellInfo.MandantenInfos.AnzLohnEmpfaenger,
                            BeraterNr = paramOut.SchnellInfo.MandantenInfos.BeraterNr.ToString(),
                            MandantNr = paramOut.SchnellInfo.MandantenInfos.MandantNr.ToString(),
                            Name = paramOut.SchnellInfo.MandantenInfos.MdtName
                        };
                    }
                }
                else
                {
                    // Fehlermeldung über SA-WPF-Messageobject aus Ressource erzeugen.
                    messageObject = MessageManager.CreateMessageObject("LohnDapDataProvider");
                    FillMsgObject(messageObject, errorText);
                }

                return schnellInfo;
            }

        }

        /// <summary>
        /// Returns true only when no error occurred and the work order reports a successful save.
        /// If both arguments are null there is nothing to do, and it returns true without waiting
        /// for the environment. A null productivity alone is an error.
        /// </summary>
        public bool SaveBemerkung(Productivity productivity, Bemerkung bemerkung, out IMessageObject messageObject)
        {
            lock (lockInstance)
            {
                bool bRet = true;
                string errorText = string.Empty;
                string strDataPath = string.Empty;
                messageObject = null;

                // nichts zu tun...
                if (productivity == null && bemerkung == null)
                    return true;

                if (productivity == null)
                {
                    bRet = false;
                    errorText = "SaveBemerkung(): es wurde keine Productivity übergeben.";
                }

                if (bRet && bemerkung == null)
                {
                    bRet = false;
                    errorText = "SaveBemerkung(): es wurde keine Bemerkung übergeben.";
                }

                // 1) + 2) Requirements holen.
                if (bRet)
                {
                    bRet = InitRequirements(productivity, out strDataPath, out errorText);
                }


                // 5) WorkOrder ausführen.
                VgDapSaveBemerkungParamOut paramOut = new VgDapSaveBemerkungParamOut();
                if (bRet)
                {
                    // 3) ParamIn für Workorder erstellen.
                    VgDapSaveBemerkungParamIn paramIn = new VgDapSaveBemerkungParamIn();
                    // The data path is sent both inside the productivity and on the parameter
                    // itself.
                    paramIn.Productivity = new ElsaProductivity
                    {
                        BeraterNr = productivity.ConsultantNumber,
                        MandantenNr = productivity.ClientNumber,
                        AktiverDatenpfad = strDataPath
                    };
                    paramIn.AktiverDatenpfad = strDataPath;
                    // The remark is always sent as writable, whatever IsReadOnly says on the
                    // caller's object.
                    paramIn.Bemerkung = new ElsaBemerkung
                    {
                        Text = bemerkung.Text,
                        IsReadOnly = false
                    };

                    WorkOrder workorder = new WorkOrder(environment);
                    bool bRun = workorder.StartExecSyncNoCallback<VgDapSaveBemerkungParamIn, VgDapSaveBemerkungParamOut>(NilsWorkOrderIds.VgDapSaveBemerkung, paramIn, ref paramOut, ref errorText);
                    if (!bRun)
                    {
                        bRet = false;
                    }
                }


                // Fehler?
                if (bRet && !string.IsNullOrEmpty(paramOut.FehlerText))
                {
                    errorText = paramOut.FehlerText;
                    bRet = false;
                }

                // When the save was refused and the order returned the stored remark, that remark
                // overwrites the caller's object, so the host shows the text as it currently is.
                // Line breaks are normalized the same way as in GetSchnellInfoLohn.
                if (!paramOut.SaveSuccessfull && !string.IsNullOrEmpty(paramOut.Bemerkung))
                {
                    // Bemerkung auf der Datenprovidergui muss aktualisiert 
                    // werden, wenn sie im LUG geändert wird.
                    // dies passiert nur, wenn möglich! 
                    if (paramOut.Bemerkung.IndexOf("\r\n") < 0)
                    {
                        paramOut.Bemerkung = paramOut.Bemerkung.Replace("\n", "\r\n");
                    }
                    bemerkung.Text = paramOut.Bemerkung;
                }

                if (!bRet)
                {
                    // Fehlermeldung über SA-WPF-Messageobject aus Ressource erzeugen.
                    messageObject = MessageManager.CreateMessageObject("LohnDapDataProvider");
                    FillMsgObject(messageObject, errorText);
                }

                // A successful save needs both: no error, and the save flag set by the order.
                return bRet && paramOut.SaveSuccessfull;
            }
        }
        #region CommandProvider

        /// <summary>
        /// Implementation of IDisposable
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization keeps the finalizer from running Dispose(false) later on an
            // instance that is already disposed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return here, so the counter is decremented and the environment closed
            // only once.
            if (this.Disposed == true)
                return;

            iCounter--;

            if (disposing)
            {
                // Closing can throw. The exception then reaches the caller of Dispose, and
                // Disposed is not set.
                CloseEnvironment();
            }
            this.Disposed = true;
        }

        #endregion
    }
}

/*
 * Starts the payroll program as a separate process, either for one client or, when a personnel
 * number is given, for one employee. The data path GUID from the productivity is resolved through
 * the static helper of LohnDapDataProvider. The program directory comes from the first of two
 * config components whose lookup succeeds, and the command line is built from the client number,
 * the optional employee and field id, and the data path. Every failure ends up as one error text,
 * which is wrapped into an error message object for the caller.
 */
using Torderel.ConfigDB;
using Torderel.Framework.Messages;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.ServiceModel;
using Torderel.Pws.Lsa.DataProviderEO.Interface;
using System;
using System.Diagnostics;
using System.IO;

namespace Torderel.Pws.Lug.DataProviderEo
{
    ///////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Diese Klasse wird für den Start des Lohn und Gehalt Backoffices aus Appsuite
    /// heraus verwendet.
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////////
    [RemoteService(typeof(ILohnDapCommandProvider), "LohnDapCmdProvider.LuG")]
    public class LohnDapCmdProvider : ILohnDapCommandProvider
    {
        /// <summary>
        /// Injected by the service framework. ConfigDb reads through it and is null while it is
        /// unset; the path conversion then reports this as an error.
        /// </summary>
        [ServiceDependency]
        public IConfigDBManager ConfigDbManager { get; set; }

        private IConfigDB ConfigDb
        {
            get { return ConfigDbManager?.ConfigDB; }
        }

        [ServiceDependency]
        public IMessageManager MessageManager { get; set; }

        [InjectionConstructor]
        public LohnDapCmdProvider()
        {
        }

        /// <summary>
        /// Returns true only when the process was started. On false, messageObject carries the
        /// error text; on true it stays null.
        /// </summary>
        public bool StartApplication(Productivity productivity, int personalNr, int fieldId, out IMessageObject messageObject)
        {
            bool bRet = true;
            string errorText = string.Empty;
            messageObject = null;

            // 1) Datenpfadguid in wirkliche Pfadangabe wandeln.
            string strDataPath = string.Empty;
            if (bRet)
            {
                bRet = LohnDapDataProvider.ConvertDataPathGuidToDataPath(ConfigDb, productivity.DataPathGuid, out strDataPath, out errorText);
            }

            // 2) Start der Anwendung über command-line.
            string programmPath = string.Empty;
            // Components are tried in this order. A lookup that throws moves on to the next one,
            // and the first lookup that returns ends the loop. So programmPath stays empty only
            // when every lookup threw or the path found is itself empty.
            string[] aProgs = new string[] { "P0000000", "P0000041" };
            foreach (string componentId in aProgs)
            {
                try
                {
                    programmPath = ConfigDb.GetComponent(componentId).ProgPathLocal;
                }
                catch (Exception)
                {
                    continue;
                }
                // Programmpfad gefunden, Schleife abbrechen. Ansonsten wird eine neue Component abgefragt.
                break;
            }
            if (programmPath == string.Empty)
            {
                bRet = false;
                errorText = "Der Programm-Pfad konnte nicht ermittelt werden.";
            }
            // A personnel number above zero selects the employee program and adds -Ma. Zero or a
            // negative number starts the client-level program instead.
            var bPersNrAvailable = personalNr > 0;

            if (bRet)
            {
                string addPersNr = bPersNrAvailable ? $" -Ma={personalNr}" : string.Empty;
                string addFieldId = (fieldId > 0) ? $" -FieldId={fieldId}" : string.Empty;
                // Example: client 1234, personnel number 5, field id 0 and path C:\Data give
                // -Md=1234 -Ma=5 -MDUPATH="C:\Data". The quotes keep a path that contains spaces
                // in one argument.
                string commandline = $"-Md={productivity.ClientNumber}{addPersNr}{addFieldId} -MDUPATH=\"{strDataPath}\"";

                string file = Path.Combine(programmPath, bPersNrAvailable ? "WLMASQRC.EXE" : "WLRC.EXE");
                // Prozessstart.
                try
                {
                    using (var procLug = new Process())
                    {
                        var startInfo = new ProcessStartInfo
                        {
                            FileName = file,
                            Arguments = commandline,
                            // Nicht mit "<außerhalb von Prozess>" starten.
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            // Arbeitsverzeichnis gleich Programmverzeichnis.
                            WorkingDirectory = programmPath
                        };
                        procLug.StartInfo = startInfo;
                        // Exceptions from Start, such as a missing executable, are caught below, and
                        // their message replaces the error text.
                        if (!procLug.Start())
                        {
                            errorText = string.Format("Der Prozess \"{0} {1}\" konnte nicht gestartet werden.", file, commandline);
                            bRet = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    errorText = ex.Message;
                    bRet = false;
                }
            }

            if (!bRet)
            {
                // Fehlermeldung über SA-WPF-Messageobject aus Ressource erzeugen.
                messageObject = MessageManager.CreateMessageObject("LohnDapDataProvider");
                messageObject.SetSeverity(MessageSeverity.Error);
                messageObject.Title = "LohnDapDataProvider Fehler";
                messageObject.Text = errorText;
            }
            return bRet;
        }

    }
}

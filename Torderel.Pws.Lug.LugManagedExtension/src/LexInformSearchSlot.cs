/*
 * Builds a DflApplication on a background thread, loads the config database plugin, finds the
 * component's install folder through that database, then loads the component's configuration file
 * and plugin package. The proposal-list manager and starter it resolves are kept in static fields,
 * and the initialized flag tells callers when loading is complete. GetProposalList joins the
 * proposals into newline-terminated text. SimpleSearch waits a bounded time for loading before it
 * starts the search. Both public methods trigger Initialise on demand, so a caller does not have
 * to call it first.
 */
using Torderel.ConfigDB;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.PlugInModel;
using Torderel.Lexinform.Connect;
using Torderel.Lexinform.Contracts;
using Torderel.Pws.Lug.Cnet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace Torderel.Pws.Lug.LugManagedExtension
{
    [System.Runtime.InteropServices.ProgId("Torderel.Pws.Lug.LugManagedExtension")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(ILexInformSearchSlot))]
    public class LexInformSearchSlot: ILexInformSearchSlot
    {
        private static IConfigDBManager _configDbManager;
        /// <summary>
        /// Static, so all instances share whatever the most recent initialization resolved, and a
        /// portal id set through one instance applies to all of them.
        /// </summary>
        private static ISearchSlotProposalListManager _searchSlotProposalListManager;
        private bool initialized;
        /// <summary>
        /// Initialise sets this before it queues the background load, so repeated calls do nothing
        /// while loading is still pending.
        /// </summary>
        private bool taskRunning;
        private static ISimpleStarter _simpleStarter;
        private DflApplication _dflApplication;
        private void InternalInit(short portalID, string componentId)
        {
            try
            {
                _dflApplication = new DflApplication();
                var configurationManagerComponent = _dflApplication.Service<IConfigurationManager>();
                // The handler and storage provider must be registered under these keys before the
                // section that names them is added.
                configurationManagerComponent.AddSectionHandler(null, "DefaultSectionHandler", "Torderel.Framework.ConfigurationModel.XmlSectionHandler", new KeyValuePair<string, object>[0]);

                configurationManagerComponent.AddStorageProvider(null, "ConfigDBStorage", "Torderel.ConfigDB.StorageProvider.ConfigDBStorageProvider", new KeyValuePair<string, object>[0]);

                configurationManagerComponent.AddSection(null, "Torderel.Framework.PlugInModel.PlugInSetup", "1.0", "DefaultSectionHandler", "ConfigDBStorage");

                var plugInManagerComponent = _dflApplication.Service<IPlugInManager>();
                if (plugInManagerComponent == null)
                {
                    throw new InvalidOperationException("KEIN PLUGINMANAGER");
                }
                // The config database plugin must be active before GetComponentInstallLocation
                // asks for the IConfigDBManager service.
                plugInManagerComponent.LoadPlugIn("Torderel.ConfigDB");
                plugInManagerComponent.ActivatePlugIns();

                var configFile = FindConfigFilePath(componentId);
                if (!File.Exists(configFile))
                {
                    throw new FileNotFoundException(String.Format(CultureInfo.CurrentCulture, "KEINE CONFIG DATEI {0}", configFile));
                }

                var xmlConfigProfile = new XmlConfigProfile(configFile);

                var context = new ConfigurationContext(
                    "Torderel.Pws.LugW32.Lexinform",
                    xmlConfigProfile,
                    configFile);

                // The context must be registered before the package is loaded against it.
                // Activating afterwards makes the package's services available to the lookups
                // below.
                configurationManagerComponent.AddConfigurationContext(context);
                plugInManagerComponent.LoadPlugInPackage(context, "Torderel.Pws.LugW32.Lexinform");
                plugInManagerComponent.ActivatePlugIns();

                _searchSlotProposalListManager = _dflApplication.Service<ISearchSlotProposalListManager>();
                // If the service is absent, the field stays null and GetProposalList returns an
                // empty string.
                if (_searchSlotProposalListManager != null)
                {
                    _searchSlotProposalListManager.CurrentPortalId = portalID;
                }
                _simpleStarter = _dflApplication.Service<ISimpleStarter>();
                initialized = true;
                taskRunning = true;
            }
            catch (Exception)
            {
                taskRunning = false;
                throw;
            }
        }

        private string FindConfigFilePath(string componentId)
        {
            return Path.Combine(GetComponentInstallLocation(componentId), @"Torderel.Pws.LugW32.Lexinform.config");
        }

        private string GetComponentInstallLocation(string componentId)
        {
            var configDbManager = _dflApplication.Service<IConfigDBManager>();
            if (configDbManager == null)
            {
                throw new InvalidOperationException("KEINE CONFIGDB MANAGER INSTANZ");
            }
            if (configDbManager.ConfigDB == null)
            {
                throw new InvalidOperationException("KEINE CONFIGDB INSTANZ");
            }
            var component = configDbManager.ConfigDB.GetComponent(componentId);
            if (component == null)
            {
                throw new InvalidOperationException("KOMPONENTE NICHT INSTALLIERT");
            }
            // ProgPath is preferred, then ConfigPath, then InstallLocation, whichever is first
            // non-null.
            return component.ProgPath ?? component.ConfigPath ?? component.InstallLocation;
        }

        public void Initialise(short portalId, string componentId)
        {
            // Returns before loading finishes, because InternalInit runs on the thread pool and
            // the COM caller is not blocked.
            if (initialized || taskRunning) return;
            taskRunning = true;
            Task.Run( () => { InternalInit(portalId, componentId); } );
           
        }

        public string GetProposalList(string searchText, short portalId, string componentId)
        {
            // Calls made before the background load completes find the manager still null and get
            // an empty string back.
            if (!initialized)
            {
                Initialise(portalId, componentId);
            }
            if (_searchSlotProposalListManager != null)
            {
                _searchSlotProposalListManager.CurrentPortalId = portalId;
            }
            // For proposals "a" and "b" the result is "a\nb\n". An empty list gives an empty
            // string.
            string outString = string.Empty;
            if (_searchSlotProposalListManager != null)
            {
                var proposalList = _searchSlotProposalListManager.GetProposalList(searchText);
                foreach (string item in proposalList)
                {
                    outString += item;
                    outString += "\n";
                }
            }
            return outString;
        }

        public void SimpleSearch(string searchTerm, string programName, short portalId, string componentId, string programVersion, int consultantNumber, int clientNumber)
        {
            int counter = 0;
            // Polls at most 10 times with 300 ms pauses, about 3 seconds. Repeat Initialise calls
            // are no-ops while loading is pending. If loading has not finished, the starter is
            // still null and no search starts.
            while (!initialized && counter < 10)
            {
                Initialise(portalId, componentId);
                System.Threading.Thread.Sleep(300);
                counter++;
            }

            if (_simpleStarter != null)
            {
                // The returned task is not awaited, so this method returns as soon as the search
                // has been started.
                _simpleStarter.StartLexinformAsync(searchTerm, programName, programVersion, portalId, consultantNumber, clientNumber);
            }
        }
    }
}

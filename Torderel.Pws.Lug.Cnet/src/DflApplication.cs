/*
 * Starts the host application once per process, on the first read of GlobalRootWorkItem, and keeps
 * its root work item in a static field that all callers share. Two fixed plug-ins are then loaded
 * into that work item. The static plug-in helpers first make sure the plug-in setup section is
 * registered on the work item's configuration manager, then pass the call to the plug-in manager.
 * A caller may instead supply its own root work item through the setter before the first read, and
 * then no application is created here. One lock guards all of the static state.
 */
using System;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Pws.Lug.Cnet
{
    /// <summary>
    /// Stellt den Methoden- und Objektraum für Entwickler des Managed-Teils für die Verwendung von
    /// DflApplication bereit.
    /// </summary>
    [CLSCompliant(false)]
    public sealed class DflApplication : Application<UIWorkItem>
    {
        #region private

        /// <summary>
        /// Loaded in this order the first time the getter creates the application; each load is
        /// followed by its own activation call, so the first entry has been activated before the
        /// second is loaded.
        /// </summary>
        private static readonly string[] PlugInsToLoadOnStartup = new[] { "Torderel.Pws.Basis.IamHelper.Component", "Torderel.Sdd.Data.ClientPlugIn" };

        /// <summary>
        /// Guards instance and globalRootWorkItem; Monitor locks are reentrant, so
        /// IsRunningAsService can hold this lock while it reads GlobalRootWorkItem on the same
        /// thread.
        /// </summary>
        private static readonly object LockObject = new object();

        /// <summary>
        /// Set only by the getter; it stays null when the root work item came in through the
        /// setter.
        /// </summary>
        private static DflApplication instance;

        private static WorkItem globalRootWorkItem;

        #endregion

        #region public

        /// <summary>
        ///     Zugriff auf das GlobalRootWorkItem.
        /// </summary>
        public static WorkItem GlobalRootWorkItem
        {
            get
            {
                lock (LockObject)
                {
                    // Both fields must be null: if a caller set a work item first, the getter
                    // returns that one and creates no application. Once either field is set, this
                    // block never runs again.
                    if (globalRootWorkItem == null && instance == null)
                    {
                        instance = new DflApplication();

                        globalRootWorkItem = instance.RootWorkItem;

                        foreach (var plugInName in PlugInsToLoadOnStartup)
                        {
                            instance.LoadPlugIn(plugInName);
                        }
                    }

                    return globalRootWorkItem;
                }
            }
            set
            {
                lock (LockObject)
                {
                    // Null is ignored instead of clearing the stored work item, so the field only
                    // ever goes from null to one fixed value.
                    if (value == null)
                    {
                        return;
                    }

                    if (globalRootWorkItem == null)
                    {
                        globalRootWorkItem = value;
                    }
                    else if (globalRootWorkItem != value)
                    {
                        // Setting the same object again does nothing; setting a different object
                        // after the first one raises this.
                        throw new ArgumentException("GlobalRootWorkItem already present.");
                    }
                }
            }
        }

        /// <summary>
        /// Prüft, ob der IAM Dienst aktiv ist und in der SessionID-0-Umgebung ausgeführt wird
        /// </summary>
        /// <returns>Wird sowohl der Dienst-, als auch der Session-ID-0-Modus-Check ausgeführt, wird true zurückgegeben.</returns>
        public static bool IsRunningAsService()
        {
            lock (LockObject)
            {
                // Any null along the chain, whether the root work item or the service lookup
                // result, gives false instead of an exception.
                return GlobalRootWorkItem?.Services.Get<IRemoteServiceContextService>()?.IsRunningInGenericServiceAndSession0() ?? false;
            }
        }

        /// <summary>
        ///     Erstellt eine neue Instanz der <see cref="DflApplication" />-Klasse.
        /// </summary>
        public DflApplication()
        {
            // Only this constructor calls Init; the constructor that takes a callback does not.
            Init();
        }

        /// <summary>
        ///     Erstellt eine neue Instanz der <see cref="DflApplication" />-Klasse.
        /// </summary>
        public DflApplication(Action<DflApplication> callback)
        {
            // Start runs this callback with the instance; the parameterless constructor leaves it
            // null, so Start then does nothing.
            this.callback = callback;
        }

        /// <summary>
        ///     Zugriff auf Services erhalten.
        /// </summary>
        /// <typeparam name="T">Service-Typ.</typeparam>
        /// <returns>
        ///     Der Service.
        /// </returns>
        public T Service<T>()
        {
            return RootWorkItem.Services.Get<T>();
        }

        /// <summary>
        ///     Lädt die angegebenen PlugIn.
        /// </summary>
        /// <param name="plugInName">Name des PlugIns.</param>
        public void LoadPlugIn(string plugInName)
        {
            LoadPlugIn(RootWorkItem, plugInName);
        }

        /// <summary>
        /// Lädt und aktiviert die angegebenen PlugIn.
        /// </summary>
        /// <param name="workItem">WorkItem.</param>
        /// <param name="plugInName">Name des PlugIns.</param>
        public static void LoadPlugIn(WorkItem workItem, string plugInName)
        {
            // A null work item makes this a silent no-op; the two query methods below return false
            // in the same case.
            if (workItem == null)
            {
                return;
            }

            // Runs before the plug-in manager is used, so the plug-in setup section is registered
            // first; later calls return early once the section exists.
            InitializePluginSystem(workItem);

            var plugInManager = workItem.Services.Get<IPlugInManager>(true);
            plugInManager.LoadPlugIn(plugInName);
            // Called once per LoadPlugIn call, right after the load, so loading two plug-ins runs
            // it twice.
            plugInManager.ActivatePlugIns();
        }

        /// <summary>
        /// Prüft, ob der Anwendung Plugin geladen ist.
        /// </summary>
        /// <param name="workItem">Das <see cref="WorkItem"/>.</param>
        /// <param name="plugInName">Der Name des Plugins.</param>
        /// <returns><c>true</c>falls das Plugin geladen ist, <c>false</c> falls nicht.</returns>
        public static bool IsPlugInLoaded(WorkItem workItem, string plugInName)
        {
            if (workItem == null)
            {
                return false;
            }

            // Even this query registers the plug-in configuration on first use, so it changes the
            // work item's configuration manager.
            InitializePluginSystem(workItem);

            return workItem.Services.Get<IPlugInManager>(true).IsPlugInLoaded(plugInName);
        }

        /// <summary>
        /// Prüft, ob der angegebenen Plugin aktiv ist.
        /// </summary>
        /// <param name="workItem">Das <see cref="WorkItem"/>.</param>
        /// <param name="plugInName">Der Name des Plugins.</param>
        /// <returns><c>true</c>falls das Plugin aktiv ist, <c>false</c> falls nicht.</returns>
        public static bool IsPlugInActive(WorkItem workItem, string plugInName)
        {
            if (workItem == null)
            {
                return false;
            }

            InitializePluginSystem(workItem);

            return workItem.Services.Get<IPlugInManager>(true).IsPlugInActive(plugInName);
        }

        /// <summary>
        /// Wird durch Overrides, die das Abschließen der Initialisierung definieren, aufgerufen.
        ///             Tritt nach Abschluss der On-Load-Ereignisse und vor der Ausführung des Ereignishandlers auf,
        ///             für den ein Ereignisobjekt registriert wurde.
        /// </summary>
        protected override void Start()
        {
            callback?.Invoke(this);
        }

        /// <summary>
        /// The presence of the setup section marks the whole registration as done, so the handler
        /// and the storage provider are only ever added together with it.
        /// </summary>
        private static void InitializePluginSystem(WorkItem workItem)
        {
            var configManager = workItem.Services.Get<IConfigurationManager>(true);

            if (IsPlugInSystemInitialized(configManager))
            {
                return;
            }

            // The section added below names this handler and this storage provider by these exact
            // strings, so both must be registered before it.
            configManager.AddSectionHandler(null, "DefaultSectionHandler", "Torderel.Framework.ConfigurationModel.XmlSectionHandler");
            configManager.AddStorageProvider(null, "ConfigDBStorage", "Torderel.ConfigDB.StorageProvider.ConfigDBStorageProvider");
            configManager.AddSection(null, "Torderel.Framework.PlugInModel.PlugInSetup", "1.0", "DefaultSectionHandler", "ConfigDBStorage");
        }

        private static bool IsPlugInSystemInitialized(IConfigurationManager configurationManager)
        {
            return configurationManager.GetSections(null).Contains("Torderel.Framework.PlugInModel.PlugInSetup");
        }

        private readonly Action<DflApplication> callback;

        #endregion
    }
}

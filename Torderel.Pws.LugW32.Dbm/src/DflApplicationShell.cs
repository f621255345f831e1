/*
 * The short-lived application in which each Facade call runs (Run, then dispose). Run builds a root work
 * item, loads the config database's plug-in, reads the module's configuration file
 * Torderel.Pws.LugW32.Dbm.config from the component's install location (else its user directory), registers
 * what the module's classes take from the root work item, loads the configuration's plug-in package (the DBM
 * engine) and then runs the caller's action:
 * - the DBM configuration from Torderel.Pws.LugW32.Dbm.Runtime.config (beside the configuration file);
 * - the type catalogue with the export selectors and the DBM data services under their keys;
 * - the export selector factory;
 * - the message provider (Torderel.Pws.LugW32.Dbm.Messages.<culture>.xml beside the configuration file, with
 *   the LugComponentId token) and the modal message listener.
 */
using System;
using System.Globalization;
using System.IO;
using Torderel.ConfigDB;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Utility;
using Torderel.Pws.Lug.Bazi.Config;
using Torderel.Pws.Lug.Bazi.Dmt;
using Torderel.Pws.Lug.Bazi.Dmt.Selectors;
using ShellExceptions = Torderel.Pws.Lug.Bazi.Constants.Internals.Classes.DflApplicationShell.Exceptions;
using Selectors = Torderel.Pws.Lug.Bazi.Constants.Internals.Selectors;
using DataServices = Torderel.Pws.Lug.Bazi.Constants.Internals.DataServices;
using Plugins = Torderel.Pws.Lug.Bazi.Constants.Internals.Dfl.Configuration.Plugins;

namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// Start does all of the setup and then hands the shell itself to the caller's action, so the
    /// action can reach the registered services through Service and create work items through
    /// GetWorkItem. Dispose releases the root work item, and every service registered here goes
    /// with it.
    /// </summary>
    internal sealed class DflApplicationShell : ShellApplication<UIWorkItem>, IDisposable
    {
        private readonly Action<DflApplicationShell> action;
        /// <summary>
        /// Dispose sets this flag, and Start checks it so that a disposed shell cannot set up its
        /// services again.
        /// </summary>
        private bool disposed;

        public DflApplicationShell(Action<DflApplicationShell> action)
        {
            this.action = action;
        }

        public T Service<T>()
        {
            // Start treats a null result as a missing service for the plug-in manager and the
            // config database manager, so callers should expect null for anything not registered.
            return this.RootWorkItem.Services.Get<T>();
        }

        /// <summary>A new work item of the root work item; an interface gets the type the catalogue registers under its name.</summary>
        public T GetWorkItem<T>()
        {
            // The catalogue only exists once RegisterServices has run inside Start, so interface
            // types can be requested only from the action onward. A class type is created as it
            // stands.
            var type = typeof(T).IsInterface ? this.Service<ITypeCatalog>().GetRegisteredType(typeof(T).FullName) : typeof(T);
            // AddNew creates the instance as an item of the root work item. The cast fails if the
            // type that the catalogue registered does not implement T.
            return (T)this.RootWorkItem.Items.AddNew(type);
        }

        protected override void Start()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(nameof(DflApplicationShell), ShellExceptions.AlreadyDisposed);
            }

            var configurationManager = this.Service<IConfigurationManager>();
            // Only the plug-in manager is checked here; the configuration manager is used without
            // a null check.
            var plugInManager = this.Service<IPlugInManager>() ?? throw new InvalidOperationException(ShellExceptions.NoAvailablePluginManager);
            var sections = Constants.Internals.Dfl.Configuration.SectionHandlers.DefaultSectionHandler;
            // The section added two lines below refers to the section handler name and the
            // ConfigDb storage name, so these registrations must come before it.
            configurationManager.AddSectionHandler(null, sections, Constants.Internals.Dfl.Configuration.SectionHandlers.XmlSectionHandler);
            configurationManager.AddStorageProvider(null, Constants.Internals.Dfl.Configuration.Storage.ConfigDb, Constants.Internals.Dfl.Configuration.Storage.ConfigDbProvider);
            configurationManager.AddSection(null, Plugins.Setup, Plugins.Version, sections, Constants.Internals.Dfl.Configuration.Storage.ConfigDb);
            plugInManager.LoadPlugIn(Plugins.ConfigDbPackage);
            // FindConfigurationFile needs IConfigDBManager, so the config database package is
            // loaded and activated before the file is searched for.
            plugInManager.ActivatePlugIns();

            var configurationFile = this.FindConfigurationFile();
            // The services are registered before the plug-in package is loaded, so the package's
            // plug-ins can already find the configuration, the catalogue, the factory and the
            // message provider.
            this.RegisterServices(Path.GetDirectoryName(configurationFile));

            // The context reads the found file through an XML profile and is named after the
            // plug-in package that it loads next.
            var context = new ConfigurationContext(Constants.Internals.PlugInPackage, new XmlConfigProfile(configurationFile), configurationFile);
            configurationManager.AddConfigurationContext(context);
            plugInManager.LoadPlugInPackage(context, Constants.Internals.PlugInPackage);
            // A second activation is needed because the package's plug-ins are loaded only after
            // the first activation.
            plugInManager.ActivatePlugIns();

            this.action(this);
        }

        public void Dispose()
        {
            // The null-conditional call covers a shell that never created its root work item.
            this.RootWorkItem?.Dispose();
            this.disposed = true;
        }

        private void RegisterServices(string folder)
        {
            var runtimeConfiguration = Path.Combine(folder, Constants.Internals.RuntimeConfigFileName);
            // The same runtime file is read three times, once each for its runtime, export and
            // import parts.
            var configuration = new DbmConfigurationService(
                ConfigurationLoader.LoadRuntimeConfiguration(runtimeConfiguration),
                ConfigurationLoader.LoadExportConfiguration(runtimeConfiguration),
                ConfigurationLoader.LoadImportConfiguration(runtimeConfiguration));
            this.RootWorkItem.Services.Add(configuration);

            var typeCatalog = new TypeCatalog();
            typeCatalog.Register(Selectors.Default, typeof(DefaultExportSelector));
            typeCatalog.Register(Selectors.Mandantenuebersicht, typeof(MandantenuebersichtExportSelector));
            typeCatalog.Register(Selectors.AnalyseScript, typeof(AnalyseScriptSelector));
            typeCatalog.Register(Selectors.AnalyseErgebnis, typeof(AnalyseErgebnisSelector));
            typeCatalog.Register(Selectors.AuswertungsPaket, typeof(AuswertungsPaketSelector));
            typeCatalog.Register(Selectors.AuswertungsPaketZeile, typeof(AuswertungsPaketZeileSelector));
            typeCatalog.Register(Selectors.BaulohnBauBranche, typeof(BaulohnBauBrancheSelector));
            typeCatalog.Register(Selectors.BaulohnSozialkasse, typeof(BaulohnSozialkasseSelector));
            typeCatalog.Register(Selectors.ZiKonflikt, typeof(ZiKonfliktSelector));
            typeCatalog.Register(Selectors.All, typeof(AllSelector));
            typeCatalog.Register(Selectors.Nothing, typeof(NothingSelector));
            typeCatalog.Register(Selectors.IdServer, typeof(IdServerSelector));
            typeCatalog.Register(DataServices.Export, typeof(ExportDataService));
            typeCatalog.Register(DataServices.Import, typeof(ImportDataService));
            // Two catalogue keys, DataServices.Import and DataServices.DmtImport, resolve to the
            // same ImportDataService type.
            typeCatalog.Register(DataServices.DmtImport, typeof(ImportDataService));
            typeCatalog.Register(DataServices.Query, typeof(QueryDataService));
            this.RootWorkItem.Services.Add<ITypeCatalog>(typeCatalog);
            // The factory receives the same catalogue and configuration instances that were
            // registered above, and the root work item is set as its parent.
            this.RootWorkItem.Services.Add<IExportSelectorFactory>(new ExportSelectorFactory(typeCatalog, configuration) { Parent = this.RootWorkItem });

            this.RootWorkItem.Services.Add<IMessageProvider>(new XmlMessageProvider(
                folder,
                Constants.Internals.MessageFileName.Replace(".*.xml", string.Empty),
                "de-DE",
                true,
                new TokenProviderBase[] { new LugComponentIdTokenProvider() }));
            this.RootWorkItem.Services.Add<IMessageListener>(new ModalMessageListener());
        }

        /// <summary>The configuration file in the component's install location, else in its user directory.</summary>
        private string FindConfigurationFile()
        {
            var configDbManager = this.Service<IConfigDBManager>() ?? throw new InvalidOperationException(ShellExceptions.GetComponentInstallLocation.NoConfigDbManager);
            // Each missing link in the chain (manager, database, component) throws its own
            // InvalidOperationException.
            var configDb = configDbManager.ConfigDB ?? throw new InvalidOperationException(ShellExceptions.GetComponentInstallLocation.NoConfigDb);
            var component = configDb.GetComponent(Facade.GetComponentId())
                            ?? throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, ShellExceptions.GetComponentInstallLocation.MissingComponent, Facade.GetComponentId()));
            // The install location is tried before the config path, and a folder that is null is
            // skipped.
            foreach (var folder in new[] { component.InstallLocation, component.ConfigPath })
            {
                var file = folder == null ? null : Path.Combine(folder, Constants.Internals.ConfigFileName);
                if (file != null && File.Exists(file))
                {
                    return file;
                }
            }

            // The path in the message uses the install location if it is set, else the config
            // path, else just the bare file name.
            throw new FileNotFoundException(string.Format(CultureInfo.InvariantCulture, ShellExceptions.MissingConfigurationFile, Path.Combine(component.InstallLocation ?? component.ConfigPath ?? string.Empty, Constants.Internals.ConfigFileName)));
        }
    }
}

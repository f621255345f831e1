/*
 * Wraps the application's global root work item and a named log4net logger so callers can load
 * plug-ins and fetch services from it, with every outcome logged. The constructor captures the
 * root work item once and resolves the work item manager from its services. Plug-in loading and
 * service lookup both go through that same captured root. Failures are reported through the logger
 * and the return value, not by throwing.
 */
namespace Torderel.Pws.Lug.Awcs
{
    using Torderel.Framework.WorkItemModel;
    using Torderel.Pws.Lug.Cnet;
    using log4net;
    using System;

    public sealed class AwcsProperties
    {
        private readonly ILog _log;
        private readonly WorkItem _rootWorkItem;
        private readonly IWorkItemManager _workItemManager;

        public ILog Log
        {
            get { return _log; }
        }

        public IWorkItemManager WorkItemManager
        {
            get { return _workItemManager; }
        }

        /// <summary>
        /// The name selects the log4net logger, so messages appear under whatever name the caller
        /// passes, such as a type's full name.
        /// </summary>
        public AwcsProperties(string name)
        {
            _log = LogManager.GetLogger(name);
            _rootWorkItem = DflApplication.GlobalRootWorkItem;
            _workItemManager = _rootWorkItem.Services.Get<IWorkItemManager>(true);
        }

        /// <summary>
        /// Lädt ein Plugin
        /// </summary>
        /// <param name="pluginName">Der Name des Plugins</param>
        /// <returns>Gibt an, ob das Plugin erfolgreich geladen wurde</returns>
        public bool LoadDflPlugIn(string pluginName)
        {
            // Loading is attempted when the plug-in is either not loaded or loaded but inactive.
            // Both checks are repeated afterwards because success means loaded and active
            // together.
            var pNotLoaded = !DflApplication.IsPlugInLoaded(_rootWorkItem, pluginName);
            var pNotActive = !DflApplication.IsPlugInActive(_rootWorkItem, pluginName);
            if (pNotLoaded || pNotActive)
            {
                DflApplication.LoadPlugIn(_rootWorkItem, pluginName);
            }

            var pIsLoaded = DflApplication.IsPlugInLoaded(_rootWorkItem, pluginName);
            var pIsActive = DflApplication.IsPlugInActive(_rootWorkItem, pluginName);
            if (!pIsLoaded || !pIsActive)
            {
                _log.Error(FormattableString.Invariant($"Loading Plugin '{pluginName}' failed."));
                return false;
            }
            _log.InfoFormat(System.Globalization.CultureInfo.InvariantCulture, FormattableString.Invariant($"Loading Plugin '{pluginName}' succeded."));
            return true;
        }

        /// <summary>
        /// Holt einen Service aus dem Root Workitem
        /// </summary>
        /// <typeparam name="TService">Der Typ des Services</typeparam>
        /// <returns>Das Service Objekt</returns>
        public TService GetService<TService>()
        {
            // A missing service does not throw here: the null result is logged as an error and
            // returned unchanged, so callers must check for null.
            var service = _rootWorkItem.Services.Get<TService>();
            if (service == null)
            {
                _log.Error(FormattableString.Invariant($"Loading Service '{typeof(TService).ToString()}' failed."));
            }
            else
            {
                _log.InfoFormat(System.Globalization.CultureInfo.InvariantCulture, FormattableString.Invariant($"Loading Service '{service.ToString()}' succeded."));
            }
            return service;
        }
    }
}

/*
 * Wires the plug-in into the backend environment. When the host supplies an environment, Connect
 * does the following in order: it reads the preferred data paths from an XML file beside the
 * assembly, initializes the backend, registers this assembly's extensions and business actions,
 * registers the id and parent delegates, sets the field-name formatter and installs the date
 * handler. When no environment has been injected, Connect stores a closure in static state
 * instead. The first later LazyConnect call runs that closure once, which assigns the environment
 * and repeats Connect on the full path. Disconnect relies on an environment having been set by one
 * of these two routes.
 */
using System;
using System.IO;
using System.Reflection;
using Torderel.Framework;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessActions;
using Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;
using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    public class PlugIn : IPlugIn
    {
        private const string PreferredDataPathConfigFileName = "Torderel.Pws.Lug.ConnectPlugIn.PreferredDataPaths.xml";

        /// <summary>
        /// Guards both the storing and the taking of the pending connector, so that storing it and
        /// clearing it cannot interleave.
        /// </summary>
        private static readonly object LazyConnectorLockObject = new object();

        /// <summary>
        /// Holds one deferred Connect call; null means nothing is pending. A second
        /// environment-less Connect replaces the earlier closure.
        /// </summary>
        private static Action<ILugEnvironment> lazyConnector;

        /// <summary>
        /// Static and shared by every plug-in instance; Connect fills it from the XML file before
        /// any extension is registered.
        /// </summary>
        internal static readonly PreferredDataPaths PreferredDataPaths = new PreferredDataPaths();

        /// <summary>
        /// Executes any open <see cref="lazyConnector"/> with the given environment.
        /// </summary>
        public static void LazyConnect(ILugEnvironment lugEnvironment)
        {
            if (lazyConnector == null)
            {
                return;
            }
            // The action is copied and cleared under the lock so it is handed out and cleared
            // once, then run outside the lock.
            Action<ILugEnvironment> connectorWithLugEnvironment;
            lock (LazyConnectorLockObject)
            {
                connectorWithLugEnvironment = lazyConnector;
                lazyConnector = null;
            }
            // The closure sets LugEnvironment and calls Connect again, which now takes the full
            // initialization path.
            if (connectorWithLugEnvironment != null)
            {
                connectorWithLugEnvironment(lugEnvironment);
            }
        }

        /// <summary>
        /// Required = false lets the container create the plug-in without an environment, which is
        /// what routes Connect into the deferred branch.
        /// </summary>
        [ServiceDependency(Required = false)]
        public ILugEnvironment LugEnvironment { get; set; }

        public void Connect()
        {
            if (this.LugEnvironment == null)
            {
                // Without an environment the connection is deferred until LazyConnect() is called.
                lock (LazyConnectorLockObject)
                {
                    // Captures this instance, so the later LazyConnect completes the connection of
                    // this plug-in object.
                    lazyConnector = env =>
                    {
                        this.LugEnvironment = env;
                        this.Connect();
                    };
                }
                return;
            }

            // Load the preferred datapath configuration
            var fullPath = Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty,
                PreferredDataPathConfigFileName);
            // If GetDirectoryName returns null, Combine yields the bare file name, which is then
            // resolved against the current directory.
            PreferredDataPaths.ReadFromXmlFile(fullPath);

            // Initialize the lug backend.
            this.LugEnvironment.Initialize();

            // Register the extensions for the generic read and write related to the data key names in the json body.
            var genericExtensionsNamespace = typeof(BusinessObjectExtensionBase).Namespace;
            // Only types in the namespace of BusinessObjectExtensionBase within this assembly are
            // picked up.
            this.LugEnvironment.GenericExtensionsCollection.RegisterExtensionsFromAssembly(
                Assembly.GetExecutingAssembly(),
                genericExtensionsNamespace);

            // Register the singular business actions.
            var businessActionsNamespace = typeof(CreateNewEmployeeAction).Namespace;
            // Business actions are located through the namespace of CreateNewEmployeeAction, so
            // new actions must live in that namespace.
            this.LugEnvironment.GenericExtensionsCollection.RegisterBusinessActionsFromAssembly(
                Assembly.GetExecutingAssembly(),
                businessActionsNamespace);

            // Register delegates for accessing the id and parent properties of all business objects
            this.LugEnvironment.RegisterBusinessObjectDelegates(
                o => ObjectExtension.GetId(o),
                (o, id) => ObjectExtension.SetId(o, id),
                o => ObjectExtension.GetParent(o),
                (o, parent) => ObjectExtension.SetParent(o, parent));
            // Field names that appear in generated messages are rendered in snake case.
            GeneralConstants.Messages.RegisterFieldNameFormatter(f => Torderel.Connect.Contracts.Extensions.StringExtensions.ToSnakeCase(f));

            // Register a date type handler for Connect
            TypeConversionHelper.CustomDateTypeHandler = new ConnectDateTypeHandler();
        }

        public void Disconnect()
        {
            // Requires LugEnvironment to be set, either by injection or through LazyConnect.
            LugEnvironment.Shutdown();
        }
    }
}

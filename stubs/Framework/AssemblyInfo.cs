/*
 * The framework's own services, created for any work item that asks for them.
 */
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.WorkItemModel;

[assembly: DefaultService(typeof(IConfigurationManager), typeof(ConfigurationManager))]
[assembly: DefaultService(typeof(IPlugInManager), typeof(PlugInManager))]
[assembly: DefaultService(typeof(IRemoteServiceContextService), typeof(RemoteServiceContextService))]

/*
 * Resolves the data directory of each target productivity and stores a DataPathList for the read
 * steps. It first checks whether the request names one client by GUID, then takes the
 * InitialProductivity out of the repository and groups its clients by directory. In a
 * single-client request it copies the matching client number onto the requested Client and stops
 * with a blocking error if none matched.
 */
using Torderel.ConfigDB;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Framework.ServiceModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Reflection;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps
{
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities")]
    [CLSCompliant(false)]
    public class ReadProductivities : LugBaseProcessStep
    {
        [ServiceDependency]
        public IConfigDBManager ConfigDbManager { get; set; }
        private IConfigDB ConfigDb => ConfigDbManager?.ConfigDB;

        protected override void ExecuteInternal(Acknowledgement ticket)
        {
            var clientGuid = Guid.Empty;
            // A request counts as single-client only when a Client content exists and its Id is
            // non-empty; otherwise clientGuid stays Guid.Empty and every client is listed.
            var isSingleClientRequest =
                Repository.TryGetSingularContent<Client>(out var client)
                && !string.IsNullOrEmpty(client.Id);
            if (isSingleClientRequest)
            {
                if (!Guid.TryParse(client.Id, out clientGuid))
                {
                    HandleError(Contracts.GeneralConstants.Messages.InvalidClientGuid(client.Id));
                    return;
                }
            }

            var initialProductivity = Repository.GetSingularContent<InitialProductivity>();
            // The InitialProductivity is removed before the loop, so it is consumed even when the
            // step later stops with an error.
            Repository.Remove(initialProductivity);

            var dataPathList = new DataPathListInternal();

            foreach(var productivity in initialProductivity.TargetProductivities)
            {
                dataPathList.AddClient(
                    productivity.DataPathGuid,
                    ReadDataPathFromConfigDb(productivity.DataPathGuid),
                    productivity.ClientGuid,
                    productivity.ClientNumber,
                    productivity.ConsultantNumber);

                // When several productivities carry the requested GUID, the last one's client
                // number is the one kept.
                if (isSingleClientRequest && productivity.ClientGuid == clientGuid)
                {
                    client.Number = productivity.ClientNumber;
                }
            }

            // Zero serves as not found: no productivity matched the GUID, or the matching one
            // carried client number 0, and then no DataPathList is stored.
            if (isSingleClientRequest && (client.Number ?? 0) == 0)
            {
                HandleError(
                    GenericDataExchange.Contracts.GeneralConstants.Messages.ObjectNotFound(
                        typeof(Client).Name,
                        clientGuid.ToString()));
                return;
            }

            Repository.Store(dataPathList.GenerateDataPathList(GetApiVersion(), isSingleClientRequest));
        }

        protected override void RollbackInternal(Acknowledgement ticket)
        {
        }

        /// <summary>
        /// A missing ConfigDb, an unknown directory or a ConfigException all give null, which
        /// DataPathListInternal.AddClient treats as no directory and skips.
        /// </summary>
        private string ReadDataPathFromConfigDb(Guid dataPathGuid)
        {
            try
            {
                return ConfigDb
                    ?.GetAvailableDirectory(dataPathGuid.ToString())
                    ?.Path;
            }
            catch (ConfigException)
            {
                return null;
            }
        }

        /// <summary>
        /// Falls back to version 1 when there is no operation content or its runtime type carries
        /// no ApiVersionAttribute.
        /// </summary>
        private int GetApiVersion()
        {
            if (!Repository.TryGetSingularContent<TorderelConnectOperation>(out var connectOperation))
            {
                return 1;
            }

            var apiVersionAttribute = connectOperation.GetType().GetCustomAttribute<ApiVersionAttribute>();
            if (null == apiVersionAttribute)
            {
                return 1;
            }

            return apiVersionAttribute.Version;
        }
    }
}

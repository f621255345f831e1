/*
 * Builds the starting InitialProductivity for a request: one TargetProductivity made from a
 * program number that depends on what the configuration database reports as installed, carrying
 * the requested client's GUID. A Client Id that is present but not a GUID stops the step with a
 * blocking error before anything is stored. ReadProductivities reads and removes
 * InitialProductivity content from the repository.
 */
using Torderel.ConfigDB;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Framework.ServiceModel;
using System.Collections.Generic;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using System;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps
{
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid")]
    [CLSCompliant(false)]
    public class SetInitialProductivityFromGuid : LugBaseProcessStep
    {
        [ServiceDependency]
        public IConfigDBManager ConfigDbManager { get; set; }
        private IConfigDB ConfigDb => ConfigDbManager?.ConfigDB;

        protected override void ExecuteInternal(Acknowledgement ticket)
        {
            // Guid.Empty stays in place when no Client or an empty Id was given, so the target
            // productivity then names no particular client.
            var clientGuid = Guid.Empty;

            if (Repository.TryGetSingularContent<Client>(out var client) &&
                !string.IsNullOrEmpty(client.Id))
            {
                if (!Guid.TryParse(client.Id, out clientGuid))
                {
                    HandleError(Contracts.GeneralConstants.Messages.InvalidClientGuid(client.Id));
                    return;
                }
            }

            var initial = new InitialProductivity
            {
                TargetProductivities = new List<TargetProductivity>
                {
                    new TargetProductivity(
                        GetInstalledLugProgramNumber())
                    {
                        ClientGuid = clientGuid
                    }
                }
            };

            Repository.Store(initial);
        }

        protected override void RollbackInternal(Acknowledgement ticket)
        {
        }

        /// <summary>
        /// Returns one of two fixed program numbers, the first when the configuration database
        /// reports the checked component as successfully installed.
        /// </summary>
        private string GetInstalledLugProgramNumber()
        {
            if (ConfigDb.GetComponent(Contracts.GeneralConstants.ComponentIds.LugCompact).IsSuccessfullyInstalled())
            {
                return Contracts.GeneralConstants.ProgramNumbers.LugCompact;
            }

            return Contracts.GeneralConstants.ProgramNumbers.Lug;
        }
    }
}

using System;
using Torderel.Connect.Contracts.ServiceBus.Crosscut;
using Torderel.Framework.MicroKernel.Crosscut.Attributes;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.ServiceModel;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects
{
    /// <summary>
    /// The GenericRead.
    /// </summary>
    [CLSCompliant(false)]
    [BusinessSubject("Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead")]
    public sealed class GenericRead : TorderelConnectBusinessSubject
    {
        /// <summary>
        /// Gets or sets the LugEnvironment.
        /// </summary>
        [ServiceDependency]
        public ILugEnvironment LugEnvironment { get; set; }

        /// <inheritdoc />
        public override void Execute()
        {
            this.LugEnvironment.ExecuteBusinessSubject(this, DataProviderType.Reader);
        }

        /// <inheritdoc />
        public override void Rollback()
        {
            // No rollback is required since we have no changed state
        }
    }
}

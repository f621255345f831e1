/*
 * Runs a write as a business subject by handing itself to the injected backend environment with
 * the writer provider type. All the work is done by the environment, and Rollback has an empty
 * body, so this class adds no undo step of its own.
 */
using System;
using Torderel.Connect.Contracts.ServiceBus.Crosscut;
using Torderel.Framework.MicroKernel.Crosscut.Attributes;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.ServiceModel;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects
{
    /// <summary>
    /// The GenericWrite.
    /// </summary>
    [CLSCompliant(false)]
    [BusinessSubject("Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite")]
    public sealed class GenericWrite : TorderelConnectBusinessSubject
    {
        /// <summary>
        /// Gets or sets the LugEnvironment.
        /// </summary>
        [ServiceDependency]
        public ILugEnvironment LugEnvironment { get; set; }

        /// <inheritdoc />
        public override void Execute()
        {
            // Writer instead of WriterAllowCreate is the only difference from
            // GenericWriteAllowCreate. How the two provider types behave is decided inside the
            // environment.
            this.LugEnvironment.ExecuteBusinessSubject(this, DataProviderType.Writer);
        }

        /// <inheritdoc />
        public override void Rollback()
        {
        }
    }
}

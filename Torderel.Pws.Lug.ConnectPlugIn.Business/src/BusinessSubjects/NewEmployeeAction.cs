using System;
using Torderel.Connect.Contracts.ServiceBus.Crosscut;
using Torderel.Framework.MicroKernel.Crosscut.Attributes;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.ServiceModel;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects
{
    /// <summary>
    /// The NewEmployeeAction.
    /// </summary>
    [CLSCompliant(false)]
    [BusinessSubject("Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.NewEmployeeAction")]
    public sealed class NewEmployeeAction : TorderelConnectBusinessSubject
    {
        /// <summary>
        /// Gets or sets the LugEnvironment.
        /// </summary>
        [ServiceDependency]
        public ILugEnvironment LugEnvironment { get; set; }

        /// <inheritdoc />
        public override void Execute()
        {
            this.LugEnvironment.ExecuteBusinessSubject(this, DataProviderType.ActionExecutor, new BusinessActionExecutorParameter(BusinessActionNames.CreateNewEmployee));
        }

        /// <inheritdoc />
        public override void Rollback()
        {
            // Rollback for singular business actions is not implemented
            // since we would have to delete an employee which is not yet implemented
        }
    }
}

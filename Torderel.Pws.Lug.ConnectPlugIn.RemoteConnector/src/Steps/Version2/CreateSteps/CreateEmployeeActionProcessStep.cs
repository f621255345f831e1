/*
 * Declares the remote process step that creates a new employee. It takes a data path list, a
 * client and a NewEmployee in work-item-model mode, and declares an Employee as its result, so its
 * input and output types differ.
 */
using System;

using Torderel.Connect.Services.ServiceBus.Business.Crosscut.DataBinding;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Crosscut;
using Torderel.Framework.WorkItemModel;

using Torderel.Pws.Connect.Services.ServiceBus.LueClient;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateSteps
{
    [CLSCompliant(false)]
    [MandatoryInput( typeof(DataPathList) )]
    [MandatoryInput( typeof(Client) )]
    [MandatoryInput( typeof(NewEmployee),
                     InputMode.WorkItemModel )]
    [Output( typeof(Employee) )]
    [WorkItem(
#region WorkItem attribute parameters
        "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
        + ".Version2.CreateSteps"
        + ".CreateEmployeeProcessStep")]
#endregion
    public class CreateEmployeeActionProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef
        {
            get
            {
                // Unlike the cost and month steps, this step points at an action subject rather
                // than a generic write subject.
                return "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects"
                    + ".NewEmployeeAction";
            }
        }
    }
}

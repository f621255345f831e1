/*
 * Stand-in for the framework's work item manager (Torderel.Framework.WorkItemModel): 004's AwcsProperties takes
 * it from the root work item's services and hands it on; no member of it is called.
 */
using Torderel.Framework.WorkItemModel;

[assembly: DefaultService(typeof(IWorkItemManager), typeof(WorkItemManager))]

namespace Torderel.Framework.WorkItemModel
{
    public interface IWorkItemManager
    {
    }

    public class WorkItemManager : IWorkItemManager
    {
    }
}

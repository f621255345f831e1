/*
 * Stand-in for the framework's presentation work item (Torderel.Framework.PresentationModel).
 */
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.PresentationModel
{
    public class UIWorkItem : WorkItem
    {
    }
}

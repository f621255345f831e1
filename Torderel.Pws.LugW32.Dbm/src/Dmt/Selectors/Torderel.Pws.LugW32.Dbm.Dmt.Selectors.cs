/*
 * Contracts for export selection. A factory creates an IExportSelector from a logical name and
 * entity type, from a usage, or from a usage with a type catalog and work item, and the selector
 * builds the SqlCommand that reads one entity for a productivity.
 */
using Torderel.Framework.Collections;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.Bazi.Config;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
    public interface IExportSelector
    {
        System.Data.SqlClient.SqlCommand GenerateSelectCommand(
            Torderel.Framework.ServiceBus.Contracts.Productivity productivity,
            CompositePackage compositePackage,
            DatabaseEntityDescription entity);
    }

    public interface IExportSelectorFactory
    {
        IExportSelector Create(string logicalName, string entityType);
        IExportSelector Create(ExportSelectorUsage exportSelectorUsage);
        IExportSelector Create(ITypeCatalog typeCatalog, WorkItem builderWorkItem, ExportSelectorUsage exportSelectorUsage);
    }
}

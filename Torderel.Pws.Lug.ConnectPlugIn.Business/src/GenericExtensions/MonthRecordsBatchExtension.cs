/*
 * Handles MonthRecordsBatch requests. It orders the batch by personnel number so that each
 * employee's month records sit next to each other. Before each element is processed, it resets the
 * stored employee whenever the personnel number changes.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    using System;
    using GenericDataExchange.Contracts;
    using GenericDataExchange.Contracts.Exceptions;
    using GenericDataExchange.Contracts.GenericExtensions;
    using Contracts.Business;
    using LoggingWrapper;

    internal sealed class MonthRecordsBatchExtension : BatchReuseClientEmployeeExtension
    {
        public override Type BusinessObjectType => typeof(MonthRecordsBatch);

        public override IBatchList SortBatchList(IBatchExecutionContext batchContext, IBatchList indexedList)
        {
            Contracts.Arg.NotNull(nameof(indexedList), indexedList);

            // Elements that are not a MonthRecord get a null sort key.
            return indexedList.OrderBy((o, i) => (o as MonthRecord)?.PersonnelNumber);
        }

        public override void BeforeProcessBatchListElement(IBatchExecutionContext batchContext, object batchListElement)
        {
            if (batchListElement is MonthRecord monthRecord)
            {
                // new employee -> clear the stored employee object to reload it from service
                ResetEmployeeObjectOnNewPersonnelNumber(batchContext, monthRecord.PersonnelNumber);
            }
        }
    }
}

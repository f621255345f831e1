/*
 * Declares a data source that is set up once with a root work item and opened and closed per
 * request. It reads or writes records of any class type, addressed by consultant, client and an
 * optional employee number.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Pws.Lug.DataExchange
{
    internal interface IDataProvider
    {
        void InitEnvironment(WorkItem rootWorkItem);
        void ShutdownEnvironment();
        void InitRequest();
        void ShutdownRequest();

        OperationResult<T> Read<T>(int consultantNumber, int clientNumber, int? employeeNumber, string guid) where T : class;
        OperationResult<IEnumerable<T>> ReadAll<T>(int consultantNumber, int clientNumber, int? employeeNumber) where T : class;
        OperationResult<T> Write<T>(int consultantNumber, int clientNumber, int? employeeNumber, string id, T dataObject, DateTime referenceDate,
            bool createIfNotExisting) where T : class;

        /// <summary>
        /// Takes per-object selectors for the employee number and id instead of fixed values, so
        /// one call can address many employees.
        /// </summary>
        OperationResult<T> WriteAll<T>(int consultantNumber, int clientNumber, Func<T, int?> employeeNumberFunc, Func<T, string> idFunc, IEnumerable<T> dataObjects,
                    DateTime referenceDate, bool createIfNotExisting) where T : class;

        void ExecuteInStaThread(Action action);
    }
}

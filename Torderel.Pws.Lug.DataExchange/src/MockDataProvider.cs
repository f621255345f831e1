/*
 * Implements IDataProvider without any backing store. The lifecycle methods do nothing. Read and
 * ReadAll build fixed records for a few known types, and Write and WriteAll accept any input and
 * report success without keeping it. Because nothing is stored, a later Read or ReadAll never
 * reflects earlier writes, and the order of the Init and Shutdown calls has no effect on results.
 * Callers tell supported from unsupported types by the Success flag of the returned
 * OperationResult.
 */
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.DataExchange
{
    internal class MockDataProvider : IDataProvider
    {
        /// <summary>
        /// The environment and request hooks hold no state, so they can be called in any order or
        /// not at all.
        /// </summary>
        public void InitEnvironment(WorkItem rootWorkItem)
        {
        }

        public void ShutdownEnvironment()
        {
        }

        public void InitRequest()
        {
        }

        public void ShutdownRequest()
        {
        }

        public OperationResult<T> Read<T>(int consultantNumber, int clientNumber, int? employeeNumber, string id)
            where T : class
        {
            // Activator.CreateInstance<T> needs a public parameterless constructor on T and throws
            // MissingMethodException otherwise, so every Read call creates a T, even for an
            // unsupported type. Unsupported types therefore come back with Success false but a
            // non-null default Content.
            var result = new OperationResult<T>
            {
                Success = false,
                Content = Activator.CreateInstance<T>()
            };

            if (typeof(T) == typeof(Client))
            {
                result.Success = true;

                var client = result.Content as Client;
                if (client != null)
                {
                    // Consultant and client numbers are echoed from the arguments, while
                    // employeeNumber and id are ignored for every type.
                    client.ConsultantNumber = consultantNumber;
                    client.Number = clientNumber;
                    client.Name = "LuGMock";
                    client.IsTestClient = true;
                    client.InstantRegistrationRequired = false;
                }

                return result;
            }

            if (typeof(T) == typeof(Program))
            {
                result.Success = true;

                // Program gets fixed product, version and variant values whatever numbers are
                // passed in.
                var program = result.Content as Program;
                if (program != null)
                {
                    program.Product = "lug";
                    program.Version = "10.8";
                    program.Variant = 1;
                    program.VariantSpecified = true;
                }

                return result;
            }

            return result;
        }

        public OperationResult<IEnumerable<T>> ReadAll<T>(int consultantNumber, int clientNumber, int? employeeNumber)
            where T : class
        {
            var dataObjects = new List<T>();

            var result = new OperationResult<IEnumerable<T>>
            {
                Success = false,
                Content = dataObjects
            };

            // employeeNumber filters the records. Null returns all three employees, and 1, 2 or 3
            // returns just that one. Any other number leaves the list empty with Success false.
            // Each call creates a fresh Guid, so the same personnel number gets a different Guid
            // on every call.
            if (typeof(T) == typeof(Employee))
            {
                if (employeeNumber == null || employeeNumber == 1)
                {
                    result.Success = true;

                    var employee = new Employee
                    {
                        Guid = Guid.NewGuid().ToString(),
                        FirstName = "Max",
                        Surname = "Muster",
                        PersonnelNumber = 1
                    };

                    dataObjects.Add(employee as T);
                }

                if (employeeNumber == null || employeeNumber == 2)
                {
                    result.Success = true;

                    var employee = new Employee
                    {
                        Guid = Guid.NewGuid().ToString(),
                        FirstName = "John",
                        Surname = "Doe",
                        PersonnelNumber = 2
                    };

                    dataObjects.Add(employee as T);
                }

                if (employeeNumber == null || employeeNumber == 3)
                {
                    result.Success = true;

                    var employee = new Employee
                    {
                        Guid = Guid.NewGuid().ToString(),
                        FirstName = "Ein",
                        Surname = "Mitarbeiter",
                        PersonnelNumber = 3
                    };

                    dataObjects.Add(employee as T);
                }

                return result;
            }

            // Business units ignore all arguments, and the same two units, numbered as strings,
            // are always returned.
            if (typeof(T) == typeof(BusinessUnit))
            {
                result.Success = true;

                var businessUnit = new BusinessUnit
                {
                    Number = "1",
                    Name = "Geschaeftsstelle 1"
                };

                dataObjects.Add(businessUnit as T);

                var businessUnit2 = new BusinessUnit
                {
                    Number = "2",
                    Name = "Geschaeftsstelle 2"
                };

                dataObjects.Add(businessUnit2 as T);

                return result;
            }

            // Types other than Employee and BusinessUnit get an empty list and Success false.
            return result;
        }

        public OperationResult<T> Write<T>(int consultantNumber, int clientNumber, int? employeeNumber, string id, T dataObject, DateTime referenceDate, bool createIfNotExisting)
            where T : class
        {
            // All arguments, including dataObject and createIfNotExisting, are ignored. The result
            // always reports success with null Content and no messages.
            return new OperationResult<T>
            {
                Content = null,
                AdditionalMessages = null,
                Success = true
            };
        }

        public OperationResult<T> WriteAll<T>(int consultantNumber, int clientNumber, Func<T, int?> employeeNumberFunc, Func<T, string> idFunc, IEnumerable<T> dataObjects, DateTime referenceDate, bool createIfNotExisting)
            where T : class
        {
            // As in Write, the delegates are never invoked and dataObjects is never enumerated.
            return new OperationResult<T>
            {
                Content = null,
                AdditionalMessages = null,
                Success = true
            };
        }

        public void ExecuteInStaThread(Action action)
        {
            // Runs the action synchronously on the calling thread, so any exception it throws
            // reaches the caller directly.
            action();
        }
    }
}

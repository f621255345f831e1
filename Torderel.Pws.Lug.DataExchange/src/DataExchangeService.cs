/*
 * Exposes client data to an outside exchange component: Read and Write hand each request to the
 * data provider's STA-thread runner and turn any exception that reaches them into a Failed result
 * carrying a serialized error. ReadInternal and WriteInternal bracket their work with InitRequest
 * and ShutdownRequest and walk the requested resources in list order, stopping at the first
 * failure. ReadInternal fills one shared RootObject, so the client and employee resources must
 * come before the resources that are stored inside them. Read<T>, ReadAll<T> and Write<T> call the
 * provider, pass content on through an assignment callback and collect every additional message
 * into one list. BuildRequestResult then serializes either the content or the error, and
 * Initialize and Uninitialize set up and tear down the provider environment around requests.
 */
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.WorkItemModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Torderel.Pws.PwsBasis.DxClient.Lohn.Interface;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Newtonsoft.Json;

namespace Torderel.Pws.Lug.DataExchange
{
    /// <summary>
    /// This is the Lug implementation of the client data exchange interface.
    /// </summary>
    [Service(typeof(IDataExchangeService))]
    internal class DataExchangeService : IDataExchangeService
    {
        /// <summary>
        /// Kept only so Initialize can pass it to the data provider's InitEnvironment.
        /// </summary>
        private readonly WorkItem rootWorkItem;

        /// <summary>
        /// Created once per service instance and shared by every request; each request is bracketed
        /// by InitRequest and ShutdownRequest on this same provider.
        /// </summary>
        private readonly IDataProvider dataProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataExchangeService"/> class.
        /// </summary>
        /// <param name="workItem">The <see cref="WorkItem"/> root instance.</param>
        [InjectionConstructor]
        public DataExchangeService([Dependency] WorkItem workItem)
        {
            // Set Locale for project
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("de-DE");
            // Changing CurrentUICulture here affects only the thread that runs the constructor,
            // not any other thread that later executes requests.
            this.rootWorkItem = workItem;
            // The provider is built directly rather than injected, so every service instance works
            // against its own LugDataProvider.
            this.dataProvider = new LugDataProvider();
        }

        /// <summary>
        /// Interfaces method to read a client object
        /// </summary>
        /// <param name="requestParameter">Object of the type <see cref="ReadRequestParameter"/></param>
        /// <returns><see cref="RequestResult"/> with result</returns>
        public RequestResult Read(ReadRequestParameter requestParameter)
        {
            // Any exception that escapes ExecuteInStaThread or ReadInternal becomes a Failed
            // result, so callers receive a RequestResult rather than an exception.
            try
            {
                // The lambda can only hand its value out through a captured local; result stays
                // null unless the action actually runs and completes.
                RequestResult result = null;
                this.dataProvider.ExecuteInStaThread(
                    () => { result = this.ReadInternal(requestParameter); });
                return result;
            }
            catch (Exception exc)
            {
                // The exception is wrapped by ErrorMessageCollection.ExceptionCaught and sent back
                // as JSON in ContentJson, in the same shape as other error results.
                return new RequestResult {StatusCode = RequestResultCode.Failed, ContentJson = JsonConvert.SerializeObject(ErrorMessageCollection.ExceptionCaught(exc))};
            }
        }

        /// <summary>
        /// Interfaces method to write a client object
        /// </summary>
        /// <param name="requestParameter">Object of the type <see cref="WriteRequestParameter"/></param>
        /// <returns><see cref="RequestResult"/> with result</returns>
        public RequestResult Write(WriteRequestParameter requestParameter)
        {
            // Mirrors Read: exceptions from the STA runner or WriteInternal are converted into a
            // Failed result instead of being thrown.
            try
            {
                // Captured local that receives WriteInternal's return value from inside the
                // action.
                RequestResult result = null;
                this.dataProvider.ExecuteInStaThread(
                    () => { result = this.WriteInternal(requestParameter); });
                return result;
            }
            catch (Exception exc)
            {
                // Same error shape as the read path, so a caller handles both kinds of failure
                // alike.
                return new RequestResult { StatusCode = RequestResultCode.Failed, ContentJson = JsonConvert.SerializeObject(ErrorMessageCollection.ExceptionCaught(exc))};
            }
        }

        /// <summary>
        /// Interfaces the method to initialize environment for the request.
        /// </summary>
        /// <param name="parameter">Some parameter that are sent to the interface but not used.</param>
        public void Initialize(RequestParameter parameter)
        {
            // The parameter is ignored; only the root work item is passed on to prepare the
            // provider environment that later requests rely on.
            this.dataProvider.InitEnvironment(this.rootWorkItem);
        }

        /// <summary>
        /// Interfaces the method to shutdown environment after the execution of the request.
        /// </summary>
        /// <param name="parameter">Some parameter that are sent to the interface but not used.</param>
        public void Uninitialize(RequestParameter parameter)
        {
            // The parameter is ignored; tears down what Initialize set up in the provider.
            this.dataProvider.ShutdownEnvironment();
        }

        /// <summary>
        /// Internal read function that does the real work.
        /// </summary>
        /// <param name="requestParameter">Object of the type <see cref="ReadRequestParameter"/></param>
        /// <returns><see cref="RequestResult"/> with result</returns>
        private RequestResult ReadInternal(ReadRequestParameter requestParameter)
        {
            // Called before the try, so the finally's ShutdownRequest runs only once InitRequest
            // has returned without throwing.
            this.dataProvider.InitRequest();

            try
            {
                // Single result object that every resource case writes into; later cases read the
                // objects that earlier cases stored here.
                var rootObject = new DomainModel.RootObject();
                // Combined with &= across reads and checked by TakeWhile before each resource, so
                // the first resource that leaves it false stops all remaining resources.
                var success = true;
                // Collects provider messages from every read, whether it succeeded or not; they
                // are reported only when the request fails.
                var additionalMessages = new List<AdditionalMessage>();
                // TakeWhile evaluates the condition lazily before each item, so it sees the value
                // of success as left by the previous resource.
                foreach (var requestedResource in requestParameter.Resources.TakeWhile(
                    requestedResource => success))
                {
                    // Resource names are matched exactly and case-sensitively; a name that no case
                    // lists falls to the default and is skipped.
                    switch (requestedResource.Name)
                    {
                        case "client":
                            // Client-level read with no employee number and no id; on content it
                            // replaces rootObject.Client, which the later cases dereference.
                            success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                null, null, additionalMessages, (DomainModel.Client o) => { rootObject.Client = o; });
                            break;
                        case "program":
                            // Writes into rootObject.Client, so the client resource must appear
                            // earlier in the list or the assignment throws.
                            success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                null, null, additionalMessages,
                                (DomainModel.Program o) => { rootObject.Client.Program = o; });
                            break;
                        case "employee":
                            // Reads every employee of the client; the per-employee cases below
                            // iterate this array, so employee must precede them in the request.
                            success &= this.ReadAll(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                null, additionalMessages,
                                (IEnumerable<DomainModel.Employee> o) => { rootObject.Client.Employees = o.ToArray(); });
                            break;
                        case "address":
                            // One read per employee, keyed by personnel number; a failure makes
                            // success false for the rest of the loop, yet every employee is still
                            // read.
                            foreach (var employee in rootObject.Client.Employees)
                            {
                                success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    employee.PersonnelNumber, null, additionalMessages,
                                    (DomainModel.Address o) => { employee.Address = o; });
                            }

                            break;
                        case "personal-data":
                            // Same per-employee pattern as address; every employee is read even
                            // after one read has failed.
                            foreach (var employee in rootObject.Client.Employees)
                            {
                                success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    employee.PersonnelNumber, null, additionalMessages,
                                    (DomainModel.PersonalData o) => { employee.PersonalData = o; });
                            }

                            break;
                        case "business-unit":
                            // Client-wide list, so it depends only on rootObject.Client having
                            // been filled earlier.
                            success &= this.ReadAll(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                null, additionalMessages,
                                (IEnumerable<DomainModel.BusinessUnit> o) =>
                                {
                                    rootObject.Client.BusinessUnits = o.ToArray();
                                });
                            break;
                        case "free_personnel_numbers":
                            // Local list that gathers identifiers across all additional parameters
                            // and is not stored in rootObject.
                            var employeeIdentifiers = new List<DomainModel.EmployeeIdentifier>();
                            // One read per value in AdditionalParameters; each read gets the
                            // parameter count as its employee number and the value as its id. For
                            // example, two parameters lead to two reads, both with employee number
                            // 2.
                            foreach (string value in requestedResource.AdditionalParameters.Values)
                            {
                                success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    requestedResource.AdditionalParameters.Count, value, additionalMessages, (DomainModel.EmployeeIdentifier o) => employeeIdentifiers.Add(o));
                            }

                            // Returns at once with only the identifiers: rootObject from earlier
                            // resources is discarded and later resources are never processed,
                            // while the finally still calls ShutdownRequest.
                            return BuildRequestResult(success, new DomainModel.FreePersonnelNumbers { EmployeeIdentifiers = employeeIdentifiers.ToArray()}, ErrorMessageCollection.BaseErrorFromLoviToLug(additionalMessages.ToArray()));

                        case "account":
                            // Per-employee read stored on each employee; requires the employee
                            // resource earlier in the list.
                            foreach (var employee in rootObject.Client.Employees)
                            {
                                success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    employee.PersonnelNumber, null, additionalMessages,
                                    (DomainModel.Account o) => { employee.Account = o; });
                            }

                            break;
                        case "activity":
                            // Per-employee activity read, in the same pattern as the other
                            // per-employee cases.
                            foreach (var employee in rootObject.Client.Employees)
                            {
                                success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    employee.PersonnelNumber, null, additionalMessages,
                                    (DomainModel.Activity o) => { employee.Activity = o; });
                            }

                            break;
                        case "vacation-entitlement":
                            // Per-employee vacation entitlement read, in the same pattern as the
                            // other per-employee cases.
                            foreach (var employee in rootObject.Client.Employees)
                            {
                                success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    employee.PersonnelNumber, null, additionalMessages,
                                    (DomainModel.VacationEntitlement o) => { employee.VacationEntitlement = o; });
                            }

                            break;
                        case "taxation":
                            // Per-employee taxation read; a failure still lets the loop reach
                            // every employee.
                            foreach (var employee in rootObject.Client.Employees)
                            {
                                success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    employee.PersonnelNumber, null, additionalMessages,
                                    (DomainModel.Taxation o) => { employee.Taxation = o; });
                            }

                            break;
                        case "cost-center":
                            // Client-wide cost centres, stored as an array on the client.
                            success &= this.ReadAll(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                null, additionalMessages,
                                (IEnumerable<DomainModel.CostCenter> o) =>
                                {
                                    rootObject.Client.CostCenters = o.ToArray();
                                });
                            break;
                        case "gross-payment":
                            // Per-employee list read with ReadAll, so each employee receives an
                            // array of gross payments rather than a single object.
                            foreach (var employee in rootObject.Client.Employees)
                            {
                                success &= this.ReadAll(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    employee.PersonnelNumber, additionalMessages,
                                    (IEnumerable<DomainModel.GrossPayment> o) => { employee.GrossPayments = o.ToArray(); });
                            }

                            // Discards the outcome of the per-employee reads: this resource never
                            // stops the loop or fails the request, though its messages stay
                            // collected.
                            success = true;
                            break;
                        case "social-insurance":
                            // Per-employee social insurance read in the usual pattern.
                            foreach (var employee in rootObject.Client.Employees)
                            {
                                success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    employee.PersonnelNumber, null, additionalMessages,
                                    (DomainModel.SocialInsurance o) => { employee.SocialInsurance = o; });
                            }

                            break;
                        case "client-defaults-employee":
                            // Stores the defaults object that the next two cases write into, so
                            // this resource must precede them.
                            success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                null, null, additionalMessages,
                                (DomainModel.ClientDefaultsEmployee o) => { rootObject.Client.ClientDefaultsEmployee = o; });
                            break;
                        case "client-defaults-activity":
                            // Assigns into ClientDefaultsEmployee, which only the
                            // client-defaults-employee case fills.
                            success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                null, null, additionalMessages,
                                (DomainModel.ClientDefaultsActivity o) => { rootObject.Client.ClientDefaultsEmployee.Activity = o; });
                            break;
                        case "client-defaults-vacation-entitlement":
                            // Also writes into ClientDefaultsEmployee and so carries the same
                            // ordering requirement.
                            success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                null, null, additionalMessages,
                                (DomainModel.ClientDefaultsVacationEntitlement o) => { rootObject.Client.ClientDefaultsEmployee.VacationEntitlement = o; });
                            break;
                        case "health-insurer":
                            // Client-wide list of health insurers stored on the client.
                            success &= this.ReadAll(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                null, additionalMessages,
                                (IEnumerable<DomainModel.HealthInsurer> o) =>
                                {
                                    rootObject.Client.HealthInsurers = o.ToArray();
                                });

                            break;
                        case "tax-card":
                            // Per-employee tax card read in the usual pattern.
                            foreach (var employee in rootObject.Client.Employees)
                            {
                                success &= this.Read(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    employee.PersonnelNumber, null, additionalMessages,
                                    (DomainModel.TaxCard o) => { employee.TaxCard = o; });
                            }

                            break;
                        case "hourly-wage":
                            // Per-employee list read, like gross-payment.
                            foreach (var employee in rootObject.Client.Employees)
                            {
                                success &= this.ReadAll(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                    employee.PersonnelNumber, additionalMessages,
                                    (IEnumerable<DomainModel.HourlyWage> o) => { employee.HourlyWages = o.ToArray(); });
                            }

                            // As with gross-payment, this resource's result is overwritten, so a
                            // failed hourly-wage read neither stops nor fails the request.
                            success = true;
                            break;
                        case "salary-type":
                            // Client-wide list of salary types stored on the client.
                            success &= this.ReadAll(requestParameter.ConsultantNumber, requestParameter.ClientNumber,
                                null, additionalMessages,
                                (IEnumerable<DomainModel.SalaryType> o) =>
                                {
                                    rootObject.Client.SalaryTypes = o.ToArray();
                                });
                            break;
                        default:
                            // The loop only reaches a resource while success is true, so this
                            // leaves the state unchanged and the unknown name is skipped.
                            success = true;
                            break;
                    }
                }

                // On success the whole rootObject is serialized; otherwise only the error
                // converted from the collected messages is returned.
                return BuildRequestResult(success, rootObject, ErrorMessageCollection.BaseErrorFromLugToLovi(additionalMessages.ToArray()));
            }
            finally
            {
                // Runs on the normal end, on the early free_personnel_numbers return and on
                // exceptions, so every InitRequest that returned is paired with a shutdown.
                this.dataProvider.ShutdownRequest();
            }
        }

        /// <summary>
        /// Trys to read a <see cref="object"/>
        /// </summary>
        /// <typeparam name="T">type of the updated</typeparam>
        /// <param name="consultantNumber">consultant number from the service call</param>
        /// <param name="clientNumber">client number</param>
        /// <param name="employeeNumber">employee number</param>
        /// <param name="id">id of the employee or amount of elements</param>
        /// <param name="messages">exceptation and additional parameters</param>
        /// <param name="assignmentFunction">the function which is used to assign the read object to the common object</param>
        /// <returns>information of the read sucessful</returns>
        private bool Read<T>(int consultantNumber,
                             int clientNumber,
                             int? employeeNumber,
                             string id,
                             List<AdditionalMessage> messages,
                             Action<T> assignmentFunction) where T : class
        {
            // The provider receives the id unchanged; employeeNumber is null for client-level
            // objects.
            var ReadOperationResult = this.dataProvider.Read<T>(consultantNumber, clientNumber, employeeNumber, id);

            // The callback runs only for non-null content, so a successful read without content
            // leaves the target field at its previous value.
            if (ReadOperationResult.Content != null && assignmentFunction != null)
            {
                assignmentFunction(ReadOperationResult.Content);
            }

            // Messages are appended in call order, whether or not the read succeeded.
            if (ReadOperationResult.AdditionalMessages != null)
            {
                messages.AddRange(ReadOperationResult.AdditionalMessages);
            }

            // Success comes from the provider alone and does not depend on whether content was
            // returned.
            return ReadOperationResult.Success;
        }

        /// <summary>
        /// Trys to read all <see cref="object"/> as <see cref="IEnumerable{T}"/>
        /// </summary>
        /// <typeparam name="T">type of the updated</typeparam>
        /// <param name="consultantNumber">consultant number from the service call</param>
        /// <param name="clientNumber">client number</param>
        /// <param name="employeeNumber">employee number</param>
        /// <param name="messages">exceptation and additional parameters</param>
        /// <param name="assignmentFunction">the function which is used to assign the read object to the common object</param>
        /// <returns>information of the read sucessful</returns>
        private bool ReadAll<T>(int consultantNumber,
                             int clientNumber,
                             int? employeeNumber,
                             List<AdditionalMessage> messages,
                             Action<IEnumerable<T>> assignmentFunction) where T : class
        {
            // Same as Read<T> but with no id; the provider returns a sequence for the client or
            // for one employee.
            var ReadOperationResult = this.dataProvider.ReadAll<T>(consultantNumber, clientNumber, employeeNumber);

            // The sequence is handed over as it is; the callers call ToArray, so enumeration
            // happens inside the assignment.
            if (ReadOperationResult.Content != null && assignmentFunction != null)
            {
                assignmentFunction(ReadOperationResult.Content);
            }

            // Messages are accumulated into the caller's shared list, in the same way as Read<T>.
            if (ReadOperationResult.AdditionalMessages != null)
            {
                messages.AddRange(ReadOperationResult.AdditionalMessages);
            }

            // The provider's success flag is returned unchanged.
            return ReadOperationResult.Success;
        }

        /// <summary>
        /// Internal write function that does the real work.
        /// </summary>
        /// <param name="requestParameter">Object of the type <see cref="WriteRequestParameter"/></param>
        /// <returns><see cref="RequestResult"/> with result</returns>
        private RequestResult WriteInternal(WriteRequestParameter requestParameter)
        {
            // Called outside the try for the same reason as in ReadInternal: the finally only
            // pairs a request that has started.
            this.dataProvider.InitRequest();

            try
            {
                // Feeds TakeWhile below, so the first failed write or unknown resource skips
                // everything after it.
                var success = true;
                var additionalMessages = new List<AdditionalMessage>();
                // Resources are processed in list order, one write per client resource.
                foreach (var requestedResource in requestParameter.Resources.TakeWhile(
                    requestedResource => success))
                {
                    // Only client is recognised for writing; every other name makes the request
                    // fail.
                    switch (requestedResource.Name)
                    {
                        case "client":
                            // Content is expected to be a RootObject JSON document; the
                            // null-conditional operator yields null when deserialization returns
                            // null, so a body without a client counts as failure.
                            var client = JsonConvert.DeserializeObject<DomainModel.RootObject>(requestedResource.Content)?.Client;
                            // The && short-circuits, so Write is never called for a null client.
                            // Consultant and client numbers come from the payload itself, and the
                            // id is the client number written in invariant digits, for example
                            // 10001 becomes "10001".
                            success &= client != null && Write(client.ConsultantNumber, client.Number, null, client.Number.ToString(CultureInfo.InvariantCulture), client, additionalMessages);
                            break;
                        default:
                            // Ends processing, since TakeWhile stops on the next check, and the
                            // request is reported as failed.
                            success = false;
                            break;
                    }
                }

                // A successful write has no content, so SerializeObject(null) produces the JSON
                // text null; on failure the converted messages are returned instead.
                return BuildRequestResult(success, null, ErrorMessageCollection.BaseErrorFromLoviToLug(additionalMessages.ToArray()));
            }
            finally
            {
                // Always pairs with the InitRequest above, including when deserialization throws.
                this.dataProvider.ShutdownRequest();
            }
        }

        /// <summary>
        /// Trys to write a <see cref="object"/>
        /// </summary>
        /// <typeparam name="T">the <see cref="object"/> class to write</typeparam>
        /// <param name="consultantNumber">consultant number from the service call</param>
        /// <param name="clientNumber">client number to write</param>
        /// <param name="employeeNumber">employee number to write</param>
        /// <param name="id">the primary key of the <see cref="object"/> to write</param>
        /// <param name="dataObject">the <see cref="object"/> to write</param>
        /// <param name="messages">list of messages to autofill</param>
        /// <returns>the succsess status</returns>
        private bool Write<T>(int consultantNumber,
                              int clientNumber,
                              int? employeeNumber,
                              string id,
                              T dataObject,
                              List<AdditionalMessage> messages) where T : class
        {
            // Passes the current local time and a fixed true flag to the provider alongside the
            // object; their meaning is decided by the data provider.
            var WriteOperationResult = this.dataProvider.Write<T>(consultantNumber, clientNumber, employeeNumber, id, dataObject, DateTime.Now, true);

            // Messages are collected even for successful writes, yet the callers only report them
            // on failure.
            if (WriteOperationResult.AdditionalMessages != null)
            {
                messages.AddRange(WriteOperationResult.AdditionalMessages);
            }

            // The provider's success flag becomes the caller's contribution to success.
            return WriteOperationResult.Success;
        }

        /// <summary>
        /// Creates the <see cref="RequestResult"/> to return.
        /// </summary>
        /// <param name="successful">Indicates whether the request was successful or not.</param>
        /// <param name="resultObject">The object that has the result content.</param>
        /// <param name="errorMessage">The error message to return if successful is false.</param>
        /// <returns>A serialized object.</returns>
        private static RequestResult BuildRequestResult(bool successful, object resultObject, ErrorMessage errorMessage)
        {
            // Exactly one of the two objects is serialized: the content on success, the error
            // message on failure.
            if (successful)
            {
                // resultObject may be null, as in writes, which serializes to the JSON text null.
                return new RequestResult
                {
                    ContentJson = JsonConvert.SerializeObject(resultObject),
                    StatusCode = RequestResultCode.Successful
                };
            }
            else
            {
                // The content object is dropped on failure, so any data already read is not
                // returned with the error.
                return new RequestResult
                {
                    ContentJson = JsonConvert.SerializeObject(errorMessage),
                    StatusCode = RequestResultCode.Failed
                };
            }
        }
    }
}

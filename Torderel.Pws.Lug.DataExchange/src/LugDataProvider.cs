// ReSharper disable once CheckNamespace

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Torderel.Framework.ExceptionDispatch;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Torderel.Pws.Lug.DataExchange.Extensions;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.WOOR;
using Torderel.Pws.PwsBasis.DxCloud.DataExchange.Lib;
using Torderel.Pws.PwsBasis.DxCloud.DataExchange.Lib.Exceptions;
using Torderel.Pws.PwsBasis.DxCloud.DataExchange.Lib.Lohn.Enums;
using Torderel.Pws.Lug.Cnet;

namespace Torderel.Pws.Lug.DataExchange
{
    /// <summary>
    /// Serves typed read and write requests from a data-exchange service against payroll clients
    /// and their employees, mapping payroll objects to and from exchange domain objects. Callers
    /// must run InitEnvironment, then InitRequest, before any Read, ReadAll, Write or WriteAll,
    /// because those use the request path and request state that InitRequest creates;
    /// ShutdownRequest and ShutdownEnvironment undo the steps in reverse. Read tries a chain of
    /// per-type handlers in turn; each returns null when the requested type is not its own, so the
    /// first non-null result wins. Write and WriteAll select the client inside one transaction and
    /// commit it only when every object was written successfully. ExecuteInStaThread runs an action
    /// on the provider's own task scheduler and rethrows its exception on the calling thread.
    /// </summary>
    internal class LugDataProvider : IDataProvider
    {
        /// <summary>
        /// One factory per provider instance; every ExecuteInStaThread call schedules its work
        /// through this StaTaskScheduler.
        /// </summary>
        private readonly TaskFactory _staTaskFactory = new TaskFactory(new StaTaskScheduler());
        /// <summary>
        /// Created lazily by InitEnvironment and released only after a successful global
        /// deinitialization in ShutdownEnvironment.
        /// </summary>
        private WOORServer _woorServer;
        /// <summary>
        /// Each flag records a step that succeeded, so repeated init calls skip finished steps and
        /// shutdown undoes only what was done.
        /// </summary>
        private bool _assemblyResolverInitialized;
        private bool _globallyInitialized;
        private bool _threadInitialized;
        private bool _dataPathOpen;
        /// <summary>
        /// Replaced by a new instance on every InitRequest and set to null by ShutdownRequest, so
        /// cached free personnel numbers never outlive one request.
        /// </summary>
        private RequestState _requestState;
        /// <summary>
        /// Cleared at the start of every read and write; write steps push and pop segments so error
        /// messages carry the location of the failing object.
        /// </summary>
        private RequestPath _requestPath;
        /// <summary>
        /// Inclusive bounds used by IsPersonnelNumberInRange: 1 and 99999 are accepted, 0 and
        /// 100000 are rejected.
        /// </summary>
        private const int LowerPersonnelNumberRange = 1;
        private const int UpperPersonnelNumberRange = 99999;

        /// <summary>
        /// Safe to call again: the resolver is hooked once, the server is created once, and global
        /// initialization is retried only while it has not yet succeeded.
        /// </summary>
        public void InitEnvironment(WorkItem rootWorkItem)
        {
            if (!_assemblyResolverInitialized)
            {
                // Lets assemblies that the runtime cannot find be loaded from the directory of
                // this assembly.
                AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                {
                    var executableLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    // Keeps only the simple name from the display name, so "Foo.Bar, Version=...,
                    // Culture=..." becomes "Foo.Bar.dll".
                    var assemblyName = args.Name.Split(new char[] { ',' })[0] + ".dll";
                    var fullName = Path.Combine(executableLocation ?? string.Empty, assemblyName);
                    if (!File.Exists(fullName))
                    {
                        // Returning null tells the runtime this handler could not resolve the
                        // assembly, so the load fails as it would without the handler.
                        return null;
                    }
                    return Assembly.LoadFrom(fullName);
                };

                _assemblyResolverInitialized = true;
            }

            // Receives the server's error text through the ref parameters and becomes part of the
            // exception message on failure.
            var text = string.Empty;
            if (_woorServer == null)
            {
                _woorServer = WOORServer.CreateInstance(rootWorkItem);
                if (_woorServer == null)
                {
                    text = "Could not instantiate WOOR server.";
                }
            }

            if (_woorServer != null && !_globallyInitialized)
            {
                _globallyInitialized = _woorServer.InitializeGlobal(ref text);
            }

            // Also covers the case where the server could not be created, in which global
            // initialization was never attempted.
            if (!_globallyInitialized)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Error initializing LuG: {0}", text));
            }
        }

        /// <summary>
        /// Shuts down any open request first; if that throws, the global environment stays
        /// initialized and the server is kept.
        /// </summary>
        public void ShutdownEnvironment()
        {
            ShutdownRequest();

            var text = string.Empty;
            if (_woorServer == null)
            {
                return;
            }
            if (_globallyInitialized)
            {
                // The flag stays true when deinitialization fails, so a later call can try again.
                _globallyInitialized = !_woorServer.DeinitializeGlobal(ref text);
            }

            // Disposes the server both after a successful deinitialization and when global
            // initialization had never succeeded.
            if (!_globallyInitialized)
            {
                _woorServer.Dispose();
                _woorServer = null;
            }

            // The server is kept on failure so that the next ShutdownEnvironment call can retry
            // deinitialization.
            if (_globallyInitialized)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Error shutting down LuG: {0}", text));
            }
        }

        /// <summary>
        /// Requires a successful InitEnvironment; otherwise no thread initialization is attempted
        /// and the method throws with an empty error text.
        /// </summary>
        public void InitRequest()
        {
            var text = string.Empty;
            if (_globallyInitialized && !_threadInitialized)
            {
                _threadInitialized = _woorServer.InitializeThread(ref text);
                // The data path is treated as open exactly when thread initialization succeeded,
                // and ShutdownRequest closes it.
                _dataPathOpen = _threadInitialized;
            }

            if (!_threadInitialized || !_dataPathOpen)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Error initializing LuG request: {0}", text));
            }

            // A fresh state per request discards any free personnel numbers left over from the
            // previous request.
            _requestState = new RequestState();
            _requestPath = RequestPath.GetInstance();
        }

        /// <summary>
        /// The request state is dropped first and unconditionally, so it is gone even if closing
        /// the data path or the thread fails below.
        /// </summary>
        public void ShutdownRequest()
        {
            _requestState = null;
            if (_woorServer == null)
            {
                return;
            }
            var result = true;
            var text = string.Empty;
            if (_dataPathOpen)
            {
                // The data path must be closed before the thread is deinitialized; if closing
                // fails, the thread step is skipped and both flags stay set for a retry.
                result = _woorServer.CloseDataPath(out text);
                _dataPathOpen = !result;
            }
            if (result && _threadInitialized)
            {
                result = _woorServer.DeinitializeThread(out text);
                _threadInitialized = !result;
            }

            if (!result)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Error shutting down LuG request: {0}", text));
            }
        }

        /// <summary>
        /// Dispatches on T through the handler chain; T needs a public parameterless constructor,
        /// because Activator.CreateInstance creates the object the handlers fill.
        /// </summary>
        public OperationResult<T> Read<T>(int consultantNumber, int clientNumber, int? employeeNumber, string guid) where T : class
        {
            _requestPath.Clear();

            // The object is passed by ref to each handler, which fills it in place and returns it
            // as content when T matches.
            var result = Activator.CreateInstance(typeof(T));

            using (var wrapperLifetimeManager = new WrapperLifetimeManager())
            {
                var operationResult = ReadEmployeeIdentifier<T>(ref result, consultantNumber, clientNumber, employeeNumber, guid);
                if (operationResult != null)
                {
                    return operationResult;
                }
                // Program data does not depend on the client, so it is handled before any client
                // lookup.
                operationResult = ReadProgramAttributes<T>(ref result);
                if (operationResult != null)
                {
                    return operationResult;
                }
                // Client-level and employee-level types both need the client selected, which this
                // handler does before dispatching further.
                operationResult = ReadClientAndEmployeeAttributes<T>(ref result, consultantNumber, clientNumber, employeeNumber);
                if (operationResult != null)
                {
                    return operationResult;
                }
            }

            return ResultFailed<T>(ErrorMessageCollection.UnknownResource(typeof(T).Name));
        }

        /// <summary>
        /// Resolves the personnel number for a GUID: an existing employee's number when the GUID is
        /// known, otherwise the next free number from the request's cache.
        /// </summary>
        public OperationResult<T> ReadEmployeeIdentifier<T>(ref object result, int consultantNumber, int clientNumber, int? employeeNumber, string guid)
            where T : class
        {
            if (typeof(T) == typeof(EmployeeIdentifier))
            {
                var mandant = Mandant.CreateInstance();
                if (!mandant.Select(consultantNumber, clientNumber))
                {
                    return ResultFailed<T>(ErrorMessageCollection.ClientNotFound(consultantNumber, clientNumber));
                }
                if (result is EmployeeIdentifier employeeIdentifier)
                {
                    var employeeNumberActual = employeeNumber;
                    employeeIdentifier.Guid = guid;

                    // An employee already stored under this GUID keeps its number, and no free
                    // number is consumed.
                    if (mandant.SelectMitarbeiterByGuid(guid, out var mitarbeiter))
                    {
                        employeeIdentifier.PersonnelNumber = mitarbeiter.Mitarbeiternummer.IntValue();
                        return ResultSuccess(result as T);
                    }
                    // The free-number list is fetched once per request, starting from the given
                    // employee number, and reused for every later GUID in the same request
                    // regardless of client.
                    if (_requestState.FreePersonnelNumbers == null && employeeNumberActual.HasValue)
                    {
                        _requestState.FreePersonnelNumbers = mandant.querySqlNaechsteFreiePersonalnummer(employeeNumberActual.Value);
                    }
                    // Hands out numbers in list order and removes each one, so with a cached list
                    // of 5, 7 and 12 the first two unknown GUIDs get 5 and then 7.
                    if (_requestState.FreePersonnelNumbers != null && _requestState.FreePersonnelNumbers.Count > 0)
                    {
                        employeeIdentifier.PersonnelNumber = _requestState.FreePersonnelNumbers[0];
                        _requestState.FreePersonnelNumbers.RemoveAt(0);
                        return ResultSuccess(result as T);
                    }
                    // Reached when the cache is empty or was never filled because no employee
                    // number was given on the first lookup; an emptied list stays cached until the
                    // next InitRequest.
                    return ResultFailed<T>(ErrorMessageCollection.NoFreePersonnelNumbersLeft());
                }
            }
            return null;
        }

        private OperationResult<T> ReadProgramAttributes<T>(ref object result) where T : class
        {
            if (typeof(T) == typeof(Program))
            {
                if (result is Program program)
                {
                    program.MapLugVersion();
                }
                return ResultSuccess(result as T);
            }
            return null;
        }

        /// <summary>
        /// Selects the client, serves client-level types, and otherwise requires an employee number
        /// before trying employee types.
        /// </summary>
        private OperationResult<T> ReadClientAndEmployeeAttributes<T>(ref object result, int consultantNumber, int clientNumber, int? employeeNumber) where T : class
        {
            var mandant = Mandant.CreateInstance();
            if (!mandant.Select(consultantNumber, clientNumber))
            {
                return ResultFailed<T>(ErrorMessageCollection.ClientNotFound(consultantNumber, clientNumber));
            }

            // Client-level types are returned without looking at the employee number.
            if (ReadClientAttributes<T>(ref result, mandant))
            {
                return ResultSuccess(result as T);
            }

            // Every remaining type belongs to an employee, so without a number the request fails
            // here.
            if (!employeeNumber.HasValue)
            {
                return ResultFailed<T>(ErrorMessageCollection.EmployeeNumberNotSpecified(null));
            }

            var employeeResult = ReadEmployee<T>(ref result, mandant, employeeNumber);
            if (employeeResult != null)
            {
                return employeeResult;
            }
            // The employee must exist before any per-employee attribute mapping, since the mappers
            // read from the selected Mitarbeiter.
            if (!mandant.SelectMitarbeiter(employeeNumber.Value, out var mitarbeiter))
            {
                return ResultFailed<T>(ErrorMessageCollection.EmployeeNotFound(employeeNumber.Value));
            }
            var employeeAttributesResult = ReadEmployeeAttributes<T>(ref result, mandant, mitarbeiter);
            if (employeeAttributesResult != null)
            {
                return employeeAttributesResult;
            }
            return null;
        }

        /// <summary>
        /// Returns true when T is a client-level type, after filling the result from the selected
        /// client; false lets the caller continue with employee types.
        /// </summary>
        private bool ReadClientAttributes<T>(ref object result, Mandant mandant) where T : class
        {
            if (typeof(T) == typeof(Client))
            {
                if (result is Client client)
                {
                    client.MapFromMandant(mandant);
                }

                return true;
            }
            if (typeof(T) == typeof(ClientDefaultsEmployee))
            {
                if (result is ClientDefaultsEmployee clientDefaults)
                {
                    clientDefaults.MapFromZahlungsweise(mandant.MDT_Zahlungsverkehr.Zahlungspara_staendig.Zahlart_Lohn_Gehalt);
                }

                return true;
            }
            if (typeof(T) == typeof(ClientDefaultsActivity))
            {
                if (result is ClientDefaultsActivity clientDefaults)
                {
                    clientDefaults.MapFromKalenderOberflaeche(mandant.MDT_Kalender.MDT_KO, mandant);
                }

                return true;
            }
            if (typeof(T) == typeof(ClientDefaultsVacationEntitlement))
            {
                if (result is ClientDefaultsVacationEntitlement clientDefaults)
                {
                    // Uses the client's reference date to pick the applicable basic vacation
                    // entitlements.
                    clientDefaults.MapFromGrundurlaubsansprueche(mandant.MDT_Kalender.MDT_KO.Grundurlaubsansprueche, mandant.GetReferenceDate());
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a full employee only when it is found both among the billable employees and as an
        /// employee record; either lookup failing gives EmployeeNotFound.
        /// </summary>
        private OperationResult<T> ReadEmployee<T>(ref object result, Mandant mandant, int? employeeNumber) where T : class
        {
            if (typeof(T) == typeof(Employee))
            {
                if (result is Employee employee)
                {
                    if (!employeeNumber.HasValue)
                    {
                        return ResultFailed<T>(ErrorMessageCollection.PersonnelNumberNotSpecified());
                    }

                    if (!mandant.SelectAbrechenbarerMitarbeiter(employeeNumber.Value, out var abrechenbarerMitarbeiter) ||
                        !mandant.SelectMitarbeiter(employeeNumber.Value, out var mitarbeiter))
                    {
                        return ResultFailed<T>(ErrorMessageCollection.EmployeeNotFound(employeeNumber.Value));
                    }
                    // The list starts with a message naming the employee so that any errors the
                    // mapper appends are reported in that context.
                    var messages = new List<AdditionalMessage>
                        {ErrorMessageCollection.ErrorAtEmployeeWithEmployeeNumber(mitarbeiter.Mitarbeiternummer.Value())};
                    // On mapping failure all collected messages are returned; on success the
                    // messages are discarded.
                    if (!employee.MapFromMitarbeiter(mandant, abrechenbarerMitarbeiter, mitarbeiter, messages))
                    {
                        return ResultFailed<T>(messages.ToArray());
                    }
                }
                return ResultSuccess(result as T);
            }
            return null;
        }

        /// <summary>
        /// Fills one employee attribute object from the selected employee; any type not listed here
        /// ends in UnknownResource, so this handler never returns null.
        /// </summary>
        private OperationResult<T> ReadEmployeeAttributes<T>(ref object result, Mandant mandant, Mitarbeiter mitarbeiter) where T : class
        {
            // Computed once for the employee and used by the history-based mappers below.
            var referenceDate = HistorienHelper.GetReferenceDate(mandant, mitarbeiter);
            if (typeof(T) == typeof(Address))
            {
                if (result is Address address)
                {
                    address.MapFromMitarbeiteranschrift(mitarbeiter.MA_Allgemeine_Daten.Adresse);
                }

                return ResultSuccess(result as T);
            }
            if (typeof(T) == typeof(PersonalData))
            {
                if (result is PersonalData personalData)
                {
                    personalData.MapFromMitarbeiter_Allgemein(mitarbeiter.MA_Allgemeine_Daten, referenceDate);
                }
                return ResultSuccess(result as T);
            }
            if (typeof(T) == typeof(Account))
            {
                if (result is Account account)
                {
                    account.MapFromBankverbindung(mitarbeiter.MA_Allgemeine_Daten.Girokonto);
                }
                return ResultSuccess(result as T);
            }
            if (typeof(T) == typeof(Activity))
            {
                if (result is Activity activity)
                {
                    var messages = new List<AdditionalMessage> { ErrorMessageCollection.ErrorAtEmployeeWithEmployeeNumber(mitarbeiter.Mitarbeiternummer.Value()) };
                    if (!activity.MapFromTaetigkeit(mitarbeiter, referenceDate, messages, mandant))
                    {
                        return ResultFailed<T>(messages.ToArray());
                    }
                }
                return ResultSuccess(result as T);
            }
            if (typeof(T) == typeof(Taxation))
            {
                if (result is Taxation taxation)
                {
                    taxation.MapFromMitarbeiterabrechnung_Steuer(mitarbeiter.MA_Statistik.MA_Steuer, referenceDate);
                }
                return ResultSuccess(result as T);
            }
            if (typeof(T) == typeof(VacationEntitlement))
            {
                if (result is VacationEntitlement vacationEntitlement)
                {
                    // Unlike the other attributes, vacation entitlement uses the client's
                    // reference date rather than the employee's.
                    vacationEntitlement.MapFromGrundurlaubsansprueche(mitarbeiter.MA_Kal.MA_KalVw.MTB_KO.Grundurlaubsansprueche, mandant.GetReferenceDate());
                }

                return ResultSuccess(result as T);
            }
            if (typeof(T) == typeof(SocialInsurance))
            {
                if (result is SocialInsurance socialInsurance)
                {
                    socialInsurance.MapFromSvMitarbeiter(mitarbeiter.MA_Statistik.MA_SV, referenceDate);
                }

                return ResultSuccess(result as T);
            }
            if (typeof(T) == typeof(TaxCard))
            {
                if (result is TaxCard taxCard)
                {
                    taxCard.MapFromMitarbeiterabrechnungSteuer(mitarbeiter.MA_Statistik.MA_Steuer, referenceDate);
                }

                return ResultSuccess(result as T);
            }
            return ResultFailed<T>(ErrorMessageCollection.UnknownResource(typeof(T).Name));
        }

        /// <summary>
        /// Builds a list of all objects of type T for the client, or for one employee where T is
        /// per employee; the first failing mapping fails the whole call.
        /// </summary>
        public OperationResult<IEnumerable<T>> ReadAll<T>(int consultantNumber, int clientNumber, int? employeeNumber) where T : class
        {
            _requestPath.Clear();

            var content = new List<T>();

            using (var wrapperLifetimeManager = new WrapperLifetimeManager())
            {
                var mandant = Mandant.CreateInstance();
                if (!mandant.Select(consultantNumber, clientNumber))
                {
                    return ResultFailed<IEnumerable<T>>(ErrorMessageCollection.ClientNotFound(consultantNumber, clientNumber));
                }

                if (typeof(T) == typeof(Employee))
                {
                    // Billable employees without a matching employee record are skipped silently
                    // instead of failing the read.
                    foreach (var currentAbrechenbarerMitarbeiter in mandant.SelectAllAbrechenbareMitarbeiter())
                    {
                        if (!mandant.SelectMitarbeiter((string)currentAbrechenbarerMitarbeiter.Mitarbeiternummer, out var mitarbeiter))
                        {
                            continue;
                        }

                        var employee = new Employee();
                        var messages = new List<AdditionalMessage> { ErrorMessageCollection.ErrorAtEmployeeWithEmployeeNumber(mitarbeiter.Mitarbeiternummer.Value()) };
                        // A single employee that cannot be mapped aborts the read and returns only
                        // that employee's messages, discarding employees already mapped.
                        if (!employee.MapFromMitarbeiter(mandant, currentAbrechenbarerMitarbeiter, mitarbeiter, messages))
                        {
                            return ResultFailed<IEnumerable<T>>(messages.ToArray());
                        }

                        // The cast always succeeds here because T has been checked to be Employee;
                        // the same holds for every branch below.
                        content.Add(employee as T);
                    }
                    return ResultSuccess<IEnumerable<T>>(content);
                }
                if (typeof(T) == typeof(BusinessUnit))
                {
                    foreach (var currentBetriebsstaette in mandant.SelectAllBetriebsstaetten())
                    {
                        var businessUnit = new BusinessUnit();
                        businessUnit.MapFromBetriebsstaette(mandant, currentBetriebsstaette);

                        content.Add(businessUnit as T);
                    }
                    return ResultSuccess<IEnumerable<T>>(content);
                }
                if (typeof(T) == typeof(CostCenter))
                {
                    foreach (var currentKostenstelle in mandant.SelectAllKostenstellen())
                    {
                        var costCenter = new CostCenter();
                        costCenter.MapFromKostenstelle(currentKostenstelle);

                        content.Add(costCenter as T);
                    }
                    return ResultSuccess<IEnumerable<T>>(content);
                }
                if (typeof(T) == typeof(GrossPayment))
                {
                    // Gross payments and hourly wages are per employee, so these branches need an
                    // employee number and an existing employee.
                    if (!employeeNumber.HasValue)
                    {
                        return ResultFailed<IEnumerable<T>>(ErrorMessageCollection.PersonnelNumberNotSpecified());
                    }

                    if (!mandant.SelectMitarbeiter(employeeNumber.Value, out var mitarbeiter))
                    {
                        return ResultFailed<IEnumerable<T>>(ErrorMessageCollection.EmployeeNotFound(employeeNumber.Value));
                    }

                    // Only the latest fixed earnings and deductions are mapped, one GrossPayment
                    // each.
                    foreach (var currentFestBeAbzug in mitarbeiter.MA_Statistik.MA_Festbezuege.SelectAllLatestFestbeAbzuege())
                    {
                        var grossPayment = new GrossPayment();
                        grossPayment.MapFromFestBeAbzug(currentFestBeAbzug);

                        content.Add(grossPayment as T);
                    }
                    return ResultSuccess<IEnumerable<T>>(content);
                }
                if (typeof(T) == typeof(HealthInsurer))
                {
                    // One HealthInsurer per assignment of each business unit, so an insurer
                    // assigned to two units appears twice.
                    foreach (var currentBetriebsstaette in mandant.SelectAllBetriebsstaetten())
                    {
                        foreach (var currentGesKkZuordnung in currentBetriebsstaette.Ges_KK_Zuordnungen.SelectAllGesKkZuordnungen())
                        {
                            var healthInsurance = new HealthInsurer();
                            healthInsurance.MapFromGesKkZuordnung(currentGesKkZuordnung, currentBetriebsstaette);

                            content.Add(healthInsurance as T);
                        }
                    }
                    return ResultSuccess<IEnumerable<T>>(content);
                }
                if (typeof(T) == typeof(HourlyWage))
                {
                    if (!employeeNumber.HasValue)
                    {
                        return ResultFailed<IEnumerable<T>>(ErrorMessageCollection.PersonnelNumberNotSpecified());
                    }

                    if (!mandant.SelectMitarbeiter(employeeNumber.Value, out var mitarbeiter))
                    {
                        return ResultFailed<IEnumerable<T>>(ErrorMessageCollection.EmployeeNotFound(employeeNumber.Value));
                    }

                    foreach (var currentStdTagesFaktoren in mitarbeiter.MA_StdTagesFaktoren.Faktormenge.SelectAllLatestStdTagesFaktoren())
                    {
                        var hourlyWage = new HourlyWage();
                        hourlyWage.MapFromFaktormenge(currentStdTagesFaktoren);

                        content.Add(hourlyWage as T);
                    }
                    return ResultSuccess<IEnumerable<T>>(content);
                }
                if (typeof(T) == typeof(SalaryType))
                {
                    foreach (var currentLohnart in mandant.SelectAllLohnarten())
                    {
                        var salaryType = new SalaryType();
                        // Wage types are mapped using the client's reference date.
                        salaryType.MapFromLohnart(currentLohnart, mandant.GetReferenceDate());

                        content.Add(salaryType as T);
                    }
                    return ResultSuccess<IEnumerable<T>>(content);
                }
            }

            return ResultFailed<IEnumerable<T>>(ErrorMessageCollection.UnknownResource(typeof(T).Name));
        }

        /// <summary>
        /// Writes one object inside a transaction and ends the transaction only if the write
        /// succeeded.
        /// </summary>
        public OperationResult<T> Write<T>(int consultantNumber, int clientNumber, int? employeeNumber, string id, T dataObject, DateTime referenceDate, bool createIfNotExisting) where T : class
        {
            _requestPath.Clear();
            using (var baseDataProtocolHandler = new BaseDataProtocolHandler())
            {
                using (var wrapperLifetimeManager = new WrapperLifetimeManager())
                {
                    using (var omTransaction = OMTransaction.CreateInstance())
                    {
                        // The transaction begins before the client lookup, so an unknown client
                        // also returns without EndTransaction being called.
                        omTransaction.BeginTransaction();

                        var mandant = Mandant.CreateInstance();
                        if (!mandant.Select(consultantNumber, clientNumber))
                        {
                            return ResultFailed<T>(ErrorMessageCollection.ClientNotFound(consultantNumber, clientNumber));
                        }

                        var operationResult = WriteInternal(consultantNumber, clientNumber, mandant, employeeNumber, id, dataObject, referenceDate, createIfNotExisting);
                        // On failure EndTransaction is not called before the transaction object is
                        // disposed, and the failing result is returned.
                        if (operationResult.Success)
                        {
                            omTransaction.EndTransaction();
                        }
                        return operationResult;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a batch inside one transaction; since WriteAllInternal succeeds only when every
        /// object succeeds, one failing object keeps the whole batch from being ended.
        /// </summary>
        public OperationResult<T> WriteAll<T>(int consultantNumber, int clientNumber, Func<T, int?> employeeNumberFunc, Func<T, string> idFunc, IEnumerable<T> dataObjects, DateTime referenceDate, bool createIfNotExisting) where T : class
        {
            _requestPath.Clear();
            using (var baseDataProtocolHandler = new BaseDataProtocolHandler())
            {
                using (var wrapperLifetimeManager = new WrapperLifetimeManager())
                {
                    using (var omTransaction = OMTransaction.CreateInstance())
                    {
                        omTransaction.BeginTransaction();

                        var mandant = Mandant.CreateInstance();
                        if (!mandant.Select(consultantNumber, clientNumber))
                        {
                            return ResultFailed<T>(ErrorMessageCollection.ClientNotFound(consultantNumber, clientNumber));
                        }

                        var operationResult = WriteAllInternal(consultantNumber, clientNumber, mandant, employeeNumberFunc, idFunc, dataObjects, referenceDate, createIfNotExisting);
                        if (operationResult.Success)
                        {
                            omTransaction.EndTransaction();
                        }
                        return operationResult;
                    }
                }

            }
        }

        /// <summary>
        /// Blocks the caller until the action has run on the STA factory's scheduler, and returns
        /// or throws only after it has finished.
        /// </summary>
        public void ExecuteInStaThread(Action action)
        {
            Exception exceptionFromThread = null;

            _staTaskFactory.StartNew(() =>
            {
                try
                {
                    action();
                }
                catch (Exception exc)
                {
                    // The exception is captured inside the task rather than left to fault it, so
                    // the caller gets the action's own exception instead of an aggregate from
                    // Wait.
                    exceptionFromThread = exc;
                }
            }).Wait();

            if (exceptionFromThread != null)
            {
                throw exceptionFromThread;
            }
        }

        /// <summary>
        /// Writes a client by writing each of its employees, or writes one employee after
        /// validating its number and GUID; other types fail with UnknownResource.
        /// </summary>
        private OperationResult<T> WriteInternal<T>(int consultantNumber, int clientNumber, Mandant mandant, int? employeeNumber, string id, T dataObject, DateTime referenceDate, bool createIfNotExisting) where T : class
        {
            if (typeof(T) == typeof(Client))
            {
                if (dataObject is Client client)
                {
                    _requestPath.Push(typeof(Client));
                    // Client writes recurse through WriteAllInternal with each employee's
                    // personnel number as both its number and its id, so per-employee messages get
                    // a path under the client's Employees.
                    _requestPath.Push(typeof(Client), "Employees");

                    var clientOperationResult =
                        WriteAllInternal(consultantNumber, clientNumber, mandant, o => o.PersonnelNumber, o => o.PersonnelNumber.ToString(), client.Employees, referenceDate, createIfNotExisting);

                    _requestPath.Pop();
                    _requestPath.Pop();
                    return clientOperationResult.CastWithoutContent<T>();
                }
            }
            if (typeof(T) == typeof(Employee))
            {
                if (dataObject is Employee employee)
                {
                    // The checks below run in order and stop at the first failure: number present,
                    // number valid, GUID not bound to another number, number not used by another
                    // GUID.
                    if (string.IsNullOrEmpty(id) || !employeeNumber.HasValue)
                    {
                        _requestPath.Push(typeof(Employee), "PersonnelNumber");
                        var employeeResult = ResultFailed<T>(ErrorMessageCollection.EmployeeNumberNotSpecified(new[] { _requestPath.GetRequestPath() }));
                        _requestPath.Pop();
                        return employeeResult;
                    }
                    // The id must parse to the same number that is given and lie between 1 and
                    // 99999; id "042" with number 42 passes, id "100000" fails the range check.
                    if (!int.TryParse(id, out var personnelNumber) || personnelNumber != employeeNumber.Value || !IsPersonnelNumberInRange(personnelNumber))
                    {
                        _requestPath.Push(typeof(Employee), "PersonnelNumber");
                        var employeeResult = ResultFailed<T>(ErrorMessageCollection.EmployeeNumberInvalid(new[] { _requestPath.GetRequestPath() }));
                        _requestPath.Pop();
                        return employeeResult;
                    }

                    var messages = new List<AdditionalMessage>();
                    // If the GUID already belongs to an employee with another number, for example
                    // 17 while 42 is requested, the write is refused because the number would
                    // change.
                    if (mandant.SelectMitarbeiterByGuid(employee.Guid, out var currentMitarbeiter) && int.TryParse((string)currentMitarbeiter.Mitarbeiternummer, out var oldPersonnelNumber) &&
                        oldPersonnelNumber != employeeNumber.Value)
                    {
                        _requestPath.Push(typeof(Employee), "PersonnelNumber");
                        var employeeResult = ResultFailed<T>(ErrorMessageCollection.EmployeeNumberCannotBeEdited(new[] { _requestPath.GetRequestPath() }));
                        _requestPath.Pop();
                        return employeeResult;
                    }
                    // An existing employee with this number is updated only when its stored GUID
                    // matches the incoming one; a different GUID means the number is taken.
                    if (mandant.SelectMitarbeiter(id, out var mitarbeiter))
                    {
                        if ((string)mitarbeiter.MA_LOVIGuid != employee.Guid)
                        {
                            _requestPath.Push(typeof(Employee), "PersonnelNumber");
                            var employeeResult = ResultFailed<T>(ErrorMessageCollection.EmployeeNumberAlreadyExists(new[] { _requestPath.GetRequestPath() }));
                            _requestPath.Pop();
                            return employeeResult;
                        }
                        var update = mitarbeiter.Update(mandant, employee, messages);
                        return new OperationResult<T>
                        {
                            Content = null,
                            AdditionalMessages = messages,
                            Success = update
                        };
                    }
                    if (!createIfNotExisting)
                    {
                        return ResultFailed<T>(ErrorMessageCollection.EmployeeNotFound(employeeNumber.Value));
                    }
                    // A new employee is created and then updated with the same data; the update
                    // runs only if creation succeeded, and the messages of both steps are
                    // returned.
                    var create = mandant.CreateNewEmployee(employee, messages, out mitarbeiter) && mitarbeiter.Update(mandant, employee, messages);
                    return new OperationResult<T>
                    {
                        Content = null,
                        AdditionalMessages = messages,
                        Success = create
                    };
                }
            }
            return ResultFailed<T>(ErrorMessageCollection.UnknownResource(typeof(T).Name));
        }

        /// <summary>
        /// Writes every object even after failures, so the caller gets the messages of all objects
        /// at once; Success is true only if every write succeeded.
        /// </summary>
        private OperationResult<T> WriteAllInternal<T>(int consultantNumber, int clientNumber, Mandant mandant, Func<T, int?> employeeNumberFunc, Func<T, string> idFunc, IEnumerable<T> dataObjects, DateTime referenceDate, bool createIfNotExisting) where T : class
        {
            if (dataObjects != null)
            {
                var success = true;
                var additionalMessages = new List<AdditionalMessage>();

                var i = 0;
                foreach (var dataObject in dataObjects)
                {
                    // The item's index is pushed onto the request path, so messages for the second
                    // item carry index 1.
                    _requestPath.Push(i++);
                    // When the delegates are null, null number and id are passed, so an Employee
                    // then fails with EmployeeNumberNotSpecified.
                    var operationResult = WriteInternal(consultantNumber, clientNumber, mandant, employeeNumberFunc?.Invoke(dataObject), idFunc?.Invoke(dataObject), dataObject, referenceDate, createIfNotExisting);
                    _requestPath.Pop();

                    // With three objects where only the second fails, success ends false while the
                    // messages of all three are kept.
                    success &= operationResult.Success;

                    if (operationResult.AdditionalMessages != null)
                    {
                        additionalMessages.AddRange(operationResult.AdditionalMessages);
                    }
                }
                return new OperationResult<T>
                {
                    Content = null,
                    AdditionalMessages = additionalMessages,
                    Success = success
                };
            }
            // A null sequence counts as success with no messages; an empty sequence also succeeds,
            // with an empty message list.
            return new OperationResult<T>
            {
                Content = null,
                AdditionalMessages = null,
                Success = true
            };
        }

        private static OperationResult<T> ResultSuccess<T>(T content, AdditionalMessage[] messages = null) where T : class
        {
            return new OperationResult<T>
            {
                Success = true,
                AdditionalMessages = messages,
                Content = content
            };
        }

        /// <summary>
        /// Wraps a single message in an array for the array overload.
        /// </summary>
        private static OperationResult<T> ResultFailed<T>(AdditionalMessage message) where T : class
        {
            return ResultFailed<T>(new[] { message });
        }

        private static OperationResult<T> ResultFailed<T>(AdditionalMessage[] messages) where T : class
        {
            return new OperationResult<T>
            {
                Success = false,
                AdditionalMessages = messages,
                Content = null
            };
        }

        /// <summary>
        /// Used only by employee writes to reject personnel numbers outside 1 to 99999.
        /// </summary>
        private static bool IsPersonnelNumberInRange(int personnelNumber)
        {
            return personnelNumber >= LowerPersonnelNumberRange && personnelNumber <= UpperPersonnelNumberRange;
        }
    }
}

/*
 * Checks that the configuration database holds a correct registration for this plugin. TryValidate
 * runs three stages in order. First, the plugin must exist under its fixed name and version.
 * Second, it must have all mandatory categories. Third, four data-service categories must carry
 * the expected custom parameters. The first failing stage ends validation, but the data-service
 * stage checks all four services and reports every failure together. On success the out sequence
 * is null; on failure it holds at least one ConfigException and the method returns false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Utility;
using Torderel.ConfigDB;


namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// A static class to validate plugin registration.
    /// </summary>
    [CLSCompliant(false)]
    public static class SelfValidation
    {
        /// <summary>
        /// Validates the effective plugin registration.
        /// </summary>
        /// <param name="configDbManager">The config db manager.</param>
        /// <param name="exceptions">Exceptions.</param>
        /// <returns>
        /// <c>true</c>, if validation suceeded; otherwise <c>false</c>.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryValidate(IConfigDBManager configDbManager, out IEnumerable<Exception> exceptions)
        {
            Guard.ArgumentNotNull(configDbManager, "configDbManager");

            // A manager without a ConfigDB is thrown as an invalid argument, not returned as a
            // validation failure.
            if (configDbManager.ConfigDB == null)
            {
                throw new ArgumentException("ConfigDB member of manager is null.", "configDbManager");
            }

            IConfigPlugIn plugin;
            if (!TryGetPlugin(configDbManager, out plugin))
            {
                // The plugin name is formatted into the message, producing a single
                // ConfigException.
                return WithExceptions(out exceptions, "There is no plugin \"{0}\" registered inside configdb.", "Torderel.Pws.LugW32.Dbm");
            }

            Exception exception;
            // A missing category stops validation here, so the data-service checks below run only
            // when all five categories are present.
            if (!TryValidateMandatoryCategories(plugin, out exception))
            {
                return WithExceptions(out exceptions, exception);
            }

            if (!TryValidateDbmDataServiceRegistrations(plugin, out exceptions))
            {
                // The list produced by the data-service check is copied into a new list, which
                // becomes the final result.
                return WithExceptions(out exceptions, exceptions.ToArray());
            }

            // Success is signalled by a null sequence, not an empty one, so callers must check the
            // return value before enumerating.
            exceptions = null;

            return true;
        }

        /// <summary>
        /// Validates the data service registration.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="exceptions">Exceptions.</param>
        /// <returns>
        /// <c>true</c>, if validation suceeded; otherwise <c>false</c>.
        /// </returns>
        private static bool TryValidateDbmDataServiceRegistrations(IConfigPlugIn plugin, out IEnumerable<Exception> exceptions)
        {
            // Each expected registration maps a custom-parameter name to its exact required value;
            // the four sets differ only in DomainKey and stepNames.
            var dataService1 = new Dictionary<string, string>
                                   {
                                       { "DomainKey", "Torderel.Pws.LugW32.Dbm.DataService.Export" }, 
                                       { "mainTopics", "Torderel.Pws.LugW32.Dbm" }, 
                                       { "stepNames", "Torderel.Pws.LugW32.Dbm.Export.Shuttle" }
                                   };

            var dataService2 = new Dictionary<string, string>
                                   {
                                       { "DomainKey", "Torderel.Pws.LugW32.Dbm.DataService.Import" }, 
                                       { "mainTopics", "Torderel.Pws.LugW32.Dbm" }, 
                                       { "stepNames", "Torderel.Pws.LugW32.Dbm.Import.Shuttle" }
                                   };

            var dataService3 = new Dictionary<string, string>
                                   {
                                       { "DomainKey", "Torderel.Pws.LugW32.Dbm.DataService.Import.Dmt" }, 
                                       { "mainTopics", "Torderel.Pws.LugW32.Dbm" }, 
                                       { "stepNames", "Torderel.Pws.LugW32.Dbm.Import.Shuttle.Dmt" }
                                   };
            
            var dataService4 = new Dictionary<string, string>
                                   {
                                       { "DomainKey", "Torderel.Pws.LugW32.Dbm.DataService.Query" }, 
                                       { "mainTopics", "Torderel.Pws.LugW32.Dbm" }, 
                                       { "stepNames", "Torderel.Pws.LugW32.Dbm.Query.Shuttle" }
                                   };

            // Collects failures so that every misconfigured data service is reported, not just the
            // first.
            var exceptionList = new List<Exception>();

            Exception ex;
            // Each data-service category is paired by position with its expected set: DataService1
            // with dataService1, and so on.
            if (!TryValidateDbmDataServiceRegistration(plugin, "Torderel.DBMpro.DataService1", dataService1, out ex))
            {
                exceptionList.Add(ex);
            }

            if (!TryValidateDbmDataServiceRegistration(plugin, "Torderel.DBMpro.DataService2", dataService2, out ex))
            {
                exceptionList.Add(ex);
            }

            if (!TryValidateDbmDataServiceRegistration(plugin, "Torderel.DBMpro.DataService3", dataService3, out ex))
            {
                exceptionList.Add(ex);
            }

            if (!TryValidateDbmDataServiceRegistration(plugin, "Torderel.DBMpro.DataService4", dataService4, out ex))
            {
                exceptionList.Add(ex);
            }

            if (exceptionList.Count > 0)
            {
                exceptions = exceptionList;
                return false;
            }
            
            exceptions = null;
            
            return true;
        }

        private static bool TryValidateDbmDataServiceRegistration(IConfigPlugIn plugin, string dataServiceName, IDictionary<string, string> properties, out Exception exception)
        {            
            var parameters = plugin.GetCategoryCustomParameters(dataServiceName);
            // A property is reported when no parameter has exactly its name, or when that
            // parameter's value differs from the expected value. The value is read with an
            // empty-string default, and both comparisons are ordinal and therefore case-sensitive.
            var missingProperties = properties.Where(p =>
                                                         {
                                                             // If several parameters share the same name, only
                                                             // the first is compared.
                                                             var parameter = parameters.FirstOrDefault(x => String.Compare(x.Name, p.Key, StringComparison.Ordinal) == 0);

                                                             return (parameter == null || String.Compare(parameter.GetValueOrDefault(string.Empty), p.Value, StringComparison.Ordinal) != 0);
                                                         }).ToArray();

            if (missingProperties.Length > 0)
            {
                // One line per failed property, joined with CRLF. A DomainKey whose value differs
                // only in case still yields a line naming DomainKey and its expected value.
                string messages = string.Join("\r\n", missingProperties.Select(s => string.Format(
                    CultureInfo.InvariantCulture,
                    "Missing property \"{0}\". Expected value \"{1}\".",
                    s.Key,
                    s.Value)));

                // The header line and the per-property lines become one ConfigException for this
                // data service.
                exception = new ConfigException(
                    string.Format("One or more mandatory properties are missing and/or their values are incorrect.{0}{1}", "\r\n", messages));
                return false;
            }

            exception = null;
            return true;
        }
        
        private static bool TryValidateMandatoryCategories(IConfigPlugIn plugin, out Exception exception)
        {
            var names = plugin.GetCategoryNames();

            var mandatoryCategories = new[] { "Torderel.DBMpro.DataService1", "Torderel.DBMpro.DataService2", "Torderel.DBMpro.DataService3", "Torderel.DBMpro.DataService4", "Torderel.DBMpro.Partner" };

            // Except yields the mandatory names absent from the plugin's category names, in array
            // order, using the default ordinal string comparison. If the DataService3 and Partner
            // categories are missing, the message lists those two full names separated by a comma.
            var missingCategoryNames = mandatoryCategories.Except(names).ToArray();

            if (missingCategoryNames.Length > 0)
            {
                string categoryList = string.Join(", ", missingCategoryNames);

                return WithException(out exception, "Plugin is missing the following mandatory categories: {0}", categoryList);
            }

            exception = null;

            return true;
        }

        private static bool TryGetPlugin(IConfigDBManager configDbManager, out IConfigPlugIn plugin)
        {
            // Looks the plugin up by fixed name and version; a null result is the only failure
            // signal.
            plugin = configDbManager.ConfigDB.GetPlugIn("Torderel.Pws.LugW32.Dbm", "4.0.0.0");

            return plugin != null;
        }

        /// <summary>
        /// These helpers format messages with the invariant culture and always return false, so
        /// callers can return their result directly.
        /// </summary>
        private static bool WithException(out Exception exception, string message, params object[] args)
        {
            exception = new ConfigException(string.Format(CultureInfo.InvariantCulture, message, args));

            return false;
        }

        private static bool WithExceptions(out IEnumerable<Exception> exceptions, params Exception[] validationExceptions)
        {
            exceptions = new List<Exception>(validationExceptions);

            return false;
        }

        private static bool WithExceptions(out IEnumerable<Exception> exceptions, string message, params object[] args)
        {
            ConfigException exception = new ConfigException(string.Format(CultureInfo.InvariantCulture, message, args));

            exceptions = new[] { exception };

            return false;
        }
    }
}

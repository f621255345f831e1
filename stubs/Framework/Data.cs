/*
 * Stand-in for the framework's database connections (Torderel.Framework.Data): the connection manager hands
 * out a connection for a configuration. A database defined by its path is the database of that file on the
 * SQL Server named by the application setting "Torderel.Framework.Data.Server" (default 127.0.0.1), signed in
 * with the configuration's user; the catalog is the file name without its extension. No SQL Server runs on
 * this machine, so opening such a connection fails with SqlClient's error.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using Torderel.Framework.Data;
using Torderel.Framework.WorkItemModel;

[assembly: DefaultService(typeof(IConnectionManager), typeof(ConnectionManager))]

namespace Torderel.Framework.Data
{
    public enum DatabaseDefinition
    {
        DatabaseName,
        DatabasePath,
    }

    public class ConnectionConfiguration
    {
        public string Key { get; set; }

        public string ApplicationName { get; set; }

        public string ComponentId { get; set; }

        public string DataCategory { get; set; }

        public string DatapathId { get; set; }

        public bool ConnectionPooling { get; set; } = true;

        public bool MultipleActiveResultSets { get; set; }

        public DatabaseDefinition DatabaseIsDefinedBy { get; set; }

        public string DatabaseName { get; set; }

        public string DatabasePathName { get; set; }

        public string DatabaseDirectory => Path.GetDirectoryName(this.DatabasePathName ?? string.Empty);

        public string DatabaseFileName => Path.GetFileName(this.DatabasePathName ?? string.Empty);

        public string DatabaseUserName { get; set; }

        public string PasswordIfExternUser { get; set; }

        public string WorkstationId { get; set; } = Environment.MachineName;

        public string ConApiVersion { get; set; }

        public string EntityFrameworkMetadata { get; set; }

        public bool CheckDatabaseForDatabaseCheck { get; set; }

        public bool CheckForDatabaseLock { get; set; }

        public bool OnlyForFunctionUsers { get; set; }

        public bool UseConserve { get; set; }
    }

    public interface IConnectionManager
    {
        /// <summary>A new, not yet opened connection for the configuration.</summary>
        T AddAndGetConnection<T>(ConnectionConfiguration configuration) where T : DbConnection;
    }

    public class ConnectionManager : IConnectionManager
    {
        public const string ServerSetting = "Torderel.Framework.Data.Server";

        public T AddAndGetConnection<T>(ConnectionConfiguration configuration) where T : DbConnection
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = ConfigurationManager.AppSettings[ServerSetting] ?? "127.0.0.1",
                InitialCatalog = configuration.DatabaseIsDefinedBy == DatabaseDefinition.DatabasePath
                                     ? Path.GetFileNameWithoutExtension(configuration.DatabasePathName)
                                     : configuration.DatabaseName,
                UserID = configuration.DatabaseUserName ?? string.Empty,
                Password = configuration.PasswordIfExternUser ?? string.Empty,
                Pooling = configuration.ConnectionPooling,
                MultipleActiveResultSets = configuration.MultipleActiveResultSets,
                ApplicationName = configuration.ApplicationName ?? string.Empty,
                WorkstationID = configuration.WorkstationId ?? string.Empty,
                ConnectTimeout = 5,
            };
            return (T)(DbConnection)new SqlConnection(builder.ConnectionString);
        }
    }
}

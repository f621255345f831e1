/*
 * Hands out open SqlConnection objects, one per database file path. On a miss, TryGet asks the
 * injected IConnectionManager for a new connection through a ConnectionConfiguration, stores it in
 * a private dictionary and opens it if needed; later calls for the same path get the same object
 * back. TryGetOnce builds and opens a fresh connection each time without storing it. Disposing
 * closes every open cached connection and drops the dictionary. ConnectionManager must therefore
 * be injected before the first request, and the manager cannot serve requests after disposal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Torderel.Framework.Data;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.ServiceModel;

namespace Torderel.Pws.Lug.Bazi.Data
{
    /// <summary>
    /// Manages the database connections (<see cref="SqlConnection"/>), ensuring that each database file has always the same
    /// connection during the service's lifetime. In case of a missing connection the manager creates the right connection for a specific
    /// database file on demand.
    /// </summary>
    public sealed class DatabaseConnectionManager : DisposableBase
    {
        /// <summary>
        /// Must be set before TryGet or TryGetOnce is called, since GetConnection calls it
        /// directly.
        /// </summary>
        [ServiceDependency(Required = true)]
        [CLSCompliant(false)]
        public IConnectionManager ConnectionManager
        {
            get;
            set;
        }

        /// <summary>
        /// Keyed by the path exactly as passed, using the default case-sensitive comparer, so two
        /// spellings of the same file, for example differing only in case, get two entries and two
        /// connections. Set to null on disposal.
        /// </summary>
        private Dictionary<string, SqlConnection> Cache
        {
            get;
            set;
        }

        public DatabaseConnectionManager()
        {
            if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
            {
                Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Creating DatabaseConnectionManager instance #{0}", this.GetHashCode());
            }

            this.Cache = new Dictionary<string, SqlConnection>();
        }

        /// <summary>
        /// Tries to return an open connection for a specific database file. If there is already an open connection for the
        /// given database file this manager returns just this connection. If a connection exists, but isn't open, the
        /// manager will call Open once to bring this connection to open state. If none connection is initialized the manager
        /// will try create a new connection based on the given name and also will call Open to bring this connection
        /// to Open state.
        /// </summary>
        /// <param name="databaseFilePath">Full path to database file</param>
        /// <param name="connection">
        /// Always use this connection for the given database file.
        /// This connection may be null.
        /// </param>
        /// <returns>True if method succeed to return an open connection, otherwise false.</returns>
        public bool TryGet(string databaseFilePath, out SqlConnection connection)
        {
            using (var scope = new TraceScope(BaziComponent.DatabaseConnectionManagerModule.TryGet, databaseFilePath))
            {
                using (var tellMe = Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, databaseFilePath))
                {
                    // A hit returns whatever was stored, including null or a connection that has
                    // been closed since; both cases are handled below.
                    if (this.Cache.TryGetValue(databaseFilePath, out connection))
                    {
                        if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                        {
                            Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Positive cache hit for database file \"{0}\".", databaseFilePath);
                        }
                    }
                    else
                    {
                        if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                        {
                            Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Negative cache hit for database file \"{0}\".", databaseFilePath);
                        }

                        connection = this.Create(databaseFilePath);
                        // A null result is stored as well, so later calls for this path find it in
                        // the cache and return false without trying again.
                        this.Cache.Add(databaseFilePath, connection);
                    }

                    // False is returned only here; failures inside Create or Open surface as
                    // exceptions instead.
                    if (connection == null)
                    {
                        if (Tracer.ShouldTrace(Level.Critical, "Torderel.Pws.LugW32.Dbm.Critical"))
                        {
                            Tracer.Critical("Torderel.Pws.LugW32.Dbm.Critical", "Connection is null for database file \"{0}\".", databaseFilePath);
                        }

                        return false;
                    }

                    // Any state other than Open, for example Closed after a caller closed the
                    // shared connection, leads to one Open call on the same object.
                    if (connection.State == ConnectionState.Open)
                    {
                        if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                        {
                            Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Connection is already in state Open for database file \"{0}\".", databaseFilePath);
                        }
                    }
                    else
                    {
                        if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                        {
                            Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Connection is in state \"{0}\". Calling Open for database file \"{1}\".", connection.State, databaseFilePath);
                        }

                        connection.Open();
                    }

                    // The connection's properties, including ServerVersion, are read only when
                    // verbose tracing is on.
                    if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                    {
                        TraceSqlConnection(connection);
                    }

                    // This point is reached only on success; an exception from Open leaves both
                    // scopes without the return value being set or Done being called.
                    tellMe.SetMethodReturnValue(true);
                    scope.Done();

                    return true;
                }
            }
        }

        /// <summary>
        /// Same open-connection result as TryGet, but nothing is looked up or stored: every call
        /// creates a new connection. Because it never enters Cache, Dispose does not close it, so
        /// the caller has to close it.
        /// </summary>
        public bool TryGetOnce(string databaseFilePath, out SqlConnection connection)
        {
            using (var scope = new TraceScope(BaziComponent.DatabaseConnectionManagerModule.TryGet, databaseFilePath))
            {
                using (var tellMe = Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, databaseFilePath))
                {
                    if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                    {
                        Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Creating a new connection for \"{0}\" once (no cache warming).", databaseFilePath);
                    }

                    connection = this.Create(databaseFilePath);
                    if (connection == null)
                    {
                        return false;
                    }

                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                    {
                        TraceSqlConnection(connection);
                    }

                    tellMe.SetMethodReturnValue(true);
                    scope.Done();

                    return true;
                }
            }
        }

        private SqlConnection Create(string databaseFilePath)
        {
            using (var tellMe = Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, databaseFilePath))
            {
                // Only wraps GetConnection in a trace whose recorded return value is fixed text,
                // so no connection details reach the trace.
                var connection = this.GetConnection(databaseFilePath);

                tellMe.SetMethodReturnValue("[new SqlConnection]");
                return connection;
            }
        }

        private SqlConnection GetConnection(string databaseFilePath)
        {
            using (var tellMe = Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, databaseFilePath))
            {
                // The connection is described by its file path (DatabaseIsDefinedBy =
                // DatabasePath), with a fixed user name and connection pooling requested off.
                // Application name and component id both come from Facade.GetComponentId().
                var connectionConfiguration = new ConnectionConfiguration
                {
                    ApplicationName = Facade.GetComponentId(),
                    ComponentId = Facade.GetComponentId(),
                    ConnectionPooling = false,
                    DatabasePathName = databaseFilePath,
                    DatabaseUserName = "D_LUG_PGM",
                    DatabaseIsDefinedBy = DatabaseDefinition.DatabasePath
                };

                if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                {
                    Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Calling ConnectionManager.AddAndGetConnection using (ConnectionConfiguration) overload.");
                    TraceConnectionConfiguration(connectionConfiguration);
                }

                // Placeholder text is recorded as the return value, so the connection object
                // itself is not written to the trace.
                tellMe.SetMethodReturnValue("[Connection omitted because of privacy reasons]");
                return this.ConnectionManager.AddAndGetConnection<SqlConnection>(connectionConfiguration);
            }
        }

        /// <summary>
        /// base.Dispose runs first, then the cached connections are closed. Only a call with
        /// disposing set to true touches Cache; otherwise the cached connections are left as they
        /// are.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
            {
                Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Disposing DatabaseConnectionManager instance #{0}", this.GetHashCode());
            }

            base.Dispose(disposing);

            if (disposing)
            {
                DisconnectFromAll(this.Cache.Values);
                this.Cache.SafeCollect();
                // From here on TryGet would fail on the null Cache, so the manager must not be
                // used once disposed.
                this.Cache = null;
            }
        }

        private static void DisconnectFromAll(IEnumerable<SqlConnection> sqlConnections)
        {
            if (sqlConnections != null)
            {
                foreach (SqlConnection sqlConnection in sqlConnections)
                {
                    // Null entries, stored when creation returned null, and connections in any
                    // state other than Open are skipped; only open ones are closed.
                    if (sqlConnection != null
                        && sqlConnection.State == ConnectionState.Open)
                    {
                        sqlConnection.Close();
                    }
                }
            }
        }

        private static void TraceSqlConnection(SqlConnection connection)
        {
            // Writes the connection's properties one per line, with Environment.NewLine passed as
            // argument {0}.
            Tracer.Verbose("Torderel.Pws.LugW32.Dbm",
                           "[out] connection"
                           + "{0}DataSource = {1}"
                           + "{0}Database = {2}"
                           + "{0}PacketSize = {3}"
                           + "{0}ServerVersion = {4}"
                           + "{0}State = {5}"
                           + "{0}StatisticsEnabled = {6}"
                           + "{0}WorkstationId = {7}",
                           Environment.NewLine,
                           connection.DataSource,
                           connection.Database,
                           connection.PacketSize,
                           connection.ServerVersion,
                           connection.State,
                           connection.StatisticsEnabled,
                           connection.WorkstationId);
        }

        private static void TraceConnectionConfiguration(ConnectionConfiguration connectionConfiguration)
        {
            ConnectionConfiguration configuration = connectionConfiguration;
            // Three values are never written: AdditionalConnectionString, DatabaseUserName and the
            // password field get fixed placeholder text instead of the configuration's values.
            // Every other property is traced as it is.
            Tracer.Verbose("Torderel.Pws.LugW32.Dbm",
                           "ConnectionConfiguration:"
                           + "{0}AdditionalConnectionString = {1}"
                           + "{0}ApplicationName = {2}"
                           + "{0}CheckDatabaseForDatabaseCheck = {3}"
                           + "{0}CheckForDatabaseLock = {4}"
                           + "{0}ComponentId = {5}"
                           + "{0}ConApiVersion = {6}"
                           + "{0}Connection Pooling = {7}"
                           + "{0}DataCategory = {8}"
                           + "{0}DatabaseDirectory = {9}"
                           + "{0}DatabaseFileName = {10}"
                           + "{0}DatabaseIsDefinedBy = {11}"
                           + "{0}DatabaseName = {12}"
                           + "{0}DatabasePathName = {13}"
                           + "{0}DatabaseUserName = {14}"
                           + "{0}DatapathId = {15}"
                           + "{0}EntityFrameworkMetadata = {16}"
                           + "{0}Key = {17}"
                           + "{0}MultipleActiveResultSets = {18}"
                           + "{0}OnlyForFunctionUsers = {19}"
                           + "{0}PasswordIfExternUser = {20}"
                           + "{0}UseConserve = {21}"
                           + "{0}WorkStationId = {22}",
                           Environment.NewLine,
                           "[omitted due to security concerns]",
                           configuration.ApplicationName,
                           configuration.CheckDatabaseForDatabaseCheck,
                           configuration.CheckForDatabaseLock,
                           configuration.ComponentId,
                           configuration.ConApiVersion,
                           configuration.ConnectionPooling,
                           configuration.DataCategory,
                           configuration.DatabaseDirectory,
                           configuration.DatabaseFileName,
                           configuration.DatabaseIsDefinedBy,
                           configuration.DatabaseName,
                           configuration.DatabasePathName,
                           "[omitted due to privacy reasons]",
                           configuration.DatapathId,
                           configuration.EntityFrameworkMetadata,
                           configuration.Key,
                           configuration.MultipleActiveResultSets,
                           configuration.OnlyForFunctionUsers,
                           "[omitted due to security concerns]",
                           configuration.UseConserve,
                           configuration.WorkstationId);
        }
    }
}

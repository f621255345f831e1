/*
 * Defines the kinds of Dmt composite package and the callback that streams one CSV data content
 * into a given schema and table over a SQL Server connection, reporting rows streamed.
 */
using System;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    public enum CompositePackageType
    {
        Unknown,
        ChanceryData,
        ClientData
    }

    public delegate void ImportCsvDataStreamAction(
        Action<long> onRowsStreamedCallback,
        Bazi.Config.RuntimeConfiguration runtimeConfiguration,
        PackageMetadata packageMetadata,
        System.Data.SqlClient.SqlConnection connection,
        string schema,
        string tableName,
        string databaseEntityName,
        Torderel.Pws.Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content);
}

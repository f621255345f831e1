/*
 * Names and values of the DMT and shuttle-file handling: the state keys under which the Facade hands the
 * export parameters to the query and reads its result back, the package content types, the root
 * identifier of a LuG DMT job and the fixed numbers of its chancery (Kanzlei) entry.
 */
namespace Torderel.Pws.Lug.Bazi.Dmt
{
    internal static class Constants
    {
        public const string ExportParametersDsKey = "__ExportParameters__";
        public const string QueryResultDsKey = "__QueryResult__";
        public const string QueryTopicPostfix = "Query";
        public const string AscContent = "ASC";
        public const string CsvContent = "CSV";
        public const int UnknownConsultantNumber = 0;
        public const string KaLoDmtRootIdentifier = "KALO";
        public const string TaxOfficeInternalName = "Kanzlei";
        public const int TaxOfficeConsultantNumber = 0;
        public const int TaxOfficeClientNumber = 0;
        public const string TaxOfficeName = "Kanzlei";
    }
}

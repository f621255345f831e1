/*
 * Collects everything needed to run a JasperReports report: the master report name and folder, the
 * subreport folder, the select expression, the JSON data as a stream, the data source type and a
 * list of named parameters. The JSON arrives either as a ready stream or as a string that is
 * turned into a UTF-8 memory stream. Both constructors share Initialize, which also creates a
 * logger named after this class. Parameters are added one at a time through AddJsonParameter,
 * which rejects duplicate names and collects error text in ErrorMessages for the caller to show.
 */
namespace Torderel.Pws.Lug.Awcs.Jasper
{
    using Torderel.JasperReports.DFLService.AppInterface.Types;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// Alle Eigenschaften des JasperReports (Verzeichnis, JSON, etc.)
    /// </summary>
    public class JasperReportSettings
    {
        private AwcsProperties _props;
        private string _masterReportName = string.Empty;
        private string _jsonPath = string.Empty;
        /// <summary>
        /// The stream constructor stores the caller's stream as given, so its position and lifetime
        /// stay with the caller; the string constructor creates its own stream here.
        /// </summary>
        private System.IO.Stream _jsonStream;
        private string _masterReportDirectory = string.Empty;
        private string _selectExpression = string.Empty;
        private string _subReportDirectory = string.Empty;
        private string _dataSourceType = "JSONQL";
        private ParameterPropertyList _jsonParameters;
        /// <summary>
        /// Accumulates error texts from parameter handling, one per line; the methods of this class
        /// only append to it.
        /// </summary>
        public string ErrorMessages { get; set; } = string.Empty;

        public JasperReportSettings(string masterReportName, Stream jsonStream, string masterReportDirectory, string selectExpression, string subReportDirectory)
        {
            Initialize(masterReportName, masterReportDirectory, selectExpression, subReportDirectory);

            _jsonStream = jsonStream;
        }

        public JasperReportSettings(string masterReportName, string jsonContent, string masterReportDirectory, string selectExpression, string subReportDirectory)
        {
            Initialize(masterReportName, masterReportDirectory, selectExpression, subReportDirectory);

            _jsonStream = GetJsonStreamFromString(jsonContent);
        }

        /// <summary>
        /// Initialisiert Standartvariablen
        /// </summary>
        private void Initialize(string masterReportName, string masterReportDirectory, string selectExpression, string subReportDirectory)
        {
            _props = new AwcsProperties(MethodBase.GetCurrentMethod().DeclaringType.FullName);
            _masterReportName = masterReportName;
            _masterReportDirectory = masterReportDirectory;
            _selectExpression = selectExpression;
            _subReportDirectory = subReportDirectory;
        }

        /// <summary>
        /// Wandelt einen String mit Jasper JSON-Daten in einen UTF-8 Stream um
        /// </summary>
        /// <param name="jsonContent">Der JSON-Inhalt</param>
        /// <returns>Der JSON-Content in einem Stream</returns>
        private static System.IO.Stream GetJsonStreamFromString(string jsonContent)
        {
            System.IO.Stream jsonStream = new MemoryStream();

            // leaveOpen is true, so disposing the writer flushes the buffered text into the memory
            // stream without closing it. Encoding.UTF8 also writes a byte order mark at the start.
            // A null jsonContent throws in the loop.
            using (var stringWriter = new StreamWriter(jsonStream, Encoding.UTF8, 4096, true))
            {
                foreach (var character in jsonContent)
                {
                    stringWriter.Write(character);
                }
            }

            // Rewinds so that a reader of JsonStream starts at the first byte rather than at the
            // end.
            jsonStream.Position = 0;
            return jsonStream;
        }

        public string MasterReportName
        {
            get { return _masterReportName; }
        }

        public string JsonPath
        {
            get { return _jsonPath; }
            set { _jsonPath = value; }
        }

        public Stream JsonStream
        {
            get { return _jsonStream; }
        }

        /// <summary>
        /// Der Pfad zu dem master jrxml
        /// </summary>
        public string MasterReportDirectory
        {
            get
            {
                // The getter normalises the stored field itself, appending a backslash unless the
                // path already ends with one or names a .jar file. For example, Reports becomes
                // Reports\ while lib\reports.jar stays as it is, and later reads find the
                // backslash already there. A null or empty value stays unchanged.
                if (!string.IsNullOrEmpty(_masterReportDirectory))
                {
                    if (!(_masterReportDirectory.EndsWith("\\", StringComparison.OrdinalIgnoreCase) || _masterReportDirectory.EndsWith(".jar")))
                        _masterReportDirectory += "\\";
                }

                return _masterReportDirectory;
            }
        }

        public string SelectExpression
        {
            get { return _selectExpression; }
        }

        public string SubReportDirectory
        {
            get
            {
                // Uses the same normalisation as the master folder but without the .jar exception,
                // so every non-empty value ends with a backslash.
                if (!string.IsNullOrEmpty(_subReportDirectory))
                {
                    if (!_subReportDirectory.EndsWith("\\", StringComparison.OrdinalIgnoreCase))
                        _subReportDirectory += "\\";
                }

                return _subReportDirectory;
            }
        }

        public string DataSourceType
        {
            get { return _dataSourceType; }
            set { _dataSourceType = value; }
        }

        /// <summary>
        /// Liste der "Jasper Umgebungsparameter"
        /// </summary>
        public ParameterPropertyList JsonParameters
        {
            // Null until the first AddJsonParameter call creates the list.
            get { return _jsonParameters; }
        }

        /// <summary>
        /// Fügt dem ParameterPropertyList einen Wert in Key-Value-Schreibweise hinzu.
        /// </summary>
        /// <param name="paramName">Der Name des Jasper Parameters</param>
        /// <param name="paramValue">Der Wert des Jasper Parameters</param>
        public int AddJsonParameter(string paramName, string paramValue)
        {
            try
            {
                // Returns the list's count after the call. Adding A and then A again returns 1
                // both times, since the duplicate is only logged and recorded in ErrorMessages.
                if (_jsonParameters == null)
                {
                    _jsonParameters = new ParameterPropertyList();
                }

                if (_jsonParameters.ContainsKey(paramName))
                {
                    // The existing value is looked up by exact name match only to show it in the
                    // message; the list itself is left untouched.
                    var msg = System.FormattableString.Invariant($"### ERROR Fehler beim Erstellen der Jasper Parameter:\n Der Json Parameter '{paramName}' mit dem Wert '{paramValue}' ist in der Liste der Jasper Parameter bereits mit dem Wert '{_jsonParameters.FirstOrDefault(p => p.Name.Equals(paramName))?.Value?.ToString()}' hinterlegt.###");
                    _props.Log.Error(msg);

                    if (!string.IsNullOrEmpty(ErrorMessages))
                         ErrorMessages += System.Environment.NewLine;

                    ErrorMessages += msg;
                }
                else
                {
                    _jsonParameters.Add(paramName, paramValue);
                    _props.Log.InfoFormat(CultureInfo.InvariantCulture, System.FormattableString.Invariant($"Jasper Parameter '{paramName}' mit Wert '{paramValue}' hinzugefügt."));
                }

                return _jsonParameters.Count;
            }
            catch (Exception ex)
            {
                // Records the exception text for the caller and then rethrows, so the error
                // appears both in ErrorMessages and as the propagated exception.
                if (!string.IsNullOrEmpty(ErrorMessages))
                    ErrorMessages += System.Environment.NewLine;

                ErrorMessages += System.FormattableString.Invariant($"### ERROR Fehler beim Erstellen der Jasper Parameter:{System.Environment.NewLine}{ex.Message}.###");
                throw;
            }
        }

        public bool IsValid(ref string internalError)
        {
            internalError = string.Empty;

            return true;
        }
    }
}

/*
 * Holds report metadata built from string inputs: advisor and client numbers are parsed to
 * integers, and the year is taken from the date text. Only JasperGuid and FileName can change
 * after construction. The parameterless constructor keeps the field defaults: execution mode 2 and
 * report name diverseAuswertungen, with zeros and empty strings elsewhere.
 */
namespace Torderel.Pws.Lug.Awcs.Jasper
{
    using System;

    public class JasperMetaInfo
    {
        private int _ausfuehrungsmodus = (int) ClassMapping.OutputMode.SaveToFile;
        private int _beraterNR = 0;
        private int _mandantenNR = 0;

        private int _jahr = 0;
        private string _zuordnungsdatum = string.Empty;
        private string _vkz = string.Empty;
        private string _reportName = "diverseAuswertungen";
        private string _exportPath = string.Empty;

        public int Ausfuehrungsmodus
        {
            get { return _ausfuehrungsmodus; }
        }

        public int BeraterNR
        {
            get { return _beraterNR; }
        }

        public int MandantenNR
        {
            get { return _mandantenNR; }
        }

        public int Jahr
        {
            get { return _jahr; }
        }

        public string Zuordnungsdatum
        {
            get { return _zuordnungsdatum; }
        }

        public string Vkz
        {
            get { return _vkz; }
        }

        public string ReportName
        {
            get { return _reportName; }
        }

        public string ExportPath
        {
            get { return _exportPath; }
        }

        public Guid JasperGuid { get; set; } = Guid.Empty;
        public string FileName { get; set; } = string.Empty;

        /// <summary>
        /// Standard Konstruktor für den JasperMetaInfo
        /// </summary>
        public JasperMetaInfo() { }

        /// <summary>
        /// Konstruktor für den JasperMetaInfo
        /// </summary>
        /// <param name="beraterNR">Beraternummer</param>
        /// <param name="mandantenNR">Mandantennummer</param>
        public JasperMetaInfo(int ausfuehrungsmodus, string beraterNR, string mandantenNR, string zuordnungsdatum, string vkz, string reportName, string exportPath)
        {
            _ausfuehrungsmodus = ausfuehrungsmodus;

            // Unparsable or null numbers become 0, so a stored 0 cannot be told apart from input
            // that failed to parse.
            if (!Int32.TryParse(beraterNR, out _beraterNR))
                _beraterNR = 0;

            if (!Int32.TryParse(mandantenNR, out _mandantenNR))
                _mandantenNR = 0;

            _vkz = vkz;
            _zuordnungsdatum = zuordnungsdatum;

            // The year is the last four characters of the date text when it has at least four. For
            // example, ab1234 gives 1234. A null or shorter value, or non-numeric last characters,
            // leaves Jahr at 0.
            if (zuordnungsdatum?.Length >= 4)
            {
                if (!Int32.TryParse(zuordnungsdatum.Substring(zuordnungsdatum.Length - 4, 4), out _jahr))
                    _jahr = 0;
            }

            _reportName = reportName;
            _exportPath = exportPath;
        }
    }
}

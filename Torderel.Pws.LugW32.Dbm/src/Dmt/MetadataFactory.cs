/*
 * Builds and reads the XML metadata blocks stored with exported data. Each is a
 * DataContractSerializer rendering of FileMetadata or PackageMetadata with metadata version "3.1".
 * The content type is ASC for DMT backup files and CSV for exports. Deserialize is the counterpart
 * that turns a stored block back into an object.
 */
using System.Text;
using System.Xml;
using System.IO;
using System.Runtime.Serialization;

using Torderel.Pws.Lug.Cnet;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    internal static class MetadataFactory
	{
		public static string CreateMetadataForDmtFile(string databaseVersion)
		{
			return Serialize(new FileMetadata()
			{
				MetadataVersion = "3.1",
                DatabaseVersion = databaseVersion,
				PackageContentType = Constants.AscContent
			});
		}

        public static string CreateMetadataForExport(ExportParameters parameters)
		{			
			return Serialize(new FileMetadata()
			{
				MetadataVersion = "3.1",
				DatabaseVersion = parameters.DatabaseVersion,
				PackageContentType = Constants.CsvContent
			});
		}

        /// <summary>
        /// A null package leaves PackageType as Unknown, and a null exportResult leaves
        /// ExportedRows at -1. A reader can therefore tell "not reported" apart from zero exported
        /// rows.
        /// </summary>
        public static string CreateMetadataForExportPackage(ExportParameters parameters, PackageDescription packageDescription, CompositePackage package, ExportContentResult exportResult)
        {
            var packageType = CompositePackageType.Unknown;
            long exportedRows = -1;

            if (package != null)
            {
                packageType = package.PackageType;
            }

            if (exportResult != null)
            {
                exportedRows = exportResult.ExportedRows;
            }

			return Serialize(new PackageMetadata
			{
				MetadataVersion = "3.1",
				DatabaseVersion = parameters.DatabaseVersion,
				PackageContentType = Constants.CsvContent,
				PackageDescription = packageDescription,
                PackageType = packageType,
                ExportedRows = exportedRows
			});
		}

        /// <summary>
        /// Returns null for a null or empty string. The as cast also gives null when the XML holds
        /// a different root type.
        /// </summary>
        public static T Deserialize<T>(string raw) where T : class
        {
            if (string.IsNullOrEmpty(raw))
            {
                return null;
            }

            using (var reader = new StringReader(raw))
            {
                using (var xmlReader = XmlReaderBuilder.CreateXmlReader(reader))
                {
                    DataContractSerializer stopwatchSerializer = new DataContractSerializer(typeof(T));
                    return stopwatchSerializer.ReadObject(xmlReader) as T;
                }
            }
        }

        private static string Serialize<T>(T root)
        {
            StringBuilder buf = new StringBuilder();
            // With ConformanceLevel.Fragment the writer never emits an XML declaration, so the
            // result starts directly at the root element.
            XmlWriterSettings settings = new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment };

            using (XmlWriter writer = XmlWriter.Create(buf, settings))
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                serializer.WriteObject(writer, root);
            }

            // The StringBuilder is read only after the using block has disposed the writer, which
            // flushes its output into buf. Reading it inside the block could miss buffered text.
            return buf.ToString();
        }
	}
}

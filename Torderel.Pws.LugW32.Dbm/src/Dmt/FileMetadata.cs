using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    /// <summary>
    /// Stores the metadata that must be transferred with the export files.
    /// </summary>
    [DataContract(Name = "Package", Namespace = "http://xml.torderel.de/pws/lug/dbm")]
    public class FileMetadata
    {
        /// <summary>
        /// Gets or sets the metadata version.
        /// </summary>
        [DataMember(Name = "MetadataVersion")]
        public string MetadataVersion { get; set; }

        /// <summary>
        /// Gets or sets the database version.
        /// </summary>
        [DataMember(Name = "DatabaseVersion")]
        public string DatabaseVersion { get; set; }

        /// <summary>
        /// Gets or sets the content type of the file to which this metadata is attached.
        /// </summary>
        [DataMember(Name = "PackageContentType")]
        public string PackageContentType { get; set; }
    }
}

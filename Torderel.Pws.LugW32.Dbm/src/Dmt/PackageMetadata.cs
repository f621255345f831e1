/*
 * The data contract that CreateMetadataForExportPackage writes and that import code receives as a
 * package's metadata. The contract and member names fix the XML element names, so changing them
 * breaks reading metadata already stored with packages.
 */
using System.Runtime.Serialization;

using Torderel.Pws.Lug.Bazi.Dmt;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    [DataContract(Name = "Package", Namespace = "http://xml.torderel.de/pws/lug/dbm")]
    public class PackageMetadata
    {
        [DataMember(Name = "MetadataVersion")]
        public string MetadataVersion { get; set; }

        [DataMember(Name = "DatabaseVersion")]
        public string DatabaseVersion { get; set; }

        [DataMember(Name = "PackageContentType")]
        public string PackageContentType { get; set; }

        [DataMember(Name = "PackageDescription")]
        public PackageDescription PackageDescription { get; set; }

        [DataMember(Name = "PackageType")]
        public CompositePackageType PackageType { get; set; }

        [DataMember(Name = "ExportedRows")]
        public long ExportedRows { get; set; }
    }
}

/*
 * Stand-in for the config database's storage provider of the framework configuration: a section's stored
 * XML is the <Section name="..."> element of the configuration database file.
 */
using System.Linq;
using System.Xml.Linq;
using Torderel.Framework.ConfigurationModel;

namespace Torderel.ConfigDB.StorageProvider
{
    public class ConfigDBStorageProvider : IStorageProvider
    {
        public XElement Read(string sectionName, string version)
        {
            return XDocument.Load(ConfigDBManager.FilePath).Root.Elements("Section").FirstOrDefault(s => (string)s.Attribute("name") == sectionName);
        }
    }
}

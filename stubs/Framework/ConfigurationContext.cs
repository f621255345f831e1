/*
 * Stand-in for the framework's configuration contexts (Torderel.Framework.ConfigurationModel): a profile is the XML of
 * one configuration file; a context names a profile and its file. The plug-in manager loads plug-in packages
 * (<PlugInPackage name="..."><PlugIn name assembly type/></PlugInPackage>) from a context's profile.
 */
using System.Xml.Linq;

namespace Torderel.Framework.ConfigurationModel
{
    public class XmlConfigProfile
    {
        public XmlConfigProfile(string fileName)
        {
            this.Document = XDocument.Load(fileName);
        }

        public XDocument Document { get; }
    }

    public class ConfigurationContext
    {
        public ConfigurationContext(string name, XmlConfigProfile profile, string fileName)
        {
            this.Name = name;
            this.Profile = profile;
            this.FileName = fileName;
        }

        public string Name { get; }

        public XmlConfigProfile Profile { get; }

        public string FileName { get; }
    }
}

/*
 * Builds an XML list of the export modules from DlsExportFields.xml and KeyFields.xml and returns
 * it as text with an XML declaration. GetModules asks GetModulesXmlStructure for the element. On
 * its first call, GetModulesXmlStructure reads both files and copies each module's name. It marks
 * LODAS and LuG true when at least one field flagged for that variant is not one of the module's
 * key fields. The result is kept in a static field, so the files are read only once per process
 * and later edits to them are not seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Xml.Linq;
using System.Text;

namespace ArchivInterface.ModulesQuery
{
    /// <summary>
    /// Der von dieser Klasse zurückgegebene String wird als Parameter bei XtraDlsExport.ExportDls übergeben
    /// </summary>
    public class SelectedDlsModules : IDlsModulesQuery
    {
        /// <summary>
        /// Enthält alle Module (ihre Namen) der DLS-Export.xml-Datei mit KeySets
        /// </summary>
        private static XElement _allModulesXmlStructure;

        private static readonly string _originalXmlFile = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "ExportConfig", "DlsExportFields.xml");

        private static readonly string _keyFieldsXmlFile = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "ExportConfig", "KeyFields.xml");

        private static readonly string _rootElementName = "DlsExportModules";

        /// <summary>
        /// Gibt den String, der von der Systemlösung gekapselten DLL-Datei verlangt wird. Enthält das Dokument bzw. seine Felder.
        /// </summary>
        public string GetModules()
        {
            // The XElement copy constructor makes a deep copy, so the string is built from a copy
            // and the cached element is left unchanged.
            string module = new XElement(GetModulesXmlStructure()).ToString();

            if (String.IsNullOrWhiteSpace(module))
            {
                throw new Exception("Could not locate modules for the given KeySets!");
            }
            // XElement.ToString writes no declaration, so one is prepended. Its encoding name
            // comes from the system's default ANSI code page.
            module = new XDeclaration("1.0", Encoding.Default.BodyName, "no").ToString() + Environment.NewLine + module;
            return module;
        }

        /// <summary>
        /// Gibt ein XElement zurück dass diesen Modulaufbau hat:
        /// <see cref="SelectedDlsModules"/>
        /// </summary>
        private static XElement GetModulesXmlStructure()
        {
            // A cached root is returned as is, and neither file is read again.
            if (_allModulesXmlStructure != null)
                return _allModulesXmlStructure;

            XDocument dlsExportFile = XDocument.Load(_originalXmlFile);
            XDocument keyFields = XDocument.Load(_keyFieldsXmlFile);
            IEnumerable<XElement> modulesCollection = dlsExportFile.Descendants("Module");
            XElement root = new XElement(_rootElementName);

            foreach (XElement rootModule in modulesCollection)
            {
                // A module without a name attribute stops the whole build with an exception.
                string sourceModuleName = (rootModule.Attribute("name")?.Value ??
                                           throw new InvalidOperationException()); // gibt's immer
                XElement resultModule = new XElement(rootModule.Name);
                resultModule.Add(new XAttribute("name", sourceModuleName));
                // Only the first Dls element is searched, and First throws if it is missing.
                // Module names must match exactly, including case.
                XElement keyFieldMaster = keyFields.Descendants("Dls").First()
                    .Elements("Module").FirstOrDefault(m => m.Attribute("name").Value.Equals(sourceModuleName));
                // When no key module matches, the list is empty and every field counts as a
                // non-key field.
                List<string> keyFieldIds = keyFieldMaster?.Elements("KeyField")
                    .Select(kf => kf.Attribute("fieldId")?.Value).ToList() ?? new List<string>();

                // Convert.ToBoolean(null) is false, so a field without the attribute is not
                // counted. Values other than true or false (in any case) throw a FormatException.
                // For example, a field with id 1 that is a key field and has LODAS="true", plus a
                // field with id 2 that has LODAS="false", gives a count of 0, so LODAS is "false".
                int lodasFieldCount =
                    rootModule.Elements("Field").Count(f =>
                        !keyFieldIds.Contains(f.Attribute("id")?.Value) &&
                        Convert.ToBoolean(f.Attribute("LODAS")?.Value));
                int lugFieldCount =
                    rootModule.Elements("Field").Count(f =>
                        !keyFieldIds.Contains(f.Attribute("id")?.Value) &&
                        Convert.ToBoolean(f.Attribute("LuG")?.Value));
                // Boolean attributes are written as "true" or "false".
                resultModule.Add(new XAttribute("LODAS", lodasFieldCount > 0));
                resultModule.Add(new XAttribute("LuG", lugFieldCount > 0));
                root.Add(resultModule);
            }
            _allModulesXmlStructure = root;
            return root;
        }
    }
}

/*
 * Builds the XML tree of optional export modules offered to the user, and keeps the user's choice
 * per label, consultant, client and year in a temp XML file. GetModules first reads that file: if
 * a key set past its first disc has a saved entry, that saved tree is returned marked
 * fromPreviousDisc=true; otherwise a fresh tree is returned with every submodule selected and
 * fromPreviousDisc=false. The fresh tree is built once from two config files and cached in a
 * static field, and callers always work on copies of it. AddKeySet writes a choice into the temp
 * file and RemoveKeySet deletes it again, removing the file once no entries remain.
 */
using ArchivInterface.DataExport;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace ArchivInterface.ModulesQuery
{
    public class SelectedGdpduModules : IGdpduModulesQuery
    {
        /// <summary>
        /// The file sits in the user's temp folder and outlives the process, so a later disc of the
        /// same export can read the choice made on an earlier one.
        /// </summary>
        private static readonly string _selectedModulesXmlFile = Path.Combine(Path.GetTempPath(), "SelectedGdpduModules.xml");
        private static readonly string _originalXmlFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportConfig", "GdpduExportFields.xml");
        private static readonly string _keyFieldsXmlFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportConfig", "KeyFields.xml");
        private static readonly string _rootElementName = "GdpduExportModules";
        /// <summary>
        /// Built lazily by GetModulesXmlStructure and kept for the life of the process; it is never
        /// edited directly, because callers copy it with the XElement copy constructor, which makes
        /// a deep copy.
        /// </summary>
        private static XElement _allModulesXmlStructure;

        /// <summary>
        /// Returns the module XML as a string that starts with an XML declaration; an empty list
        /// throws before any file is read.
        /// </summary>
        public string GetModules(List<IDataExportKeySet> keySets)
        {
            if (keySets.Count == 0)
            {
                throw new InvalidOperationException("No keysets found for lookup");
            }

            var modulesXml = string.Empty;

            //Check if there is actually a selected modules file and if a selected modules element exist for the first keyset
            if (File.Exists(_selectedModulesXmlFile))
            {
                var xDocument = XDocument.Load(_selectedModulesXmlFile);
                // Only the first key set's label is checked here, and XDocument.Element finds only
                // the root, so the file holds the entries of one label at a time.
                if (LabelExists(xDocument, keySets[0].Label))
                {
                    // Key sets on their first disc are skipped, so the first match past its first
                    // disc wins. Example: FirstDisc 1 and CurrentDisc 3 use the saved entry, while
                    // CurrentDisc 1 falls through to the default tree.
                    foreach (var keySet in keySets)
                    {
                        //Check if this is the disc for initial selection
                        if (keySet.CurrentDisc != keySet.FirstDisc)
                        {
                            var keySetElement = GetKeySetElement(xDocument, keySet);
                            if (keySetElement != null)
                            {
                                var selectedModules = keySetElement.Element(_rootElementName);
                                // The attribute is added only to the loaded document in memory; it
                                // is never saved, so the file stays unchanged.
                                selectedModules?.Add(new XAttribute("fromPreviousDisc", true));
                                // If the saved entry has no module tree, modulesXml becomes null
                                // and the loop still stops, so the default path below takes over.
                                modulesXml = selectedModules?.ToString();
                                break;
                            }
                        }
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(modulesXml))
            {
                // Copied so that adding attributes and selecting submodules leaves the cached tree
                // unchanged.
                var modules = new XElement(GetModulesXmlStructure());
                modules.Add(new XAttribute("fromPreviousDisc", false));
                // The default for a first disc, or when nothing is saved, is every submodule
                // selected.
                foreach (var subModule in modules.Descendants("SubModule"))
                {
                    var selectedAttribute = subModule?.Attribute("selected");
                    if (selectedAttribute != null)
                    {
                        selectedAttribute.Value = "true";
                    }
                }

                modulesXml = modules.ToString();
            }

            if (string.IsNullOrWhiteSpace(modulesXml))
            {
                throw new Exception("Could not locate modules for the given KeySets!");
            }

            //Add declarations to xml
            modulesXml = new XDeclaration("1.0", Encoding.Default.BodyName, "no") + Environment.NewLine + modulesXml;

            // The declaration names the system default ANSI code page as the encoding and
            // standalone "no"; the text itself is not re-encoded here.
            return modulesXml;
        }

        /// <summary>
        /// Each Module in GdpduExportFields.xml becomes a Module with its name and its direct
        /// SubModule children, each with LODAS and LuG flags and selected=false. A module or
        /// submodule without a name throws InvalidOperationException. The config files are read
        /// only on the first call, so later edits to them take effect only after a restart.
        /// </summary>
        private static XElement GetModulesXmlStructure()
        {
            if (_allModulesXmlStructure != null)
            {
                return _allModulesXmlStructure;
            }

            var xmlElements = XDocument.Load(_originalXmlFile);
            var keyFieldsXml = XDocument.Load(_keyFieldsXmlFile);

            var modules = xmlElements.Descendants("Module");

            var allModulesXmlStructure = new XElement(_rootElementName);

            foreach (var module in modules)
            {
                var moduleName = module.Attribute("name")?.Value;

                if (moduleName == null)
                {
                    throw new InvalidOperationException();
                }

                var moduleElement = new XElement(module.Name);

                moduleElement.Add(new XAttribute("name", moduleName));

                //Search for submodules
                var submodules = module.Elements("SubModule");

                foreach (var submodule in submodules)
                {
                    var subModuleName = submodule.Attribute("name")?.Value;

                    if (subModuleName == null)
                    {
                        throw new InvalidOperationException();
                    }

                    var submoduleElement = new XElement(submodule.Name);
                    // The key "Module.SubModule" (for example "A.B") is looked up under the first
                    // Gdpdu element of KeyFields.xml, and the fieldIds of its KeyField children
                    // are collected. A missing module gives an empty list, and a file without any
                    // Gdpdu element makes First throw.
                    var completeModuleName = $"{moduleName}.{subModuleName}";

                    //Get key field ids
                    var keyFieldIds = keyFieldsXml.Descendants("Gdpdu").First().Elements("Module")
                        .FirstOrDefault(m => m.Attribute("name").Value.Equals(completeModuleName))?.Elements("KeyField")
                        .Select(kf => kf.Attribute("fieldId")?.Value).ToList() ?? new List<string>();

                    //Add attributes
                    submoduleElement.Add(new XAttribute("name", subModuleName));
                    // Convert.ToBoolean reads a missing attribute as false and throws
                    // FormatException on text that is not a boolean.
                    var lodasFieldCount = submodule.Elements("Field").Count(f =>
                        !keyFieldIds.Contains(f.Attribute("id")?.Value) &&
                        Convert.ToBoolean(f.Attribute("LODAS")?.Value));
                    var lugFieldCount = submodule.Elements("Field").Count(f =>
                        !keyFieldIds.Contains(f.Attribute("id")?.Value) &&
                        Convert.ToBoolean(f.Attribute("LuG")?.Value));
                    // A program's flag is true only when at least one field that is not a key
                    // field is flagged for it. Example: two fields, both key fields with
                    // LODAS=true, give LODAS=false.
                    submoduleElement.Add(new XAttribute("LODAS", lodasFieldCount > 0));
                    submoduleElement.Add(new XAttribute("LuG", lugFieldCount > 0));
                    submoduleElement.Add(new XAttribute("selected", false));

                    //Add submodule element to module element
                    moduleElement.Add(submoduleElement);
                }

                allModulesXmlStructure.Add(moduleElement);
            }

            _allModulesXmlStructure = allModulesXmlStructure;
            return _allModulesXmlStructure;
        }

        /// <summary>
        /// Each name is split at dots, and only the first two parts are used: "A.B.C" selects
        /// submodule B of module A. A name without a dot throws IndexOutOfRangeException, an
        /// unknown pair throws in GetSubModuleElement, and duplicates just set true again. An empty
        /// list yields a tree with nothing selected.
        /// </summary>
        private static XElement ConvertModuleNamesToXElements(List<string> selectedModuleNames)
        {
            var categoryElement = new XElement(GetModulesXmlStructure());

            foreach (var selectedModuleName in selectedModuleNames)
            {
                var selectedModuleAndSubModuleNames = selectedModuleName.Split('.');
                var moduleName = selectedModuleAndSubModuleNames[0];
                var subModuleName = selectedModuleAndSubModuleNames[1];

                var subModuleElement = GetSubModuleElement(categoryElement, moduleName, subModuleName);

                var selectedAttribute = subModuleElement?.Attribute("selected");
                if (selectedAttribute != null)
                {
                    selectedAttribute.Value = "true";
                }
            }

            return categoryElement;
        }

        /// <summary>
        /// Matching is ordinal and case-sensitive on both the parent Module name and the SubModule
        /// name; the first match is returned.
        /// </summary>
        private static XElement GetSubModuleElement(XElement moduleElements, string module, string subModule)
        {
            var element = moduleElements.Descendants("SubModule").FirstOrDefault(sm =>
                string.Equals(sm.Parent?.Attribute("name")?.Value, module) &&
                string.Equals(sm.Attribute("name")?.Value, subModule));
            if (element == null)
            {
                throw new Exception($"Could not find sub module by module name \"{module}\" and sub module name \"{subModule}\"");
            }

            return element;
        }

        /// <summary>
        /// Returns null when the document is null, the root is not the label, or no KeySet has the
        /// same consultant, client and year strings. The label is used as an XML name, so an
        /// invalid name throws XmlException.
        /// </summary>
        private static XElement GetKeySetElement(XDocument xDocument, IDataExportKeySet keySet)
        {
            if (xDocument == null)
            {
                return null;
            }

            var labelElement = xDocument.Element(keySet.Label);
            if (labelElement == null)
            {
                return null;
            }

            return labelElement.Elements("KeySet").FirstOrDefault(k =>
                k.Attribute("consultant")?.Value == keySet.Consultant && k.Attribute("client")?.Value == keySet.Client &&
                k.Attribute("year")?.Value == keySet.Year);
        }

        private static bool LabelExists(XDocument xDocument, string labelName)
        {
            return xDocument.Element(labelName) != null;
        }

        /// <summary>
        /// If the file's root is a different label, the file is deleted and a new document rooted
        /// at this label is started, which drops the other label's entries. The delete happens
        /// before the module names are converted, so a conversion that throws still leaves the file
        /// deleted.
        /// </summary>
        public static void AddKeySet(IDataExportKeySet keySet)
        {
            XDocument xDocument = null;
            var createNewFile = true;

            //Check if the xmlFile already exists
            if (File.Exists(_selectedModulesXmlFile))
            {
                xDocument = XDocument.Load(_selectedModulesXmlFile);

                //Check if a label for the corresponding application already exists
                if (LabelExists(xDocument, keySet.Label))
                {
                    //Check if a keyset was already added to the xml file
                    var existingKeySetElement = GetKeySetElement(xDocument, keySet);

                    // Removing the old entry keeps at most one KeySet per consultant, client and
                    // year; the new one is added at the end.
                    existingKeySetElement?.Remove();

                    createNewFile = false;
                }
                else
                {
                    //Delete file if a keyset label was not found
                    File.Delete(_selectedModulesXmlFile);
                }
            }

            if (createNewFile)
            {
                xDocument = new XDocument(new XElement(keySet.Label));
            }

            //Add keyset element with attributes
            var element = new XElement("KeySet",
                new XAttribute("consultant", keySet.Consultant),
                new XAttribute("client", keySet.Client),
                new XAttribute("year", keySet.Year));

            // Never null here, because the root is either the existing label or the one just
            // created.
            var labelElement = xDocument.Element(keySet.Label);

            // The names are converted and checked before the save, so an unknown module name
            // throws and nothing is written.
            var modulesElement = ConvertModuleNamesToXElements(keySet.SelectedModules);

            //Add modules element to keyset element
            element.Add(modulesElement);

            //Add the new key set element to the xml string
            labelElement?.Add(element);

            xDocument.Save(_selectedModulesXmlFile);
        }

        /// <summary>
        /// Does nothing when the file is missing. When the root has another label, nothing is
        /// removed and the document is saved back unchanged.
        /// </summary>
        public static void RemoveKeySet(IDataExportKeySet keySet)
        {
            //Check if the xmlFile already exists
            if (File.Exists(_selectedModulesXmlFile))
            {
                var xDocument = XDocument.Load(_selectedModulesXmlFile);

                //Check if a label for the corresponding application already exists
                if (LabelExists(xDocument, keySet.Label))
                {
                    //Check if a keyset was already added to the xml file
                    var existingKeySetElement = GetKeySetElement(xDocument, keySet);

                    existingKeySetElement?.Remove();
                }

                // Check if there are any keyset elements left in the preference file -> otherwise delete it
                var labelElement = xDocument.Element(keySet.Label);

                // The file is deleted only when the root is this label and no KeySet is left under
                // it.
                if (labelElement != null && labelElement.Elements("KeySet").Count() == 0)
                {
                    File.Delete(_selectedModulesXmlFile);
                }
                else
                {
                    //Save file
                    xDocument.Save(_selectedModulesXmlFile);
                }
            }
        }
    }
}

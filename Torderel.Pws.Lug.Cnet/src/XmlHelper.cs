/*
 * Two helpers that read XML files by path: one applies an XSLT stylesheet file and returns the
 * result as a string. The other keeps only chosen child nodes under matched elements, can drop
 * matched elements that end up with nothing, and returns the whole document as a string.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Xsl;

namespace Torderel.Pws.Lug.Cnet
{
    public static class XmlHelper
    {
        public static string XslTransform(string xslFile, string inputXmlFile)
        {
            var xslt = new XslCompiledTransform();
            // The stylesheet is compiled from its path on each call; nothing is cached between
            // calls.
            xslt.Load(xslFile);
            var reader = XmlReader.Create(inputXmlFile);
            try
            {
                using (var writer = new StringWriter(CultureInfo.InvariantCulture))
                {
                    // Null means no argument list; the output is written to a string writer that
                    // uses the invariant culture.
                    xslt.Transform(reader, null, writer);
                    return writer.ToString();
                }
            }
            finally
            {
                // Closed in finally so the input file is released even when loading or the
                // transform throws.
                reader.Close();
            }
        }

        /// <summary>
        /// Selektiert XML Elemente anhand der angegebenen Xpaths, die in einem Root-Element enthalten sind, das nicht notwendigerweise das Root-Element des Dokumentes sein muss.
        /// </summary>
        /// <param name="fileName">Name der XML Datei.</param>
        /// <param name="xpathToRoot">Der XPath zum Root-Element, unter dem gesucht wird (z.B. "//Root") oder null, wenn das Root-Element des Dokumentes gesucht werden soll.</param>
        /// <param name="xpathToSubRoot">Der optionale XPath zum (sub)Root-Element, unter dem gesucht wird (z.B. "VlGeber") oder null, wenn das Root-Element der Einstiegspunkt sein soll.</param>
        /// <param name="xpathsSelected">Die XPath Ausdrücke der zu selektierenden Elemente (z.B. "*[@Id = '2']" oder "Element[position() &gt; 10]").</param>
        /// <param name="deleteRootIfSubRootEmpty">Sticht nur hervor, wenn xpathSubRoot angegeben wird und selbiges nichts liefert: eine Löschung einzig des Root-Elementes, falls selbiges im Zuge des Selektierens zu einem leeren Element wird.</param>
        /// <returns>Die XML mit den selektierten Elementen.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Wird in den Tests abgedeckt.")]
        public static string SelectElementsByXpath(string fileName, string xpathToRoot, string xpathToSubRoot, IList<string> xpathsSelected, bool deleteRootIfSubRootEmpty)
        {
            // Missing file name, root XPath or selection list returns null instead of throwing; an
            // empty selection list, by contrast, empties every sub-root.
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(xpathToRoot) || xpathsSelected == null)
            {
                return null;
            }

            var document = new XmlDocument();
            document.Load(fileName);
            var roots = document.SelectNodes(xpathToRoot);
            if (roots == null)
            {
                return document.InnerXml;
            }

            var emptiedParents = new HashSet<XmlNode>();
            // Example: a sub-root with children A Id=1, B Id=2 and C Id=2, selected with "*[@Id =
            // '2']", ends with only B and C, in document order.
            foreach (XmlNode r in roots)
            {
                var subRoot = string.IsNullOrEmpty(xpathToSubRoot) ? r : r.SelectSingleNode(xpathToSubRoot);
                var hasSelection = false;
                if (subRoot != null)
                {
                    var selection = new List<XmlNode>();
                    // Nodes are collected for all expressions before anything is removed. A node
                    // matched by two expressions appears twice in the list; appending it again
                    // only moves it to the later position.
                    foreach (var selectedNodes in xpathsSelected.Select(p => subRoot.SelectNodes(p)).Where(n => n != null))
                    {
                        selection.AddRange(selectedNodes.Cast<XmlNode>());
                    }

                    // Removes text and comment nodes as well, so only the selected nodes remain.
                    while (subRoot.HasChildNodes)
                    {
                        subRoot.RemoveChild(subRoot.FirstChild);
                    }

                    foreach (var node in selection)
                    {
                        subRoot.AppendChild(node);
                    }

                    // False when nothing matched, and also false when the sub-root XPath found
                    // nothing.
                    hasSelection = subRoot.HasChildNodes;
                }

                // Only the matched element itself is removed. A parent left without children is
                // just noted and removed after the loop, so the node list being walked is not
                // disturbed.
                if (!hasSelection && deleteRootIfSubRootEmpty)
                {
                    var parent = r.ParentNode;
                    if (parent != null)
                    {
                        parent.RemoveChild(r);
                        if (parent.HasChildNodes == false)
                        {
                            emptiedParents.Add(parent);
                        }
                    }
                }
            }

            foreach (var node in emptiedParents)
            {
                // A removed element that was the document element has the document as parent,
                // which has no parent of its own; the null-conditional skips that case.
                node.ParentNode?.RemoveChild(node);
            }

            return document.InnerXml;
        }
    }
}

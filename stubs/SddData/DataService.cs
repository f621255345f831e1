/*
 * Stand-in for the maker's data service (the server behind the data-service client), answering in process: the
 * data objects are the elements of the XML data file Torderel.Sdd.Data.Institutions.xml in the application
 * folder, each named by its element name. A field "@x" is the object's attribute x, any other field its child
 * element of that name; a <Column> of the file maps a database column name to such a field. A collection read
 * applies the filter expression (comparisons Equals and Greater, And/Or, In) and shows only the listed columns;
 * an empty filter reads all objects. A single-object read takes keys "number,nation;..." in <filter> (key @Nr) or
 * <bgsbtrnrfilter> (key INST.BTR_NR).
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Torderel.Sdd.Data.ClientInterfaces;

namespace Torderel.Sdd.Data
{
    internal static class DataService
    {
        public const string FileName = "Torderel.Sdd.Data.Institutions.xml";

        /// <summary>The found objects inside a &lt;Data&gt; element; null when none is found.</summary>
        internal static string Read(Request request)
        {
            var data = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName)).Root;
            var columns = data.Elements("Column").Where(c => (string)c.Attribute("element") == request.ElementName)
                              .ToDictionary(c => (string)c.Attribute("name"), c => (string)c.Attribute("field"));
            Func<string, string> field = name => columns.TryGetValue(name, out var mapped) ? mapped : name;
            var objects = data.Elements(request.ElementName);
            if (!string.IsNullOrWhiteSpace(request.Filter))
            {
                var filter = XElement.Parse(request.Filter);
                if (request.Collection)
                {
                    var expression = filter.Elements().FirstOrDefault(e => e.Name != "ShowColumns");
                    objects = objects.Where(o => expression == null || Matches(expression, o, field)).ToList();
                    var show = (string)filter.Element("ShowColumns")?.Attribute("list");
                    if (show != null)
                    {
                        objects = objects.Select(o => new XElement(o.Name, show.Split(',').Select(c => Field(o, field(c.Trim()))))).ToList();
                    }
                }
                else
                {
                    var key = filter.Name == "filter" ? "@Nr" : filter.Name == "bgsbtrnrfilter" ? field("INST.BTR_NR") : throw new NotSupportedException("Key list " + filter.Name + " is not supported.");
                    var keys = filter.Value.Split(';').Select(k => k.Trim().Split(',')).ToList();
                    objects = objects.Where(o => keys.Any(k => Value(o, key) == k[0] && Value(o, "@Nation") == k[1])).ToList();
                }
            }

            return objects.Any() ? new XElement("Data", objects).ToString() : null;
        }

        private static bool Matches(XElement expression, XElement dataObject, Func<string, string> field)
        {
            Func<XElement, string> term = t => t.Name == "Field" ? Value(dataObject, field((string)t.Attribute("name"))) : (string)t.Attribute("value");
            var operation = ((string)expression.Attribute("operator"))?.Trim().ToUpperInvariant();
            switch (expression.Name.LocalName)
            {
                case "BooleanExpression" when operation == "AND":
                    return expression.Elements().All(e => Matches(e, dataObject, field));
                case "BooleanExpression" when operation == "OR":
                    return expression.Elements().Any(e => Matches(e, dataObject, field));
                case "ComparisonExpression" when operation == "EQUALS":
                    return term(expression.Element("LeftOperand").Elements().First()) == term(expression.Element("RightOperand").Elements().First());
                case "ComparisonExpression" when operation == "GREATER":
                    return string.CompareOrdinal(term(expression.Element("LeftOperand").Elements().First()), term(expression.Element("RightOperand").Elements().First())) > 0;
                case "InExpression":
                    return expression.Element("In").Elements().Select(term).Contains(term(expression.Element("Value").Elements().First()));
                default:
                    throw new NotSupportedException("Filter " + expression.Name + " " + operation + " is not supported.");
            }
        }

        private static XObject Field(XElement dataObject, string name)
        {
            return name.StartsWith("@") ? (XObject)dataObject.Attribute(name.Substring(1)) : dataObject.Element(name);
        }

        private static string Value(XElement dataObject, string name)
        {
            var found = Field(dataObject, name);
            return (found as XAttribute)?.Value ?? (found as XElement)?.Value;
        }
    }
}

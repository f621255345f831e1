/*
 * Stand-in for the payroll engine's work-order runner: how a work order's parameter travels in GenericCommand
 * and GenericResult between the work-order client and the runner, as its data contract's XML.
 */
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Torderel.Pws.LugW32Pro.WorkOrderModel
{
    /// <summary>A work order's parameter as it travels in GenericCommand and GenericResult: its data contract's XML.</summary>
    public static class WorkOrderParameter
    {
        public static string Serialize<T>(T parameter)
        {
            var text = new StringWriter(CultureInfo.InvariantCulture);
            using (var writer = XmlWriter.Create(text))
            {
                new DataContractSerializer(typeof(T)).WriteObject(writer, parameter);
            }
            return text.ToString();
        }

        public static T Deserialize<T>(string text)
        {
            using (var reader = XmlReader.Create(new StringReader(text)))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
            }
        }
    }
}

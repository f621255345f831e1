/*
 * Stand-in for the report service and its client plug-in ("Torderel.JasperReports.DFLService.Client"); the report
 * engine is not rebuilt. Connect registers the service in the work item that loads the plug-in. The service
 * renders a plain PDF: the report name as its title, the parameters, then one line per value of the JSON data
 * ("path: value"). A missing report name, missing data or data that is not JSON raise JasperReportException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.WorkItemModel;
using Torderel.JasperReports.DFLService.AppInterface.Exception;
using Torderel.JasperReports.DFLService.AppInterface.Interfaces;
using Torderel.JasperReports.DFLService.AppInterface.Types;

namespace Torderel.JasperReports.DFLService.Client
{
    public class ClientPlugIn : IPlugIn
    {
        private readonly WorkItem workItem;

        public ClientPlugIn(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void Connect()
        {
            this.workItem.Services.Add<IJasperService>(new ReportService());
        }

        public void Disconnect()
        {
        }
    }

    internal sealed class ReportService : IJasperService, IReportCreation
    {
        public IReportCreationContext GetReportCreationContext(ReportCreationContextType contextType)
        {
            return new ReportCreationContext();
        }

        public IReportCreationBatchContext GetReportCreationBatchContext(ReportCreationContextType contextType)
        {
            return new ReportCreationContext();
        }

        public IReportCreation GetReportCreationImplementation(ReportCreationType creationType)
        {
            return this;
        }

        public Stream CreateReport(IReportCreationContext context, IReportCreation reportCreation, ParameterPropertyList parameters)
        {
            return Render(context, ((ReportCreationContext)context).Data, parameters);
        }

        public Task<bool> CreateReportsAsync(IReportCreationBatchContext context, IEnumerable<IReportCreationDataContext> dataContexts, IReportCreation reportCreation, Action<IReportCreationResultContext> callback)
        {
            return Task.Run(() =>
            {
                var allCreated = true;
                foreach (ReportCreationContext data in dataContexts)
                {
                    var watch = Stopwatch.StartNew();
                    var result = new ReportCreationResult { RequestGuid = context.RequestGuid, RequestRunningNumber = data.RequestRunningNumber };
                    try
                    {
                        result.ReportStream = Render(context, data.Data, data.ReportAdditionalParameters);
                        result.ReportCreatedSuccessfully = true;
                    }
                    catch (JasperReportException)
                    {
                        allCreated = false;
                    }

                    result.ReportCreationTimespan = watch.Elapsed;
                    callback(result);
                }

                return allCreated;
            });
        }

        private static Stream Render(IReportCreationContext context, Stream data, ParameterPropertyList parameters)
        {
            if (string.IsNullOrWhiteSpace(context.MasterReportName))
            {
                throw new JasperReportException("No master report name given.");
            }

            if (data == null)
            {
                throw new JasperReportException("No report data given.");
            }

            JToken json;
            try
            {
                json = JToken.Parse(new StreamReader(data, Encoding.UTF8, true, 4096, true).ReadToEnd());
            }
            catch (JsonReaderException e)
            {
                throw new JasperReportException("The report data is not JSON: " + e.Message);
            }

            var lines = new List<string>();
            lines.AddRange((parameters ?? new ParameterPropertyList()).Select(p => p.Name + ": " + p.Value));
            lines.Add(string.Empty);
            var values = json is JContainer container ? container.Descendants().OfType<JValue>() : new[] { (JValue)json };
            lines.AddRange(values.Select(v => v.Path + ": " + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
            return new MemoryStream(Pdf.Write(context.MasterReportName, lines));
        }
    }

    /// <summary>Writes a PDF of A4 pages in Helvetica: a title on the first page, then the lines, 60 to a page.</summary>
    internal static class Pdf
    {
        private const int LinesPerPage = 60;

        public static byte[] Write(string title, IList<string> lines)
        {
            var pages = new List<string>();
            for (var start = 0; start == 0 || start < lines.Count; start += LinesPerPage)
            {
                var text = new StringBuilder("BT /F1 10 Tf 12 TL 50 800 Td");
                if (start == 0)
                {
                    text.Append(" /F1 14 Tf (" + Escape(title) + ") Tj T* T* /F1 10 Tf");
                }

                foreach (var line in lines.Skip(start).Take(LinesPerPage))
                {
                    text.Append(" (" + Escape(line) + ") Tj T*");
                }

                pages.Add(text.Append(" ET").ToString());
            }

            // Objects: 1 catalog, 2 page tree, 3 font, then per page its page object and its content stream.
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            };
            var encoding = Encoding.GetEncoding(1252);
            foreach (var page in pages)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                objects.Add("<< /Length " + encoding.GetByteCount(page) + " >>\nstream\n" + page + "\nendstream");
            }

            var output = new MemoryStream();
            var offsets = new List<long>();
            Action<string> write = s => { var bytes = encoding.GetBytes(s); output.Write(bytes, 0, bytes.Length); };
            write("%PDF-1.4\n");
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Length);
                write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }

            var xref = output.Length;
            write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n")));
            write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return output.ToArray();
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }
    }

    internal sealed class ReportCreationContext : IReportCreationBatchContext, IReportCreationDataContext
    {
        private long runningNumbers;

        public string MasterReportName { get; set; }

        public string MasterReportPath { get; set; }

        public string SubReportDirectory { get; set; }

        public ReportOutputFormat ReportOutputFormat { get; set; }

        public IDictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public string RequestGuid { get; } = Guid.NewGuid().ToString();

        public long RequestRunningNumber { get; private set; }

        public ParameterPropertyList ReportAdditionalParameters { get; set; }

        public Stream Data { get; private set; }

        public void SetData(Stream data)
        {
            this.Data = data;
        }

        public IReportCreationDataContext CreateReportCreationDataContext()
        {
            return new ReportCreationContext { RequestRunningNumber = ++this.runningNumbers };
        }

        public void Dispose()
        {
        }

        public override string ToString()
        {
            return "report " + this.MasterReportName + " (" + this.MasterReportPath + ", sub reports " + this.SubReportDirectory + ", " + this.ReportOutputFormat + ") "
                   + string.Join(", ", this.Properties.Select(p => p.Key + "=" + p.Value));
        }
    }

    internal sealed class ReportCreationResult : IReportCreationResultContext
    {
        public string RequestGuid { get; set; }

        public long RequestRunningNumber { get; set; }

        public bool ReportCreatedSuccessfully { get; set; }

        public TimeSpan ReportCreationTimespan { get; set; }

        public Stream ReportStream { get; set; }
    }
}

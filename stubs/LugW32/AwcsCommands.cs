/*
 * Host commands of 004 (reports): the native program builds the report settings and meta info and calls
 * JasperService.StartJasperInvocation.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.Pws.Lug.Awcs.ClassMapping;
using Torderel.Pws.Lug.Awcs.Jasper;

namespace LugW32
{
    internal static partial class Program
    {
        [Command("report", "<save|open> <report name> <JSON file> <export folder> <consultant> <client> <MM.YYYY> [parameter=value ...] - creates a PDF report; an empty JSON file word gives no data")]
        private static void Report(string[] args)
        {
            var json = args[2].Length == 0 ? null : new MemoryStream(File.ReadAllBytes(args[2]));
            var settings = new JasperReportSettings(args[1], json, string.Empty, string.Empty, string.Empty);
            foreach (var parameter in args.Skip(7).Select(a => a.Split(new[] { '=' }, 2)))
            {
                settings.AddJsonParameter(parameter[0], parameter.Length > 1 ? parameter[1] : string.Empty);
            }

            var mode = args[0] == "open" ? OutputMode.OpenPDF : OutputMode.SaveToFile;
            var metaInfo = new JasperMetaInfo((int)mode, args[4], args[5], args[6], string.Empty, args[1], args[3]);
            var messages = settings.ErrorMessages;
            try
            {
                var pdf = new JasperService().StartJasperInvocation(settings, ref messages, metaInfo);
                Console.WriteLine(pdf == null ? "no report" : "report " + metaInfo.FileName + ": " + pdf.Length + " bytes");
            }
            finally
            {
                Console.WriteLine("messages:" + messages);
            }
        }
    }
}

/*
 * Host commands of 011 (data exchange): the data-exchange client's part. The client takes the service that the
 * data-exchange plug-in registers (IDataExchangeService) from the root work item, initialises it once for the
 * run (uninitialises it at the end), and sends read requests (resources by name, a resource's additional
 * parameters after "=", separated by commas) and write requests (a resource, client unless another is named,
 * whose content is the JSON of a file); each command prints the request's result code and its JSON.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.PwsBasis.DxClient.Lohn.Interface;

namespace LugW32
{
    internal static partial class Program
    {
        private static IDataExchangeService dataExchangeService;

        private static IDataExchangeService DataExchangeService
        {
            get
            {
                if (dataExchangeService == null)
                {
                    dataExchangeService = DflApplication.GlobalRootWorkItem.Services.Get<IDataExchangeService>(true);
                    dataExchangeService.Initialize(new RequestParameter());
                    AppDomain.CurrentDomain.ProcessExit += (sender, e) => dataExchangeService.Uninitialize(new RequestParameter());
                }

                return dataExchangeService;
            }
        }

        [Command("dx-read", "<consultant> <client> <resource>[=<parameter>,...] ... - reads the resources of the client")]
        private static void DataExchangeRead(string[] args)
        {
            var request = new ReadRequestParameter
            {
                ConsultantNumber = int.Parse(args[0]),
                ClientNumber = int.Parse(args[1]),
                Resources = args.Skip(2).Select(ParseResource).ToList()
            };
            PrintResult(DataExchangeService.Read(request));
        }

        [Command("dx-write", "<JSON file> [resource] - writes the client of the file (as resource client unless named)")]
        private static void DataExchangeWrite(string[] args)
        {
            var request = new WriteRequestParameter
            {
                Resources = new[] { new RequestedResource { Name = args.Length > 1 ? args[1] : "client", Content = File.ReadAllText(args[0]) } }
            };
            PrintResult(DataExchangeService.Write(request));
        }

        /// <summary>A resource word: its name, then after "=" its additional parameters, separated by commas.</summary>
        private static RequestedResource ParseResource(string word)
        {
            var parts = word.Split(new[] { '=' }, 2);
            var resource = new RequestedResource { Name = parts[0] };
            var values = parts.Length > 1 ? parts[1].Split(',') : new string[0];
            for (var i = 0; i < values.Length; i++)
            {
                resource.AdditionalParameters.Add("parameter" + (i + 1), values[i]);
            }

            return resource;
        }

        private static void PrintResult(RequestResult result)
        {
            Console.WriteLine(result.StatusCode + ": " + result.ContentJson);
        }
    }
}

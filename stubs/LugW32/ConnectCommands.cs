/*
 * The REST service-bus host's part for the Connect plug-in (the host itself is not rebuilt). It loads the
 * plug-in's assemblies, builds its PlugIn through the work item (which injects the engine environment that
 * offers itself as a [Service]) and connects it once. A request is routed by the operations' [OperationContract]
 * routes; its path becomes the chain of resources ([RestResourceObject] segments, each with the id that follows
 * it and the one before as parent), a body is read into the last of them (its id from the path, else its own; the
 * resource's fields it names are the ones to write); of two operations on one route, the one of the request's API
 * version serves it. The operation, the request, its parameter and the chain go into the request's repository;
 * then the operation's steps run by their [WorkItem] names: the host's own productivity step (the client GUID's
 * data path, consultant and client number, from the engine data of the config database's data paths), local
 * steps, and remote steps through the crosscut service of their key, until a step stops the request (a step that
 * throws ends it erroneous). The answer is the request's state, its process messages and, when it was not
 * stopped, the result of the operation's type, as JSON in the API's snake-case names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Torderel.ConfigDB;
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Extensions;
using Torderel.Connect.Contracts.Parameters;
using Torderel.Connect.Contracts.Rest;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.ServiceBus.Crosscut;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.Cnet;

namespace LugW32
{
    internal static partial class Program
    {
        [Command("connect", "METHOD PATH [JSON-FILE] - runs a request of the Connect plug-in, e.g. GET hr/v1/clients/{client-guid}/employees (query: ?reference-date=yyyy-MM-dd), and prints its answer")]
        private static void Connect(string[] args)
        {
            var body = args.Length > 2 ? File.ReadAllText(args[2]) : null;
            Console.WriteLine(ConnectHost.Run((OperationMethod)Enum.Parse(typeof(OperationMethod), args[0], true), args[1], body));
        }
    }

    internal static class ConnectHost
    {
        /// <summary>The plug-in's assemblies as the host deploys them: its engine environment, its business part and its operations.</summary>
        private static readonly string[] PlugInAssemblies = { "Torderel.Pws.Lug.GenericDataExchange", "Torderel.Pws.Lug.ConnectPlugIn.Business", "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector" };

        private const string PlugInType = "Torderel.Pws.Lug.ConnectPlugIn.Business.PlugIn";

        private const string ProductivityStep = "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

        private static readonly Lazy<Type[]> Types = new Lazy<Type[]>(LoadPlugIn);

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() },
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.Indented,
            Converters = { new Newtonsoft.Json.Converters.StringEnumConverter() },
        };

        /// <summary>Runs one request; the answer as JSON.</summary>
        public static string Run(OperationMethod method, string path, string body)
        {
            var query = path.Contains("?") ? path.Substring(path.IndexOf('?') + 1) : string.Empty;
            var segments = path.Split('?')[0].Trim('/').Split('/');
            if (segments.Length < 3)
            {
                throw new ArgumentException("A path names the domain, the version and the route: " + path);
            }

            string domain = segments[0], version = segments[1];
            var route = segments.Skip(2).ToArray();
            // Of two operations on one route, the one of the version's API ([ApiVersion]) serves it.
            var operationType = Types.Value.Where(t => t.GetCustomAttributes<OperationContractAttribute>().Any(a => a.Method == method && a.Domain == domain && a.Version == version && Matches(a.Route, route)))
                                     .OrderByDescending(t => t.GetCustomAttributes().Any(a => a.GetType().Name == "ApiVersionAttribute" && "v" + a.GetType().GetProperty("Version").GetValue(a) == version))
                                     .FirstOrDefault();
            if (operationType == null)
            {
                return Answer("NotFound", null, "No operation serves " + method.ToString().ToUpperInvariant() + " " + path + ".");
            }

            var operation = (TorderelConnectOperation)Activator.CreateInstance(operationType);
            var repository = new Repository();
            var request = new Request();
            var parameter = new Parameter();
            foreach (var pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(new[] { '=' }, 2)))
            {
                parameter.CustomParameters[Uri.UnescapeDataString(pair[0])] = pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : string.Empty;
            }

            parameter.RequestMode = parameter.CustomParameters.ContainsKey("reference-date") ? RequestMode.HistoricalData : RequestMode.Entries;
            operation.Context = Chain(domain, version, route, body, parameter, repository);
            repository.Store(operation);
            repository.Store(request);
            repository.Store(parameter);
            foreach (var name in operation.GetProcessStepNames())
            {
                if (request.State != RequestState.Processing)
                {
                    break;
                }

                try
                {
                    RunStep(name, repository, request);
                }
                catch (Exception exception)
                {
                    // A step that throws ends its request, not the host.
                    request.SetErroneous(exception.GetBaseException());
                }
            }

            object result = null;
            if (request.State == RequestState.Processing && operation.ExpectedResultType != null && operation.ShouldWriteObjectOfExpectedTypeToResponse
                && repository.TryGetContent(operation.ExpectedResultType, out var contents))
            {
                result = operation is ListResourceOperation ? (object)contents.ToList() : contents.First();
            }

            return Answer(request.State.ToString(), result, request.State == RequestState.Erroneous ? request.Error?.Message : null, request.GetTorderelConnectOperationResult().ProcessMessages);
        }

        private static void RunStep(string name, IRepository repository, Request request)
        {
            if (name == ProductivityStep)
            {
                FillProductivities(repository);
                return;
            }

            var stepType = Types.Value.FirstOrDefault(t => t.GetCustomAttribute<WorkItemAttribute>()?.Name == name)
                           ?? throw new InvalidOperationException("No step " + name + ".");
            var step = DflApplication.GlobalRootWorkItem.BuildUp(stepType);
            if (step is BaseProcessStep local)
            {
                local.Repository = repository;
                local.CurrentRequest = request;
                local.Execute(new Acknowledgement());
            }
            else
            {
                var remote = (RemoteProcessStep)step;
                var serviceType = Types.Value.First(t => t.GetCustomAttributes<RemoteServiceAttribute>().Any(a => a.ServiceType == typeof(ICrosscutService) && a.Name == remote.RemoteServiceKey));
                ((ICrosscutService)DflApplication.GlobalRootWorkItem.BuildUp(serviceType)).Execute(remote, repository);
            }
        }

        /// <summary>
        /// The host's productivity step: each target productivity of the client GUID gets the data path (the GUID of
        /// a DATABASE directory of the config database) whose engine data holds a client with that GUID, and its
        /// consultant and client number; a target without a client GUID gets every client of the data paths.
        /// </summary>
        private static void FillProductivities(IRepository repository)
        {
            var initial = repository.GetSingularContent<InitialProductivity>();
            var configDb = DflApplication.GlobalRootWorkItem.Services.Get<IConfigDBManager>(true).ConfigDB;
            var dataPaths = XDocument.Load(ConfigDBManager.FilePath).Root.Elements("Component").Elements("DataCategory")
                                     .Where(c => (string)c.Attribute("name") == "DATABASE").Elements("Directory").Select(d => (string)d.Attribute("guid")).Where(g => g != null)
                                     .Select(g => new { Guid = new Guid(g), File = Path.Combine(configDb.GetAvailableDirectory(g).Path, "LugEngine.json") })
                                     .Select(d => new { d.Guid, Clients = File.Exists(d.File) ? JObject.Parse(File.ReadAllText(d.File))["Records"]?["Mandant"] ?? new JArray() : new JArray() })
                                     .ToList();
            var found = new List<TargetProductivity>();
            foreach (var target in initial.TargetProductivities)
            {
                foreach (var dataPath in dataPaths)
                {
                    // A client without a central GUID has no productivity; the plug-in reports it when it reads it.
                    foreach (var client in dataPath.Clients.Where(c => (string)c["Values"]?["ZMSD_Guid"] != null && (target.ClientGuid == Guid.Empty || string.Equals((string)c["Values"]["ZMSD_Guid"], target.ClientGuid.ToString(), StringComparison.OrdinalIgnoreCase))))
                    {
                        found.Add(new TargetProductivity(target.ProgramNumber)
                        {
                            ClientGuid = new Guid((string)client["Values"]["ZMSD_Guid"]),
                            DataPathGuid = dataPath.Guid,
                            ConsultantNumber = (int)client["Values"]["Beraternr"],
                            ClientNumber = (int)client["Values"]["MDT_Nr"],
                        });
                    }
                }
            }

            initial.TargetProductivities = found;
        }

        /// <summary>The resources of the route, each with its id and the one before as parent; a body is read into the last.</summary>
        private static ServiceBusObject Chain(string domain, string version, string[] route, string body, Parameter parameter, IRepository repository)
        {
            ServiceBusObject parent = null;
            for (var i = 0; i < route.Length; i++)
            {
                var type = Types.Value.First(t => t.GetCustomAttributes<RestResourceObjectAttribute>().Any(a => a.Domain == domain && a.Version == version && a.Name == route[i]));
                var id = i + 1 < route.Length ? Uri.UnescapeDataString(route[++i]) : null;
                var last = i + 1 >= route.Length;
                ServiceBusObject resource;
                if (last && body != null)
                {
                    var json = JObject.Parse(body);
                    resource = (ServiceBusObject)json.ToObject(type, JsonSerializer.Create(JsonSettings));
                    parameter.PropertiesToWrite = new PropertiesToWrite(type.GetProperties().Where(p => p.DeclaringType == type && json.Property(StringExtensions.ToSnakeCase(p.Name)) != null).Select(p => p.Name));
                }
                else
                {
                    resource = (ServiceBusObject)Activator.CreateInstance(type);
                }

                resource.Id = id ?? resource.Id;
                resource.Parent = parent;
                repository.Store(resource);
                parent = resource;
            }

            return parent;
        }

        private static bool Matches(string template, string[] route)
        {
            var parts = template.Trim('/').Split('/');
            return parts.Length == route.Length && parts.Zip(route, (p, r) => p.StartsWith("{", StringComparison.Ordinal) || p == r).All(m => m);
        }

        private static string Answer(string state, object result, string error, IEnumerable messages = null)
        {
            return JsonConvert.SerializeObject(new { State = state, Error = error, Result = result, Messages = messages }, JsonSettings);
        }

        /// <summary>Loads the plug-in's assemblies and connects its PlugIn (disconnected when the process ends); their types.</summary>
        private static Type[] LoadPlugIn()
        {
            var assemblies = PlugInAssemblies.Select(name => Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll"))).ToList();
            var types = assemblies.Concat(assemblies.SelectMany(a => a.GetReferencedAssemblies()).Where(a => a.Name.StartsWith("Torderel.Pws.Lug.", StringComparison.Ordinal)).Select(Assembly.Load))
                                  .Distinct().SelectMany(a => a.GetTypes()).ToArray();
            var plugIn = (IPlugIn)DflApplication.GlobalRootWorkItem.BuildUp(types.First(t => t.FullName == PlugInType));
            plugIn.Connect();
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => plugIn.Disconnect();
            return types;
        }
    }
}

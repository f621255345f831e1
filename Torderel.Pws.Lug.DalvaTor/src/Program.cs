/*
 * Entry point of the helper: Main runs the shell application and then returns the stored
 * ReturnCode number as the process exit code. The overridden Start first reads the service base
 * address and timeout from the runtime config of the first registered candidate component. It then
 * attaches a RestApiFacade to the pipe server and runs it until the client is done. After a
 * remote-service communication error the pipe still serves its client with NoRZConnection, while
 * any other setup failure shuts the pipe down and terminates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Torderel.ConfigDB;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.RemoteServiceModel;

namespace Torderel.Pws.Lug.DalvaTor
{
    internal enum RequestType
    {
        None,
        GetMeta,
        DownloadFile,
        UploadInfo,
        DeleteFile
    }

    internal class Program : ShellApplication<UIWorkItem>
    {
        private const string RuntimeConfigFileName = "Torderel.Pws.Lug.DalvaTor.exe.config";
        /// <summary>
        /// Static so Main can read it after Run returns; RunPipeServer and SetMainUri write it.
        /// </summary>
        private static ReturnCode _returnCode;

        private readonly PipeServer _pipeServer;

        private Program(IReadOnlyList<string> args)
        {
            // The first argument becomes the pipe-name suffix, and without one a fresh Guid is
            // used.
            var pipeNameSuffix = args.Count > 0 ? args[0] : Guid.NewGuid().ToString();
            _pipeServer = new PipeServer(pipeNameSuffix);
        }

        /// <summary>
        /// Milliseconds, used for both the pipe waits and the HttpClient timeout; it stays 0 when
        /// the config has no numeric Timeout entry.
        /// </summary>
        public static int Timeout { get; set; }
        public static string MainUri { get; set; }
        public static string LuGComponent { get; private set; }
        /// <summary>
        /// Fixed values passed to the permission check together with LuGComponent.
        /// </summary>
        public static int SubSys => 51;
        public static int SerNo => 1;

        [STAThread]
        private static int Main(string[] args)
        {
            new Program(args).Run();
            // The exit code equals the ReturnCode number.
            return (int)_returnCode;
        }

        protected override void Start()
        {
            Tracer.TraceManager.TraceLevel = Level.Error;

            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, null))
            {
                try
                {
                    SetMainUri();
                    SetPipeServerRestFacade();

                    RunPipeServer();
                }
                catch (RemoteServiceCommunicationException)
                {
                    // The pipe still serves its client, answering with NoRZConnection.
                    _pipeServer.ReturnCode = ReturnCode.NoRZConnection;
                    RunPipeServer();
                }
                catch (Exception e)
                {
                    Tracer.ErrorException(TraceCategories.Error, e);
                    // ShutDown also copes with a pipe that was never created.
                    _pipeServer.ShutDown();
                    Terminate();
                }
            }
        }

        private void RunPipeServer()
        {
            _returnCode = _pipeServer.Run();
        }

        private void SetPipeServerRestFacade()
        {
            // AddNew lets the work item build RestApiService and inject its IRestClientFactory
            // before the facade creates the HttpClient.
            _pipeServer.RestFacade = new RestApiFacade(RootWorkItem.Items.AddNew<RestApiService>());
        }

        private void SetMainUri()
        {
            Tracer.TraceManager.TraceLevel = Level.Error;
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, null))
            {
                // Candidates are tried in this order, and the first one the config database
                // returns decides both the config folder and LuGComponent.
                string[] components =
                {
                    "P0000000", "P0000033"
                };
                string runtimeConfig = null;

                foreach (var component in components)
                {
                    try
                    {
                        var configComponent = RootWorkItem.Services.Get<IConfigDBManager>(true)
                                                                  .ConfigDB.GetComponent(component);
                        if (configComponent == null)
                        {
                            continue;
                        }

                        // The first non-null of ProgPath, ConfigPath and InstallLocation is the
                        // folder; if all three are null, Path.Combine throws and the next
                        // candidate is tried.
                        runtimeConfig =
                            Path.Combine(
                                configComponent.ProgPath ?? configComponent.ConfigPath ?? configComponent.InstallLocation,
                                RuntimeConfigFileName);
                        LuGComponent = component;
                        break;
                    }
                    catch (Exception)
                    {
                        // Not found on this combination of Product & Version
                    }
                }

                // File.Exists returns false for null, so finding no component also ends here.
                if (!File.Exists(runtimeConfig))
                {
                    throw new FileLoadException("Torderel.Pws.Lug.DalvaTor.exe.config not found");
                }

                var document = new XmlDocument();
                document.Load(runtimeConfig);

                // The first customParameter element whose key is ApiHost supplies MainUri.
                foreach (XmlNode variable in document.GetElementsByTagName("customParameter"))
                {
                    if (variable.Attributes != null && variable.Attributes["key"].Value.Equals("ApiHost"))
                    {
                        MainUri = variable.Attributes["value"].Value;
                        break;
                    }
                }

                if (string.IsNullOrEmpty(MainUri))
                {
                    _returnCode = ReturnCode.WrongMainUri;
                    throw new InvalidDataException("Main Uri not found in Torderel.Pws.Lug.DalvaTor.exe.config");
                }


                // Timeout is looked up under customConfigurations, a different tag from ApiHost; a
                // non-numeric value stops the search and keeps the previous Timeout.
                foreach (XmlNode variable in document.GetElementsByTagName("customConfigurations"))
                {
                    if (variable.Attributes != null && variable.Attributes["key"].Value.Equals("Timeout"))
                    {
                        if (!int.TryParse(variable.Attributes["value"].Value, out var timeout))
                        {
                            break;
                        }

                        Timeout = timeout;
                        break;
                    }
                }

                // Rejects a missing, zero or negative value, for example -5.
                if (Timeout <= 0)
                {
                    _returnCode = ReturnCode.MissingParameter;
                    throw new InvalidDataException("Timeout not found in Torderel.Pws.Lug.DalvaTor.exe.config");
                }
            }
        }
    }
}

/*
 * Wraps the document service's REST endpoints in blocking methods for the facade. Each public
 * method runs its async counterpart on a worker task and waits for it. Each async method builds
 * the URL from Program.MainUri and the zero-padded consultant and client numbers, adds the same
 * two headers and sends through SendRequestAsync. SendRequestAsync turns any status other than 200
 * or 204 into an exception carrying the response body. The listing and download calls copy the
 * response stream into a file at the given path. CreateHttpClient must run first, because every
 * request uses the client it stores.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.RemoteServiceModel;

namespace Torderel.Pws.Lug.DalvaTor
{
    /// <summary>
    /// RestService for the dco PWS.
    /// Provides functions for:
    /// Content listing/metadata (GetMetaData)
    ///     GET clients/{consultantNr}-{clientNr}/files
    /// Download (DownloadFile)
    ///     GET clients/{consultantNr}-{clientNr}/files/{fileId}
    /// Upload info (UploadInfo)
    ///     PUT clients/{consultantNr}-{clientNr}/jobs/{jobId}
    /// Delete (DeleteFile)
    ///     DELETE clients/{consultantNr}-{clientNr}/files/{fileId}
    /// </summary>
    internal class RestApiService
    {
        /// <summary>
        /// Name under which the injected factory hands out the configured HttpClient.
        /// </summary>
        private const string HttpClientName = "dco-pws";

        /// <summary>
        /// Example: consultant 4711 and client 12 are written as 0004711-00012; numbers longer than
        /// the format are written in full.
        /// </summary>
        private const string ConsultantNumberFormat = "0000000";
        private const string ClientNumberFormat = "00000";

        private IRestClientFactory RestClientFactory { get; }

        private HttpClient Client { get; set; }

        /// <summary>
        /// Built by the framework's object builder, which supplies the factory as a remote-service
        /// dependency when Program calls RootWorkItem.Items.AddNew.
        /// </summary>
        [InjectionConstructor]
        public RestApiService([RemoteServiceDependency] IRestClientFactory restClientFactory)
        {
            RestClientFactory = restClientFactory;
        }

        public void CreateHttpClient()
        {
            Client = RestClientFactory.GetClient(HttpClientName);
            // Program.Timeout is read as milliseconds, the same unit the pipe waits use.
            // SetMainUri must have loaded it, and a value of 0 makes the HttpClient.Timeout setter
            // throw.
            Client.Timeout = TimeSpan.FromMilliseconds(Program.Timeout);
        }

        public void GetMetaData(int consultantNumber, int clientNumber, string path)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, consultantNumber, clientNumber, path))
            {
                try
                {
                    Task.Run(async () =>
                    {
                        // The file is created or truncated before the request is sent, so a failed
                        // request still leaves an empty file at path.
                        using (var file = File.Create(path))
                        {
                            (await GetMetaDataAsync(consultantNumber, clientNumber)).CopyTo(file);
                        }
                    }).Wait();
                }
                catch (Exception e)
                {
                    // Wait wraps failures in an AggregateException; only an exception that carries
                    // an inner exception is rethrown, as that inner exception.
                    if (e.InnerException != null)
                    {
                        throw e.InnerException;
                    }
                }
            }
        }

        public void DownloadFile(int consultantNumber, int clientNumber, int fileId, string path)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, consultantNumber, clientNumber, fileId, path))
            {
                // Failures leave this method still wrapped in the AggregateException thrown by
                // Wait.
                Task.Run(async () =>
                {
                    using (var file = File.Create(path))
                    {
                        (await DownloadFileAsync(consultantNumber, clientNumber, fileId)).CopyTo(file);
                    }
                }).Wait();
            }
        }

        public void UploadInfo(int consultantNumber, int clientNumber, string jobId, string stateType)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, consultantNumber, clientNumber, jobId, stateType))
            {
                Task.Run(async () => { await UploadInfoAsync(consultantNumber, clientNumber, jobId, stateType); })
                    .Wait();
            }
        }

        public void DeleteFile(int consultantNumber, int clientNumber, int fileId)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, consultantNumber, clientNumber, fileId))
            {
                Task.Run(async () => { await DeleteAsync(consultantNumber, clientNumber, fileId); }).Wait();
            }
        }

        private async Task<Stream> GetMetaDataAsync(int consultantNumber, int clientNumber)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, consultantNumber, clientNumber))
            {
                // Example for consultant 4711 and client 12: MainUri +
                // "clients/0004711-00012/files?target_system=lug". Because the text is
                // concatenated directly, MainUri must end with a slash to form a valid path.
                var path = Program.MainUri + "clients/" +
                           consultantNumber.ToString(ConsultantNumberFormat) +
                           "-" +
                           clientNumber.ToString(ClientNumberFormat) +
                           "/files?target_system=lug";
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(path)
                };
                request.Headers.Add("Security-Scopes", "torderel:all");
                request.Headers.Add("X-Requested-With", "Irrelevant");
                // The body stream is handed to the caller, which copies it into the file.
                return await (await SendRequestAsync(request)).Content.ReadAsStreamAsync();
            }
        }

        private async Task<Stream> DownloadFileAsync(int consultantNumber, int clientNumber, int fileId)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, consultantNumber, clientNumber, fileId))
            {
                var path = Program.MainUri +
                           "clients/" +
                           consultantNumber.ToString(ConsultantNumberFormat) +
                           "-" +
                           clientNumber.ToString(ClientNumberFormat) +
                           "/files/" +
                           fileId;

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(path)
                };

                request.Headers.Add("Security-Scopes", "torderel:all");
                request.Headers.Add("X-Requested-With", "Irrelevant");
                return await (await SendRequestAsync(request)).Content.ReadAsStreamAsync();
            }
        }

        private async Task<HttpResponseMessage> UploadInfoAsync(int consultantNumber,
            int clientNumber,
            string jobId,
            string stateType)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, consultantNumber, clientNumber, jobId))
            {
                var path = Program.MainUri +
                           "clients/" +
                           consultantNumber.ToString(ConsultantNumberFormat) +
                           "-" +
                           clientNumber.ToString(ClientNumberFormat) +
                           "/jobs/" +
                           jobId;
                // The JSON is built by concatenation, so jobId and the state name are inserted
                // verbatim, e.g. job 17 with state name X gives {"job_id":"17","state":"X"}.
                var payload = "{\"job_id\":\"" + jobId + "\",\"state\":\"" + stateType + "\"}";
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Put,
                    RequestUri = new Uri(path),
                    Content = new StringContent(payload, Encoding.UTF8, "application/json")
                };
                request.Headers.Add("Security-Scopes", "torderel:all");
                request.Headers.Add("X-Requested-With", "Irrelevant");
                // UploadInfo ignores the returned response; success is decided solely by the
                // status check in SendRequestAsync.
                return await SendRequestAsync(request);
            }
        }

        private async Task<HttpResponseMessage> DeleteAsync(int consultantNumber, int clientNumber, int fileId)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, consultantNumber, clientNumber, fileId))
            {
                var path = Program.MainUri +
                           "clients/" +
                           consultantNumber.ToString(ConsultantNumberFormat) +
                           "-" +
                           clientNumber.ToString(ClientNumberFormat) +
                           "/files/" +
                           fileId;
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Delete,
                    RequestUri = new Uri(path)
                };
                request.Headers.Add("Security-Scopes", "torderel:all");
                request.Headers.Add("X-Requested-With", "Irrelevant");
                return await SendRequestAsync(request);
            }
        }

        private async Task<HttpResponseMessage> SendRequestAsync(HttpRequestMessage request)
        {
            using (Tracer.TraceMethod(Level.Error, TraceCategories.Root, this, request))
            {
                var response = await Client.SendAsync(request);

                // Only 200 and 204 count as success; any other status, including 201, throws with
                // the response body as the message.
                if (!response.StatusCode.Equals(HttpStatusCode.OK) &&
                    !response.StatusCode.Equals(HttpStatusCode.NoContent))
                {
                    throw new Exception(await response.Content.ReadAsStringAsync());
                }

                return response;
            }
        }
    }
}

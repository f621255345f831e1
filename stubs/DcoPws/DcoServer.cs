/*
 * Stand-in for the data centre's REST file service ("dco PWS") that 016 DalvaTor forwards to. It listens on
 * 127.0.0.1 and keeps the files of each consultant and client in a folder:
 *   <folder>/<consultant 7 digits>-<client 5 digits>/files/<file id>_<name>   the files offered to the client
 *   <folder>/<consultant>-<client>/jobs/<job id>.json                     the last state reported for a job
 * and answers
 *   GET    clients/{c}-{m}/files        the list of the files as JSON: [{"file_id":1,"name":"a.xml","size":3,"created":"..."}]
 *   GET    clients/{c}-{m}/files/{id}   the file's content
 *   PUT    clients/{c}-{m}/jobs/{job}   body {"job_id":"<job>","state":"<state>"}: stores the job's state
 *   DELETE clients/{c}-{m}/files/{id}   deletes the file
 * A client folder, file or route that does not exist gets 404, a body that does not fit 400.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;

namespace DcoPws
{
    public sealed class DcoServer : IDisposable
    {
        private static readonly Regex Route = new Regex(@"^/clients/(\d{7}-\d{5})/(files|jobs)(?:/([^/]+))?$");

        private readonly HttpListener listener = new HttpListener();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();

        public DcoServer(int port, string folder)
        {
            this.Folder = Path.GetFullPath(folder);
            this.Address = "http://127.0.0.1:" + port + "/";
            this.listener.Prefixes.Add(this.Address);
        }

        public string Address { get; }

        public string Folder { get; }

        public void Start()
        {
            Directory.CreateDirectory(this.Folder);
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => this.Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                this.Handle(context.Request, response);
            }
            catch (Exception e)
            {
                Send(response, HttpStatusCode.BadRequest, Encoding.UTF8.GetBytes(e.Message), "text/plain");
            }

            response.Close();
        }

        private void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            var match = Route.Match(request.Url.AbsolutePath);
            var client = Path.Combine(this.Folder, match.Groups[1].Value);
            var kind = match.Groups[2].Value;
            var id = match.Groups[3].Success ? Uri.UnescapeDataString(match.Groups[3].Value) : null;
            var files = Path.Combine(client, "files");
            if (!match.Success || !Directory.Exists(client))
            {
                NotFound(response, request.Url.AbsolutePath);
            }
            else if (kind == "files" && id == null && request.HttpMethod == "GET")
            {
                var list = (Directory.Exists(files) ? Directory.GetFiles(files) : new string[0])
                           .Select(f => new FileInfo(f))
                           .Where(f => f.Name.Contains("_"))
                           .OrderBy(f => f.Name, StringComparer.Ordinal)
                           .Select(f => new Dictionary<string, object>
                           {
                               { "file_id", int.Parse(f.Name.Substring(0, f.Name.IndexOf('_')), CultureInfo.InvariantCulture) },
                               { "name", f.Name.Substring(f.Name.IndexOf('_') + 1) },
                               { "size", f.Length },
                               { "created", f.CreationTimeUtc.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture) },
                           });
                Send(response, HttpStatusCode.OK, Encoding.UTF8.GetBytes(this.json.Serialize(list)), "application/json");
            }
            else if (kind == "files" && id != null && id.All(char.IsDigit) && (request.HttpMethod == "GET" || request.HttpMethod == "DELETE"))
            {
                var file = Directory.Exists(files) ? Directory.GetFiles(files, id + "_*").FirstOrDefault() : null;
                if (file == null)
                {
                    NotFound(response, request.Url.AbsolutePath);
                }
                else if (request.HttpMethod == "DELETE")
                {
                    File.Delete(file);
                    response.StatusCode = (int)HttpStatusCode.NoContent;
                }
                else
                {
                    Send(response, HttpStatusCode.OK, File.ReadAllBytes(file), "application/octet-stream");
                }
            }
            else if (kind == "jobs" && id != null && request.HttpMethod == "PUT")
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                var job = this.json.Deserialize<Dictionary<string, object>>(body);
                if (!job.TryGetValue("job_id", out var jobId) || (jobId as string) != id || !(job.TryGetValue("state", out var state) && state is string))
                {
                    throw new InvalidDataException("The body must hold job_id " + id + " and a state.");
                }

                Directory.CreateDirectory(Path.Combine(client, "jobs"));
                File.WriteAllText(Path.Combine(client, "jobs", id + ".json"), body);
                response.StatusCode = (int)HttpStatusCode.NoContent;
            }
            else
            {
                NotFound(response, request.Url.AbsolutePath);
            }
        }

        private static void NotFound(HttpListenerResponse response, string path)
        {
            Send(response, HttpStatusCode.NotFound, Encoding.UTF8.GetBytes(path + " not found"), "text/plain");
        }

        private static void Send(HttpListenerResponse response, HttpStatusCode status, byte[] content, string contentType)
        {
            response.StatusCode = (int)status;
            response.ContentType = contentType;
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
        }
    }
}

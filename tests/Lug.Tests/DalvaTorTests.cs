/*
 * Tests the DalvaTor program end to end. One test runs the built executable with different config
 * files and checks its exit codes. The others drive RestApiFacade.ExecuteRequest in-process
 * against a local DcoServer that keeps consultant and client data as files in a fresh folder. Each
 * server-backed test calls StartService first, because that is where the static Program.MainUri
 * and Program.Timeout the facade uses get set. Assertions then check both the returned ReturnCode
 * and the files the server wrote, kept or removed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DcoPws;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.DalvaTor;
using Xunit;

namespace Lug.Tests
{
    /// <summary>016: DalvaTor's start, its requests through the facade and the REST service, against the data-centre stand-in.</summary>
    public class DalvaTorTests
    {
        /// <summary>
        /// Every server in these tests is created on this one port and disposed at the end of its
        /// test's using block.
        /// </summary>
        private const int Port = 18016;

        /// <summary>
        /// Runs once before any test in the class, so every request carries this component id. The
        /// permission entry in ClientWithoutPermissionIsRefused names the same id.
        /// </summary>
        static DalvaTorTests()
        {
            // SetMainUri sets the component on start; the tests don't start the pipe.
            typeof(Program).GetProperty(nameof(Program.LuGComponent)).SetValue(null, "P0000000");
        }

        /// <summary>The stand-in on the port of the tests' "dco-pws" setting, holding file 3 of consultant 4711, client 12.</summary>
        private static DcoServer StartService()
        {
            // Data sits under a consultant-client directory: consultant 4711 and client 12 become
            // "0004711-00012", zero-padded to seven and five digits.
            var service = new DcoServer(Port, Programs.NewFolder());
            Directory.CreateDirectory(Path.Combine(service.Folder, "0004711-00012", "files"));
            // The seven characters of "<lohn/>" are the size 7 that GetMetaWritesTheFileList
            // expects and the content DownloadFileWritesTheFile reads back.
            File.WriteAllText(Path.Combine(service.Folder, "0004711-00012", "files", "3_lohn.xml"), "<lohn/>");
            service.Start();
            // These are set before any facade is built, since building one already contacts the
            // service (see UnreachableServiceLeadsToNoRZConnection); 10000 here compares with 500
            // in the time-out test.
            Program.MainUri = service.Address;
            Program.Timeout = 10000;
            return service;
        }

        /// <summary>As Program joins them: the work item builds the service, the facade creates its client.</summary>
        private static RestApiFacade NewFacade()
        {
            // Each call builds a fresh UIWorkItem and service, so one Execute shares none of these
            // objects with the next.
            return new RestApiFacade(new UIWorkItem().Items.AddNew<RestApiService>());
        }

        private static ReturnCode Execute(string request)
        {
            // Splitting at single spaces makes each "-name:value" its own argument, so a value or
            // path containing a space would become two arguments.
            return NewFacade().ExecuteRequest(request.Split(' '));
        }

        [Fact]
        public void StartEndsWithTheReturnCodeAsExitCode()
        {
            var folder = Programs.NewFolder();
            var configDb = Path.Combine(folder, "configdb.xml");
            File.WriteAllText(configDb, "<ConfigDB><Component id='P0000033' progPath='.' /></ConfigDB>");
            var config = Path.Combine(folder, "Torderel.Pws.Lug.DalvaTor.exe.config");

            // Each step rewrites the config and reruns the program: an empty ApiHost ends with
            // WrongMainUri, while a host with Timeout -5 and a host alone both end with
            // MissingParameter.
            File.WriteAllText(config, "<configuration><customParameter key='ApiHost' value='' /></configuration>");
            Assert.Equal((int)ReturnCode.WrongMainUri, Programs.Run("Torderel.Pws.Lug.DalvaTor.exe", "test", configDb: configDb).ExitCode);
            File.WriteAllText(config, "<configuration><customParameter key='ApiHost' value='http://127.0.0.1:1/' /><customConfigurations key='Timeout' value='-5' /></configuration>");
            Assert.Equal((int)ReturnCode.MissingParameter, Programs.Run("Torderel.Pws.Lug.DalvaTor.exe", "test", configDb: configDb).ExitCode);
            File.WriteAllText(config, "<configuration><customParameter key='ApiHost' value='http://127.0.0.1:1/' /></configuration>");
            Assert.Equal((int)ReturnCode.MissingParameter, Programs.Run("Torderel.Pws.Lug.DalvaTor.exe", "test", configDb: configDb).ExitCode);

            // The shipped settings lead on to the pipe, which Mono can't create (README): ProcessFailed.
            var (exitCode, output) = Programs.Run("Torderel.Pws.Lug.DalvaTor.exe", "test");
            // The process output is the failure message, so a wrong exit code shows what the
            // program printed.
            Assert.True(exitCode == (int)ReturnCode.ProcessFailed, output);
            Assert.Contains("Exception: The method or operation is not implemented.", output);
        }

        [Fact]
        public void UnreachableServiceLeadsToNoRZConnection()
        {
            // Program.Start answers with NoRZConnection when setting up the facade throws this.
            Assert.Throws<RemoteServiceCommunicationException>(() => NewFacade());
        }

        [Fact]
        public void GetMetaWritesTheFileList()
        {
            using (var service = StartService())
            {
                var path = Path.Combine(service.Folder, "meta.json");

                Assert.Equal(ReturnCode.Success, Execute("-request:GetMeta -consultant:4711 -client:12 -path:" + path));
                // Only the start is compared, because more fields follow size; file_id 3 and name
                // lohn.xml come from the stored name "3_lohn.xml".
                Assert.StartsWith("[{\"file_id\":3,\"name\":\"lohn.xml\",\"size\":7,", File.ReadAllText(path));
            }
        }

        [Fact]
        public void DownloadFileWritesTheFile()
        {
            using (var service = StartService())
            {
                var path = Path.Combine(service.Folder, "lohn.xml");

                // -fileId:3 selects 3_lohn.xml, and -path names where the facade writes its
                // content.
                Assert.Equal(ReturnCode.Success, Execute("-request:DownloadFile -consultant:4711 -client:12 -fileId:3 -path:" + path));
                Assert.Equal("<lohn/>", File.ReadAllText(path));
            }
        }

        [Fact]
        public void UploadInfoSetsTheJobState()
        {
            using (var service = StartService())
            {
                Assert.Equal(ReturnCode.Success, Execute("-request:UploadInfo -consultant:4711 -client:12 -jobId:J17 -state:imported"));
                // The exact JSON text is compared, key order included, and the server stores it as
                // jobs/J17.json in the client's folder.
                Assert.Equal("{\"job_id\":\"J17\",\"state\":\"imported\"}", File.ReadAllText(Path.Combine(service.Folder, "0004711-00012", "jobs", "J17.json")));
            }
        }

        [Fact]
        public void DeleteFileRemovesTheFile()
        {
            using (var service = StartService())
            {
                // A later request on the same pipe names its own file: the id of an earlier one doesn't carry over.
                var facade = NewFacade();
                Assert.Equal(ReturnCode.Success, facade.ExecuteRequest(("-request:DownloadFile -consultant:4711 -client:12 -fileId:3 -path:" + Path.Combine(service.Folder, "3.xml")).Split(' ')));
                // The file is untouched after this MissingParameter, which shows nothing was sent
                // to the server.
                Assert.Equal(ReturnCode.MissingParameter, facade.ExecuteRequest("-request:DeleteFile -consultant:4711 -client:12".Split(' ')));
                Assert.True(File.Exists(Path.Combine(service.Folder, "0004711-00012", "files", "3_lohn.xml")));

                // A fresh facade given its own -fileId deletes the file.
                Assert.Equal(ReturnCode.Success, Execute("-request:DeleteFile -consultant:4711 -client:12 -fileId:3"));
                Assert.False(File.Exists(Path.Combine(service.Folder, "0004711-00012", "files", "3_lohn.xml")));
            }
        }

        [Fact]
        public void RequestsTheServiceRefusesFail()
        {
            using (var service = StartService())
            {
                // File 4 doesn't exist and client 13 has no folder on the server; a refused
                // request comes back as ProcessFailed, not as a parameter error.
                Assert.Equal(ReturnCode.ProcessFailed, Execute("-request:DownloadFile -consultant:4711 -client:12 -fileId:4 -path:" + Path.Combine(service.Folder, "4.xml")));
                Assert.Equal(ReturnCode.ProcessFailed, Execute("-request:DeleteFile -consultant:4711 -client:12 -fileId:4"));
                Assert.Equal(ReturnCode.ProcessFailed, Execute("-request:UploadInfo -consultant:4711 -client:13 -jobId:J17 -state:imported"));
            }
        }

        [Fact]
        public void ClientWithoutPermissionIsRefused()
        {
            var root = DflApplication.GlobalRootWorkItem;
            var configDb = Path.Combine(Programs.NewFolder(), "configdb.xml");
            // The only permission for this component and consultant 4711 names client 1, so client
            // 12 is refused.
            File.WriteAllText(configDb, "<ConfigDB><Permissions><Permission component='P0000000' consultant='4711' client='1' /></Permissions></ConfigDB>");
            using (var service = StartService())
            {
                // The variable is process-wide, so it is cleared in finally even when the
                // assertion throws.
                Environment.SetEnvironmentVariable("LUG_CONFIGDB", configDb);
                try
                {
                    Assert.Equal(ReturnCode.NoPermission, Execute("-request:DeleteFile -consultant:4711 -client:12 -fileId:3"));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("LUG_CONFIGDB", null);
                }

                // NoPermission is returned before anything is deleted: the file is still there.
                Assert.True(File.Exists(Path.Combine(service.Folder, "0004711-00012", "files", "3_lohn.xml")));
            }
        }

        [Fact]
        public void EachRequestOptionIsParsedAndChecked()
        {
            using (var service = StartService())
            {
                // Request names and option names are case-sensitive ("getmeta", "-Path"), and a
                // numeric request such as 99 is rejected. Non-numeric consultant, client or
                // fileId, a state of "done", and an option without ":value" all give
                // WrongParameter. Leaving out any option the request needs gives MissingParameter.
                var cases = new[]
                {
                    ("-request:getmeta -consultant:4711 -client:12 -path:x", ReturnCode.WrongParameter),
                    ("-request:99 -consultant:4711 -client:12", ReturnCode.WrongParameter),
                    ("-request:GetMeta -consultant:x -client:12 -path:x", ReturnCode.WrongParameter),
                    ("-request:GetMeta -consultant:4711 -client:x -path:x", ReturnCode.WrongParameter),
                    ("-request:DeleteFile -consultant:4711 -client:12 -fileId:x", ReturnCode.WrongParameter),
                    ("-request:UploadInfo -consultant:4711 -client:12 -jobId:J1 -state:done", ReturnCode.WrongParameter),
                    ("-request:GetMeta -consultant:4711 -client:12 -Path:x", ReturnCode.WrongParameter),
                    ("-request:GetMeta -consultant:4711 -client:12 -path", ReturnCode.WrongParameter),
                    ("-consultant:4711 -client:12 -path:x", ReturnCode.MissingParameter),
                    ("-request:GetMeta -client:12 -path:x", ReturnCode.MissingParameter),
                    ("-request:GetMeta -consultant:4711 -path:x", ReturnCode.MissingParameter),
                    ("-request:GetMeta -consultant:4711 -client:12", ReturnCode.MissingParameter),
                    ("-request:DownloadFile -consultant:4711 -client:12 -path:x", ReturnCode.MissingParameter),
                    ("-request:UploadInfo -consultant:4711 -client:12 -state:imported", ReturnCode.MissingParameter),
                    ("-request:UploadInfo -consultant:4711 -client:12 -jobId:J1", ReturnCode.MissingParameter),
                };
                foreach (var (request, expected) in cases)
                {
                    // The request text is the failure message, so a failing case names itself.
                    Assert.True(expected == Execute(request), request);
                }

                // The path is split at its first colon only.
                var path = Path.Combine(service.Folder, "a:b.json");
                // The path holds a colon after the one ending "-path", and the file appearing at
                // exactly that path shows the rest was kept whole.
                Assert.Equal(ReturnCode.Success, Execute("-request:DownloadFile -consultant:4711 -client:12 -fileId:3 -path:" + path));
                Assert.True(File.Exists(path));
            }
        }

        [Fact]
        public void ServiceThatDoesNotAnswerInTimeFailsTheRequest()
        {
            using (var service = StartService())
            {
                // Port 0 lets the system pick a free port; the listener never accepts or answers,
                // so the request can only end through the timeout.
                var silent = new TcpListener(IPAddress.Loopback, 0);
                silent.Start();
                try
                {
                    // The DcoServer keeps running but is no longer addressed; its folder only
                    // supplies the output path.
                    Program.MainUri = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/";
                    Program.Timeout = 500;
                    var watch = Stopwatch.StartNew();

                    Assert.Equal(ReturnCode.ProcessFailed, Execute("-request:GetMeta -consultant:4711 -client:12 -path:" + Path.Combine(service.Folder, "meta.json")));
                    // 5000 ms leaves room above the 500 ms timeout while staying well below
                    // StartService's 10000, which shows Program.Timeout was applied.
                    Assert.True(watch.ElapsedMilliseconds < 5000);
                }
                finally
                {
                    // Stopping in finally frees the port even when an assertion fails.
                    silent.Stop();
                }
            }
        }
    }
}

/*
 * Checks the application's start and its helper code. Some tests run LugW32.exe or FCKA.exe
 * through Programs.Run and check their output or the folders they leave behind. The others call
 * the library in the same process. GlobalRootWorkItem and the trace listeners are static and are
 * shared with the rest of the test run, so a test that changes them has to restore them.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Torderel.ConfigDB;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Basis.IamHelper;
using Torderel.Pws.Lug.Cnet;
using Xunit;

namespace Lug.Tests
{
    /// <summary>021: the application's start, its plug-ins and helpers; 005: FCKA.</summary>
    public class StartTests
    {
        [Fact]
        public void HostStartsApplicationAndLoadsStartupPlugIns()
        {
            // Each plug-in is reported with its loaded and active flags, and the test expects
            // "running as service: False" even though the service argument is passed.
            var (exitCode, output) = Programs.Run("LugW32.exe", "service");

            Assert.Equal(0, exitCode);
            Assert.Contains("plug-in Torderel.Pws.Basis.IamHelper.Component: loaded True, active True", output);
            Assert.Contains("plug-in Torderel.Sdd.Data.ClientPlugIn: loaded True, active True", output);
            Assert.Contains("running as service: False", output);
        }

        [Fact]
        public void GlobalRootWorkItemKeepsItsFirstValue()
        {
            // This static root is expected to be set already, with the helper plug-in active and a
            // permission service registered.
            var root = DflApplication.GlobalRootWorkItem;

            Assert.True(DflApplication.IsPlugInActive(root, "Torderel.Pws.Basis.IamHelper.Component"));
            Assert.NotNull(root.Services.Get<IPermissionService>());
            // Assigning null and then the same root must leave the value unchanged, while a
            // different WorkItem must throw ArgumentException.
            DflApplication.GlobalRootWorkItem = null;
            DflApplication.GlobalRootWorkItem = root;
            Assert.Same(root, DflApplication.GlobalRootWorkItem);
            Assert.Throws<ArgumentException>(() => DflApplication.GlobalRootWorkItem = new WorkItem());
            // A null work item gives false instead of throwing.
            Assert.False(DflApplication.IsPlugInLoaded(null, "Torderel.Sdd.Data.ClientPlugIn"));
        }

        [Fact]
        public void OwnApplicationGivesServicesAndLoadsPlugIns()
        {
            // A new application has its own root work item, and the client plug-in is loaded there
            // only by LoadPlugIn.
            var application = new DflApplication();

            Assert.NotNull(application.Service<IConfigDBManager>().ConfigDB.GetComponent("P0000000"));
            Assert.False(DflApplication.IsPlugInLoaded(application.RootWorkItem, "Torderel.Sdd.Data.ClientPlugIn"));
            application.LoadPlugIn("Torderel.Sdd.Data.ClientPlugIn");
            Assert.True(DflApplication.IsPlugInActive(application.RootWorkItem, "Torderel.Sdd.Data.ClientPlugIn"));
            // Loading a name that has no registration throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => application.LoadPlugIn("Not.Registered"));
        }

        [Fact]
        public void FckaDeletesArchivFoldersOfAllDatabaseDirectories()
        {
            // Builds three directories under the DATABASE category and one under OTHER. Only the
            // ARCHIV folders of the DATABASE directories may go, and the non-empty one in a, with
            // its subfolder and file, must go too. The KEEP folder in c and the ARCHIV folder in
            // other must stay. The test expects the relative paths to resolve against the folder
            // of the config file.
            var folder = Programs.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "a", "ARCHIV", "sub"));
            File.WriteAllText(Path.Combine(folder, "a", "ARCHIV", "sub", "file.txt"), "x");
            Directory.CreateDirectory(Path.Combine(folder, "b", "ARCHIV"));
            Directory.CreateDirectory(Path.Combine(folder, "c", "KEEP"));
            Directory.CreateDirectory(Path.Combine(folder, "other", "ARCHIV"));
            var configDb = Path.Combine(folder, "configdb.xml");
            File.WriteAllText(configDb,
                "<ConfigDB><Component id='P0000000'><DataCategory name='DATABASE'><Directory path='a'/><Directory path='b'/><Directory path='c'/></DataCategory>"
                + "<DataCategory name='OTHER'><Directory path='other'/></DataCategory></Component></ConfigDB>");

            var (exitCode, output) = Programs.Run("FCKA.exe", string.Empty, configDb: configDb);

            Assert.True(exitCode == 0, output);
            Assert.False(Directory.Exists(Path.Combine(folder, "a", "ARCHIV")));
            Assert.False(Directory.Exists(Path.Combine(folder, "b", "ARCHIV")));
            Assert.True(Directory.Exists(Path.Combine(folder, "c", "KEEP")));
            Assert.True(Directory.Exists(Path.Combine(folder, "other", "ARCHIV")));
        }

        [Fact]
        public void StaTaskSchedulerRunsManyTasksOnStaThreads()
        {
            var factory = new TaskFactory(new StaTaskScheduler(3));
            var tasks = Enumerable.Range(0, 500).Select(i => factory.StartNew(() => Thread.CurrentThread.GetApartmentState())).ToArray();

            // WaitAll returns false on timeout, so a hanging task fails the test instead of
            // blocking it.
            Assert.True(Task.WaitAll(tasks, TimeSpan.FromSeconds(30)));
            Assert.All(tasks, t => Assert.Equal(ApartmentState.STA, t.Result));
        }

        [Fact]
        public void StaTaskSchedulerLosesNoTaskQueuedOneAfterAnother()
        {
            // One STA thread gets 20000 tasks queued strictly one after another, each awaited for
            // up to 10 s, so a task that is lost only rarely still shows up.
            var factory = new TaskFactory(new StaTaskScheduler(1));

            for (var i = 0; i < 20000; i++)
            {
                Assert.True(factory.StartNew(() => i).Wait(TimeSpan.FromSeconds(10)), "task " + i + " never ran");
            }
        }

        [Fact]
        public void XmlReaderBuilderRefusesDocumentTypeDefinitions()
        {
            // The DTD declares an internal entity, and the reader must throw XmlException while
            // reading instead of expanding it.
            using (var reader = XmlReaderBuilder.CreateXmlReader(new StringReader("<!DOCTYPE a [<!ENTITY e 'x'>]><a>&e;</a>")))
            {
                Assert.Throws<XmlException>(() => { while (reader.Read()) { } });
            }
        }

        [Fact]
        public void XmlHelperKeepsSelectedElementsAndDropsEmptyRoots()
        {
            var file = Path.Combine(Programs.NewFolder(), "in.xml");
            File.WriteAllText(file, "<r><g><i><a>1</a><b>2</b></i></g><g><i><b>3</b></i></g></r>");

            // As the expected result shows, the first g keeps its i with only a. The second g's i
            // held only b, so it becomes empty, and with the last argument true that whole g is
            // dropped.
            var result = XmlHelper.SelectElementsByXpath(file, "/r/g", "i", new[] { "a" }, true);

            Assert.Equal("<r><g><i><a>1</a></i></g></r>", result);
        }

        [Fact]
        public void NativeLugExceptionKeepsItsFieldsThroughSerialization()
        {
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            var stream = new MemoryStream();
            var date = new DateTime(2026, 12, 1, 8, 30, 0);
            // The three numbers are passed as int and come back as long, so the exception keeps
            // them as 64-bit values through BinaryFormatter.
            formatter.Serialize(stream, new NativeLugException("ma.cpp", "CMa", "Save", "locked", 17, 4711, 12, "Datensatz gesperrt", date));
            stream.Position = 0;

            var copy = (NativeLugException)formatter.Deserialize(stream);

            Assert.Equal(new object[] { "ma.cpp", "CMa", "Save", "locked", 17L, 4711L, 12L, "Datensatz gesperrt", date },
                         new object[] { copy.SourceFile, copy.SourceClass, copy.Method, copy.Reason, copy.ErrorNo, copy.ErrorTextNo, copy.CaptionNo, copy.ErrorText, copy.ErrorDate });
            // Message gives the error text.
            Assert.Equal("Datensatz gesperrt", copy.Message);
        }

        [Fact]
        public void AppInfoIsTracedAsThreeEvents()
        {
            var writer = new StringWriter();
            var listener = new System.Diagnostics.TextWriterTraceListener(writer);
            // Trace listeners are global, so the listener is removed in finally to keep later
            // output from reaching this writer.
            System.Diagnostics.Trace.Listeners.Add(listener);
            try
            {
                ProgramStatisticsHelper.TraceAppInfo("LuG", "P0000000", "1.2");
            }
            finally
            {
                System.Diagnostics.Trace.Listeners.Remove(listener);
            }

            // Only lines starting with RTT count: the first ends with the application name and the
            // third with the version, while the middle one is not checked.
            var lines = writer.ToString().Split('\n').Where(l => l.StartsWith("RTT")).ToArray();
            Assert.Equal(3, lines.Length);
            Assert.EndsWith(": LuG", lines[0].TrimEnd());
            Assert.EndsWith(": 1.2", lines[2].TrimEnd());
        }
    }
}

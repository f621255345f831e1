/*
 * Builds a test archive disc on disk and drives the decrypt tool's window against it.
 * ArchivDisc.Make creates a folder named by Label with a volume file, a meta zip and, per client,
 * an M folder holding R1.dat and a tree zip that indexes it. Most file names and keys come from
 * the export library's native methods, reached by reflection with enum values parsed by name.
 * DecryptTool.Run shows the tool's view, fills it for each step, presses OK and collects the
 * message boxes that follow.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using ArchivDecryptNet;
using ArchivDecryptNet.Presentation;
using ArchivExportAclNet;
using ArchivInterface.Encryption;
using ICSharpCode.SharpZipLib.Zip;

namespace Lug.Tests
{
    /// <summary>
    /// Writes a small archive disc as the native stand-ins read it: volume file, meta zip (table of contents,
    /// evaluation XML, the ordering terms under the disc password), and per client M&lt;dir&gt; with the tree zip
    /// and R1.dat. Clients 500 (dir 1: 2023 managed, 2022 DLS only) and 501 (dir 2: 2023 managed), four tables each.
    /// </summary>
    internal static class ArchivDisc
    {
        public const string Label = "LA0001";
        public const string Password = "Pruefer#2023";
        public const string OrderingTerms = "Q06/500;501";

        public static readonly string[] Tables = { "Mitarbeiter", "Lohnarten", "Baulohn", "LuG_Abrechnung" };

        private static readonly Assembly Api = typeof(ArchivExportAclApi).Assembly;

        /// <summary>
        /// Tables whose name starts with LuG get .json, the rest .csv; Baulohn, 500, 2023 gives
        /// Baulohn_500_2023.csv, and LuG_Abrechnung, 501, 2023 gives LuG_Abrechnung_501_2023.json.
        /// </summary>
        public static string FileName(string table, string client, string year) =>
            table + "_" + client + "_" + year + (table.StartsWith("LuG") ? ".json" : ".csv");

        /// <summary>The plain data of a table; Lohnarten has a line longer than one 128-character chunk.</summary>
        public static string Data(string table, string client, string year) => table.StartsWith("LuG")
            ? "{\"mandant\":\"" + client + "\",\"jahr\":" + year + ",\"brutto\":\"3.456,78\"}"
            : "PersNr;Name\r\n1;Müller " + table + " " + client + " " + year + "\r\n2;" + (table == "Lohnarten" ? new string('x', 300) : "Weiß") + "\r\n";

        /// <summary>
        /// Returns the path of the disc folder, which is named by Label and placed inside the
        /// folder Programs.NewFolder returns.
        /// </summary>
        public static string Make()
        {
            var disc = Path.Combine(Programs.NewFolder(), Label);
            Directory.CreateDirectory(disc);
            // This key protects the table of contents and the evaluation entries of the meta zip;
            // the ordering-terms entry uses Password instead.
            var zipPassword = (string)Native("CallGetLaKeyReplacerKey", Key("KeyReplacerMethodNames", "GetTest004"));
            File.WriteAllText(Path.Combine(disc, Name("VolumeTxt")), "1\r\n");
            // Client 500 appears under both years and 501 only under 2023, matching the RawData
            // calls below; each dir attribute must equal the number of that client's M folder.
            var contents = new XElement("archiv", new XAttribute("berater", "Q06"),
                new XElement("jahr", new XAttribute("jahreszahl", "2023"), Client("500", 1, "Managed"), Client("501", 2, "Managed")),
                new XElement("jahr", new XAttribute("jahreszahl", "2022"), Client("500", 1, "DlsOnly")));
            Zip(Path.Combine(disc, Name("MetaFile")),
                (Name("Inhaltsverzeichnis"), contents.ToString(), zipPassword),
                (Name("AuswertXml"), "<auswertungen anwendung=\"lg\" />", zipPassword),
                ("ordnungsbegriffe.txt", OrderingTerms, Password));
            // Both years of client 500 go into one R1.dat, so its 2022 tables follow the 2023 ones
            // and their offsets start after them.
            RawData(disc, "500", 1, "2023", "2022");
            RawData(disc, "501", 2, "2023");
            return disc;
        }

        private static XElement Client(string number, int dir, string format) => new XElement("mandant",
            new XAttribute("mnr", number), new XAttribute("dir", dir), new XAttribute("erste-cd", 1),
            new XAttribute("letzte-cd", 1), new XAttribute("rohdaten", format));

        /// <summary>
        /// Writes all tables of all given years, encrypted, one after another into R1.dat. The tree
        /// records each table's offset and length so a reader can cut the table out again.
        /// </summary>
        private static void RawData(string disc, string client, int dir, params string[] years)
        {
            var folder = Directory.CreateDirectory(Path.Combine(disc, "M" + dir)).FullName;
            // The helper's key comes from the export library, while the key passed to each Encrypt
            // call depends on Label and the client.
            var aes = new AesEncryptionCppLike((string)Native("CallGetLaKeyReplacerKey", Key("KeyReplacerMethodNames", "GetTest008")));
            var key = (string)Native("CallGetUserInputKey", Label, client);
            var tree = new XElement("rohdatbaum");
            using (var data = File.Create(Path.Combine(folder, "R1.dat")))
            {
                foreach (var year in years)
                {
                    var yearElement = new XElement("jahr", new XAttribute("jahreszahl", year));
                    foreach (var table in Tables)
                    {
                        var cipher = aes.Encrypt(Data(table, client, year), key);
                        // The offset is data.Length read before this table's bytes are written, so
                        // it is where the table starts; the first table has offset 0 and the
                        // second starts at the first's length.
                        yearElement.Add(new XElement("tabelle", new XAttribute("name", table),
                            new XAttribute("modul", table == "Baulohn" ? "Baulohn.Stunden" : table == "Mitarbeiter" ? "Stammdaten.Mitarbeiter" : "Lohnkonto." + table.Replace("LuG_", "")),
                            new XAttribute("datei", FileName(table, client, year)), new XAttribute("offset", data.Length), new XAttribute("laenge", cipher.Length),
                            new XElement("feld", new XAttribute("name", "PersNr"), new XAttribute("typ", "Numeric")),
                            new XElement("feld", new XAttribute("name", "Name"))));
                        data.Write(cipher, 0, cipher.Length);
                    }

                    tree.Add(yearElement);
                }
            }

            // The tree zip's password comes back from the native method as a pointer to an ANSI
            // string and depends on Label and the client.
            var entryPassword = Marshal.PtrToStringAnsi((IntPtr)Native("CallGetCipher", Label, client));
            Zip(Path.Combine(folder, Name("BaumZip")), (Name("RohdatBaum"), tree.ToString(), entryPassword));
        }

        /// <summary>
        /// Password is set before each PutNextEntry, so entries in one zip can carry different
        /// passwords, as the meta zip needs.
        /// </summary>
        private static void Zip(string path, params (string Name, string Text, string Password)[] entries)
        {
            using (var zip = new ZipOutputStream(File.Create(path)))
            {
                foreach (var entry in entries)
                {
                    zip.Password = entry.Password;
                    zip.PutNextEntry(new ZipEntry(entry.Name));
                    var bytes = Encoding.UTF8.GetBytes(entry.Text);
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
        }

        private static string Name(string file) => (string)Native("CallGetLacdFileName", Key("LacdFileNames", file));

        private static object Key(string enumName, string value) => Enum.Parse(Api.GetType("ArchivExportAclNet.Enums." + enumName), value);

        /// <summary>
        /// Types and methods are looked up by name in the export library's assembly, so a renamed
        /// member there fails here only at run time.
        /// </summary>
        private static object Native(string method, params object[] arguments) =>
            Api.GetType("ArchivExportAclNet.ExternMethods").GetMethod(method).Invoke(null, arguments);
    }

    /// <summary>
    /// Runs the decrypt tool's window (view and presenter joined as its Main joins them) on an X display (an own
    /// Xvfb when none is set) and plays steps: each sets source, destination and password (through the password box),
    /// presses OK and waits for a message box, which it records ("caption: text") and closes. After the last step
    /// the window is closed unless the presenter closed it.
    /// </summary>
    internal static class DecryptTool
    {
        private static Process xvfb;

        public static List<string> Run(params (string Source, string Destination, string Password)[] steps)
        {
            StartDisplay();
            var boxes = new List<string>();
            var view = new MainArchivDecryptView();
            // The password box is the one TextBox with UseSystemPasswordChar; Single throws when
            // the view has none or more than one.
            var password = view.Controls.OfType<TextBox>().Single(box => box.UseSystemPasswordChar);
            var next = 0;
            var waiting = false;
            var clock = Stopwatch.StartNew();
            var timer = new Timer { Interval = 50 };
            // Each tick does one of three things: it records and closes an open message box, it
            // finishes, or it starts the next step. A step starts only when no box is awaited and
            // the view is the only open form.
            timer.Tick += (sender, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    // The box's text is read from its private field msgbox_text by reflection; if
                    // the form type lacks that field, GetField gives null and GetValue throws.
                    boxes.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                    waiting = false;
                }
                else if (clock.Elapsed.TotalSeconds > 60 || (!waiting && Application.OpenForms.Count == 1 && next == steps.Length))
                {
                    // Reached after 60 seconds in all, or once the last step's box has been
                    // handled and only the view is open.
                    timer.Stop();
                    view.Close();
                }
                else if (!waiting && Application.OpenForms.Count == 1)
                {
                    var step = steps[next++];
                    view.PathSource = step.Source;
                    view.PathDestination = step.Destination;
                    password.Text = step.Password;
                    waiting = true;
                    // The click is queued with BeginInvoke so the tick handler returns first; a
                    // message box that OK raises is then found by a later tick.
                    view.BeginInvoke(new Action(() => ((Button)view.AcceptButton).PerformClick()));
                }
            };
            // The timer starts only once the view is shown, so no step runs before the window
            // exists.
            view.Shown += (sender, e) => timer.Start();
            new MainArchivDecryptPresenter(view).LoadView();
            timer.Dispose();
            return boxes;
        }

        private static void StartDisplay()
        {
            // An existing DISPLAY, or an Xvfb already started in this process, is reused; xvfb is
            // static, so later Run calls share one display.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")) || xvfb != null)
            {
                return;
            }

            // Xvfb picks a free display and writes its number to standard output; the shell ends it when this
            // process ends (its standard input closes).
            xvfb = Process.Start(new ProcessStartInfo("sh", "-c \"Xvfb -displayfd 1 -screen 0 1024x768x24 -nolisten tcp & read x; kill $!\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            // ReadLine waits until Xvfb prints its display number; 99, for example, gives
            // DISPLAY=:99.
            Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
        }
    }
}

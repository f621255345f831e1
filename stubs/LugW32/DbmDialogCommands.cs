/*
 * Host commands that open the backup module's dialogs (003) and print what they return; the
 * communication-center dialog gets the host's five callbacks, answered from a file of backup entries
 * (see DbmCommands.cs).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Torderel.Pws.Lug.Bazi;

namespace LugW32
{
    internal static partial class Program
    {
        [Command("dbm-export-dialog", "<consultant>/<client>[=name]... - opens the export dialog")]
        private static void DbmExportDialog(string[] args)
        {
            DbmEnsureComponent();
            var parameters = new ShowExportDialogParameters();
            AddProductivities(parameters.Productivities, args);
            var result = Facade.ShowExportDialog(parameters);
            Console.WriteLine(result == null
                                  ? "cancelled"
                                  : "file " + Path.Combine(result.BackupPath, result.BackupFile) + ", name " + result.BackupName + ", description " + result.BackupDescription
                                    + ", password " + result.Password.ContentType + " " + (result.Password.Data?.Length ?? 0) + " bytes");
        }

        [Command("dbm-import-dialog", "tax|client - opens the import dialog for the chancery or for clients")]
        private static void DbmImportDialog(string[] args)
        {
            DbmEnsureComponent();
            var result = Facade.ShowImportDialog(new ShowImportDialogParameters { ProductivityType = args[0] == "tax" ? ProductivityType.TaxOffice : ProductivityType.Client });
            Console.WriteLine(result == null
                                  ? "cancelled"
                                  : "source " + result.Source + ", data path " + result.Datapath + ", database version " + result.DatabaseVersion + ", content " + result.PackageContentType
                                    + ", password " + result.Password.ContentType + " " + (result.Password.Data?.Length ?? 0) + " bytes");
            PrintProductivities(result?.Productivities);
        }

        [Command("dbm-datapath-dialog", "move|copy <consultant>/<client>[=name]... - opens the data path dialog")]
        private static void DbmDatapathDialog(string[] args)
        {
            DbmEnsureComponent();
            var parameters = new DatapathDialogParameters { DialogAction = args[0] == "copy" ? DatapathDialogAction.Copy : DatapathDialogAction.Move };
            AddProductivities(parameters.Productivities, args.Skip(1));
            var result = Facade.ShowDatapathDialog(parameters);
            Console.WriteLine(result == null ? "not available" : result.SelectedDatapath == null ? "cancelled" : "data path " + result.SelectedDatapath);
        }

        [Command("dbm-message", "<message id> [title parameter]... - shows a message of the backup module")]
        private static void DbmMessage(string[] args)
        {
            DbmEnsureComponent();
            var result = Facade.ShowMessage(new ShowMessageParameters(args[0]).SetTitleParameters(args.Skip(1).Cast<object>().ToArray()));
            Console.WriteLine("answer " + result.ResultingAnswers);
        }

        [Command("dbm-cc-dialog", "<entries file> tax|client [consultant number] [antivirus] - opens the communication-center dialog")]
        private static void DbmCommunicationCenterDialog(string[] args)
        {
            DbmEnsureComponent();
            var center = new CommunicationCenter(args[0]);
            var parameters = new CommunicationCenterDataManagementDialogParameters
            {
                ProductivityType = args[1] == "tax" ? ProductivityType.TaxOffice : ProductivityType.Client,
                ConsultantNumber = args.Length > 2 && int.TryParse(args[2], out var consultant) ? consultant : (int?)null,
                DisplayAdditionalMessagesForAntivirus = args.Contains("antivirus"),
            }.WithConfigDbValues();
            parameters.SetRequestBackupEntryInfoCallback(center.RequestInfo);
            parameters.SetRequestBackupEntryStatusCallback(center.RequestInfo);
            parameters.SetRequestBackupEntryDataCallback(center.RequestData);
            parameters.SetRequestBackupEntryDeleteCallback(center.ResetStatus);
            parameters.SetRequestProductivityInfoCallback(center.RequestProductivities);
            var result = Facade.ShowCommunicationCenterDataManagementDialog(parameters);
            Console.WriteLine(result == null ? "cancelled" : "data path " + result.SelectedDatapath);
            foreach (var entry in result?.SelectedBackupEntries ?? Enumerable.Empty<CommunicationCenterBackupEntry>())
            {
                Console.WriteLine("backup " + entry.ConsultantNumber + "/" + entry.ClientNumber + " " + entry.ClientName + " #" + entry.Number + " " + entry.State + " " + entry.LocalFileName);
            }
        }

        /// <summary>The host's side of the communication center: the backups it holds and the local productivities, kept in a file.</summary>
        private sealed class CommunicationCenter
        {
            private readonly string file;

            public CommunicationCenter(string file)
            {
                this.file = file;
            }

            /// <summary>The backups of the consultants asked for, of the last two years unless all are asked for (backups and their states).</summary>
            public void RequestInfo(IRequestBackupEntryInfoHandler handler)
            {
                var since = handler.RequestAllBackups ? DateTime.MinValue : DateTime.Today.AddYears(-2);
                var entries = this.Entries().Where(e => Wanted(handler.ConsultantNumbers, e) && e.BackupDateTime >= since).ToList();
                entries.ForEach(handler.AddBackupEntry);
                handler.Complete(entries.Count == 0 ? BackgroundTaskStatus.NoData : BackgroundTaskStatus.Ok);
            }

            public void RequestData(IRequestBackupEntryDataHandler handler)
            {
                this.SetState(handler, CommunicationCenterBackupEntryState.Requested);
            }

            public void ResetStatus(IRequestBackupEntryDataHandler handler)
            {
                this.SetState(handler, CommunicationCenterBackupEntryState.Backed);
            }

            public void RequestProductivities(IRequestProductivityInfoHandler handler)
            {
                foreach (var local in this.Lines().Where(l => l[0] == "local"))
                {
                    handler.Productivities.Add(int.Parse(local[1], CultureInfo.InvariantCulture), int.Parse(local[2], CultureInfo.InvariantCulture), local[3]);
                }

                handler.Complete(BackgroundTaskStatus.Ok);
            }

            private static bool Wanted(IList<int> consultants, CommunicationCenterBackupEntry entry)
            {
                return consultants == null || consultants.Count == 0 || consultants.Contains(entry.ConsultantNumber);
            }

            private void SetState(IRequestBackupEntryDataHandler handler, CommunicationCenterBackupEntryState state)
            {
                lock (this)
                {
                    var lines = File.ReadAllLines(this.file);
                    foreach (var requested in handler.RequestedBackups)
                    {
                        for (var i = 0; i < lines.Length; i++)
                        {
                            var fields = lines[i].Split(';');
                            if (fields.Length == 8 && fields[0] == requested.ConsultantNumber.ToString(CultureInfo.InvariantCulture)
                                && fields[1] == requested.ClientNumber.ToString(CultureInfo.InvariantCulture) && fields[3] == requested.Number.ToString(CultureInfo.InvariantCulture))
                            {
                                fields[5] = state.ToString();
                                lines[i] = string.Join(";", fields);
                                handler.AddUpdate(Entry(fields));
                            }
                        }
                    }

                    File.WriteAllLines(this.file, lines);
                }

                handler.Complete(BackgroundTaskStatus.Ok);
            }

            private IEnumerable<string[]> Lines()
            {
                lock (this)
                {
                    return File.ReadAllLines(this.file).Where(l => l.Length > 0 && !l.StartsWith("#", StringComparison.Ordinal)).Select(l => l.Split(';')).ToList();
                }
            }

            private IEnumerable<CommunicationCenterBackupEntry> Entries()
            {
                return this.Lines().Where(l => l.Length == 8).Select(Entry);
            }

            private static CommunicationCenterBackupEntry Entry(string[] fields)
            {
                var time = DateTime.ParseExact(fields[4], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                var entry = new CommunicationCenterBackupEntry
                {
                    Number = int.Parse(fields[3], CultureInfo.InvariantCulture),
                    State = (CommunicationCenterBackupEntryState)Enum.Parse(typeof(CommunicationCenterBackupEntryState), fields[5]),
                    LocalFileName = fields[6],
                    ProgramVersion = fields[7],
                }.SetProductivity(int.Parse(fields[0], CultureInfo.InvariantCulture), int.Parse(fields[1], CultureInfo.InvariantCulture), fields[2]);
                entry.SetBackupDateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
                return entry;
            }
        }
    }
}

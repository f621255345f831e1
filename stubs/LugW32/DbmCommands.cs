/*
 * Host commands of the backup module (003): the native program's part of each Facade call. Before its first
 * call the host sets its component information (P0000000, program 1030060) unless dbm-component set other.
 * A productivity is typed as <consultant>/<client>[=client name] and added as the native program adds it;
 * options are typed as key=value: db (database file, default LUG.mdf in the active data path), version
 * (database version, default 882), entity (entity type, default Productive), package
 * (<logical name>:<schema>.<table>, repeatable), password, description, content (folder of legacy contents),
 * delete (yes: delete before import), keep (logical names not to delete). Progress is printed as it comes.
 * dbm-cc-dialog answers the dialog's five callbacks from a file of backup entries
 * (consultant;client;name;number;yyyy-MM-dd HH:mm;state;local file;program version) and local productivities
 * (local;consultant;client;name); a data request marks entries Requested in the file, a reset Backed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Torderel.ConfigDB;
using Torderel.Pws.Lug.Bazi;
using Torderel.Pws.Lug.Cnet;

namespace LugW32
{
    internal static partial class Program
    {
        private static bool dbmComponentSet;

        [Command("dbm-component", "<component id> <program number> [<compatible component id> <program number>]... - sets the backup module's component")]
        private static void DbmComponent(string[] args)
        {
            Facade.SetComponentInformation(args[0], args[1]);
            for (var i = 2; i + 1 < args.Length; i += 2)
            {
                Facade.AddCompatibleComponentInformation(args[i], args[i + 1]);
            }

            dbmComponentSet = true;
            Console.WriteLine("component " + args[0] + " program " + args[1] + (args.Length > 2 ? ", compatible with " + string.Join(" ", args.Skip(2)) : string.Empty));
        }

        [Command("dbm-shuttle-name", "<file name> - prints the shuttle-file extension and the escaped file name")]
        private static void DbmShuttleName(string[] args)
        {
            Console.WriteLine("extension " + Facade.GetShuttleFileExtension() + ", file name " + Facade.ConvertToEscapedShuttleFileName(args[0]));
        }

        [Command("dbm-is-shuttle", "<file> - tells whether the file is a shuttle file")]
        private static void DbmIsShuttle(string[] args)
        {
            DbmEnsureComponent();
            Console.WriteLine("shuttle file: " + Facade.IsShuttleFile(args[0]));
        }

        [Command("dbm-metadata", "<file> - prints the database version and productivities of a shuttle file")]
        private static void DbmMetadata(string[] args)
        {
            DbmEnsureComponent();
            var metadata = Facade.QueryFileMetadata(args[0]);
            Console.WriteLine(metadata == null ? "no metadata" : "database version " + metadata.Version);
            PrintProductivities(metadata?.Productivities);
        }

        [Command("dbm-export", "<backup file> <consultant>/<client>[=name]... [db= version= entity= package=<name>:<schema>.<table> password= description=] - exports into a shuttle file")]
        private static void DbmExport(string[] args)
        {
            DbmEnsureComponent();
            var options = Options(args);
            var parameters = new ExportParameters
            {
                BackupPath = Path.GetDirectoryName(Path.GetFullPath(args[0])),
                BackupFile = Path.GetFileName(args[0]),
                BackupDescription = Option(options, "description", "Datensicherung"),
                DatabaseFileName = Option(options, "db", DefaultDatabaseFile()),
                DatabaseVersion = Option(options, "version", "882"),
                EntityTypeToExportFrom = Option(options, "entity", "Productive"),
                ProgressBarUpdater = PrintProgress,
            };
            AddProductivities(parameters.Productivities, args.Skip(1));
            foreach (var package in Packages(options, parameters.EntityTypeToExportFrom))
            {
                parameters.Packages.Add(package);
            }

            if (options.ContainsKey("password"))
            {
                parameters.Password = Facade.CreatePasswordForEncryption(options["password"][0]);
                Console.WriteLine("password container: " + parameters.Password.ContentType + ", " + parameters.Password.Data.Length + " bytes");
            }

            Facade.Export(parameters);
            Console.WriteLine("exported " + parameters.Productivities.GetCount() + " productivities to " + Path.Combine(parameters.BackupPath, parameters.BackupFile));
        }

        [Command("dbm-import", "<backup file or DMT job> [<consultant>/<client>]... [db= entity= password= content= delete=yes keep=<name>,...] - imports a backup")]
        private static void DbmImport(string[] args)
        {
            DbmEnsureComponent();
            var options = Options(args);
            var parameters = new ImportParameters
            {
                Source = args[0],
                DatabaseFileName = Option(options, "db", DefaultDatabaseFile()),
                EntityTypeToImport = Option(options, "entity", "Productive"),
                ContentDirectory = Option(options, "content", Path.Combine(Path.GetTempPath(), "lug-dmt")),
                DeleteBeforeImport = Option(options, "delete", "no") == "yes",
                PackagesNotToDelete = Option(options, "keep", string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries),
                ProgressBarUpdater = PrintProgress,
            };
            AddProductivities(parameters.Productivities, args.Skip(1));
            if (options.ContainsKey("password"))
            {
                parameters.Password = Facade.CreatePasswordForDecryption(options["password"][0], args[0]);
                Console.WriteLine("password container: " + parameters.Password.ContentType + ", " + parameters.Password.Data.Length + " bytes");
            }

            Facade.Import(parameters);
            Console.WriteLine("imported " + args[0]);
            if (Directory.Exists(parameters.ContentDirectory))
            {
                foreach (var file in Directory.GetFiles(parameters.ContentDirectory).OrderBy(f => f))
                {
                    Console.WriteLine("content " + file + " (" + new FileInfo(file).Length + " bytes)");
                }
            }
        }

        [Command("dbm-stream", "<source db> <target db> <from entity type> <to entity type> <consultant>/<client>... package=<name>:<from schema>.<table>[:<to schema>.<table>]... - streams one database into another")]
        private static void DbmStream(string[] args)
        {
            DbmEnsureComponent();
            var options = Options(args);
            var parameters = new StreamDatabaseParameters
            {
                SourceDatabaseFileName = args[0],
                TargetDatabaseFileName = args[1],
                EntityTypeToStreamFrom = args[2],
                EntityTypeToStreamTo = args[3],
                ProgressBarUpdater = PrintProgress,
            };
            AddProductivities(parameters.Productivities, args.Skip(4));
            foreach (var package in Packages(options, args[2], args[3]))
            {
                parameters.Packages.Add(package);
            }

            Facade.StreamDatabase(parameters);
            Console.WriteLine("streamed " + args[0] + " into " + args[1]);
        }

        [Command("dbm-validate", "- validates the backup module's registration in the config database")]
        private static void DbmValidate(string[] args)
        {
            var valid = SelfValidation.TryValidate(DflApplication.GlobalRootWorkItem.Services.Get<IConfigDBManager>(true), out var exceptions);
            Console.WriteLine("valid: " + valid);
            foreach (var exception in exceptions ?? Enumerable.Empty<Exception>())
            {
                Console.WriteLine(exception.Message);
            }
        }

        private static void DbmEnsureComponent()
        {
            if (!dbmComponentSet)
            {
                Facade.SetComponentInformation("P0000000", "1030060");
                dbmComponentSet = true;
            }
        }

        private static string DefaultDatabaseFile()
        {
            var directory = DflApplication.GlobalRootWorkItem.Services.Get<IConfigDBManager>(true).ConfigDB.GetComponent("P0000000")?.GetDataCategory("Database")?.GetActiveDirectory();
            return Path.Combine(directory?.Path ?? ".", "LUG.mdf");
        }

        private static void PrintProgress(double progressPercentage, string userState)
        {
            Console.WriteLine("progress " + progressPercentage.ToString("0.00", CultureInfo.InvariantCulture) + " " + userState);
        }

        private static void PrintProductivities(IProductivityCollectionForNativeUsage productivities)
        {
            for (var i = 0; i < (productivities?.GetCount() ?? 0); i++)
            {
                productivities.GetProductivityByIndex(i, out var consultant, out var client, out var name);
                Console.WriteLine("productivity " + consultant + "/" + client + " " + name);
            }
        }

        /// <summary>The words key=value (after the first) by key; a key may come more than once.</summary>
        private static Dictionary<string, List<string>> Options(string[] args)
        {
            return args.Skip(1).Where(a => a.Contains('=') && !char.IsDigit(a[0]))
                       .Select(a => a.Split(new[] { '=' }, 2))
                       .GroupBy(a => a[0], a => a[1])
                       .ToDictionary(g => g.Key, g => g.ToList());
        }

        private static string Option(Dictionary<string, List<string>> options, string key, string defaultValue)
        {
            return options.TryGetValue(key, out var values) ? values[0] : defaultValue;
        }

        /// <summary>Adds the words <consultant>/<client>[=name] as the native program adds productivities.</summary>
        private static void AddProductivities(IProductivityCollectionForNativeUsage productivities, IEnumerable<string> words)
        {
            foreach (var word in words.Where(w => w.Length > 0 && char.IsDigit(w[0])))
            {
                var name = word.Split(new[] { '=' }, 2);
                var numbers = name[0].Split('/');
                productivities.Add(int.Parse(numbers[0], CultureInfo.InvariantCulture), int.Parse(numbers[1], CultureInfo.InvariantCulture), name.Length > 1 ? name[1] : string.Empty);
            }
        }

        /// <summary>The packages package=<name>:<schema>.<table>[:<schema>.<table>], the tables in the order of the entity types (the last serving the rest).</summary>
        private static IEnumerable<PackageDescription> Packages(Dictionary<string, List<string>> options, params string[] entityTypes)
        {
            return (options.TryGetValue("package", out var packages) ? packages : new List<string>()).Select(p =>
            {
                var parts = p.Split(':');
                var package = new PackageDescription { LogicalName = parts[0] };
                package.Entities.AddRange(entityTypes.Select((entityType, i) =>
                {
                    var table = parts[Math.Min(i + 1, parts.Length - 1)].Split('.');
                    return new DatabaseEntityDescription { EntityType = entityType, Schema = table[0], TableName = table[1] };
                }));
                return package;
            }).ToList();
        }
    }
}

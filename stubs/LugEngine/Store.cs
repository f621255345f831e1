/*
 * Stand-in for the native payroll engine: its database. The persistent aggregates of an opened data path are
 * records (class, object id, attribute values by dotted path, owner sets and history arrays by path) in lists:
 * one root list per class (clients, health insurers, nations ...) and the owner sets below them. The data lies in
 * LugEngine.json in the data path, plain JSON that can be written by hand:
 *   { "NextId": 3, "Records": { "Mandant": [ { "Id": 1, "Class": "Mandant", "Values": { "Beraternr": "4711" },
 *     "Sets": { "Arbeitnehmer": [ { "Id": 2, "Class": "Mitarbeiter", "Values": { "Mitarbeiternummer": "1" } } ] } } ] } }
 * A save outside a transaction writes the file at once; inside one, the end of the outermost transaction writes
 * it, and a transaction released without its end puts the data back as it was at its beginning.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace LugEngine
{
    public class Record
    {
        public long Id { get; set; }

        public string Class { get; set; }

        public SortedDictionary<string, string> Values { get; set; } = new SortedDictionary<string, string>(StringComparer.Ordinal);

        public Dictionary<string, List<Record>> Sets { get; set; } = new Dictionary<string, List<Record>>();

        /// <summary>The owner set or history array at the path, made on first use.</summary>
        public List<Record> Set(string path)
        {
            if (!this.Sets.TryGetValue(path, out var list))
            {
                list = new List<Record>();
                this.Sets[path] = list;
            }
            return list;
        }

        /// <summary>The attribute of a history entry that holds the month it is valid from.</summary>
        public const string ValidFrom = "Gueltig_ab";

        /// <summary>The entry valid in the month: the latest whose Gueltig_ab is not after it; null for none.</summary>
        public static Record ValidAt(IEnumerable<Record> entries, DateTime month)
        {
            var limit = LugEngine.Value.Store(ValueKind.Month, month);
            return entries.Where(e => e.Values.TryGetValue(ValidFrom, out var from) && string.CompareOrdinal(from, limit) <= 0)
                .OrderBy(e => e.Values[ValidFrom], StringComparer.Ordinal).LastOrDefault();
        }

        /// <summary>A working copy: its own values, the same owner sets.</summary>
        public Record WorkingCopy()
        {
            return new Record { Id = this.Id, Class = this.Class, Values = new SortedDictionary<string, string>(this.Values, StringComparer.Ordinal), Sets = this.Sets };
        }

        public bool ShouldSerializeSets()
        {
            return this.Sets.Values.Any(s => s.Count > 0);
        }
    }

    public class Database
    {
        public const string FileName = "LugEngine.json";
        private readonly Stack<string> transactions = new Stack<string>();

        private Database(string folder)
        {
            this.Folder = folder;
        }

        /// <summary>The database of the opened data path; null while none is open.</summary>
        public static Database Current { get; private set; }

        public string Folder { get; }

        public string FilePath => Path.Combine(this.Folder, FileName);

        public long NextId { get; set; } = 1;

        public Dictionary<string, List<Record>> Records { get; set; } = new Dictionary<string, List<Record>>();

        public int TransactionLevel => this.transactions.Count;

        /// <summary>Opens the data path: reads its file, or starts empty where there is none yet.</summary>
        public static Database Open(string folder)
        {
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException(folder);
            }
            var database = new Database(Path.GetFullPath(folder));
            if (File.Exists(database.FilePath))
            {
                JsonConvert.PopulateObject(File.ReadAllText(database.FilePath), database);
            }
            Current = database;
            return database;
        }

        /// <summary>The active directory of the DATABASE category of the payroll program in the config database.</summary>
        public static string ActiveDataPath()
        {
            return new Torderel.ConfigDB.ConfigDBManager().ConfigDB.GetComponent("P0000000")?.GetDataCategory("DATABASE")?.GetActiveDirectory()?.Path;
        }

        public static void Close()
        {
            Current = null;
        }

        /// <summary>The root list of a class, made on first use.</summary>
        public List<Record> Root(string className)
        {
            if (!this.Records.TryGetValue(className, out var list))
            {
                list = new List<Record>();
                this.Records[className] = list;
            }
            return list;
        }

        /// <summary>The object ids of a client's records lie in a range of their own: the client number times this.</summary>
        public const long ClientIdRange = 1000000000000;

        /// <summary>
        /// A new object id for a record below the owner, in the range of the owner's client (MDT_Nr): the client whose
        /// records hold the owner, else the range of the owner's own id; no owner: of no client.
        /// </summary>
        public long NewId(Record owner = null)
        {
            var client = owner == null || owner.Id == 0 ? null : this.Root("Mandant").FirstOrDefault(c => Find(new List<Record> { c }, owner.Id, out _) != null);
            var clientNumber = client == null ? (owner?.Id ?? 0) / ClientIdRange : client.Values.TryGetValue("MDT_Nr", out var number) ? long.Parse(number, CultureInfo.InvariantCulture) : 0;
            return clientNumber * ClientIdRange + this.NextId++;
        }

        /// <summary>The record with the object id and the list that holds it; null when there is none.</summary>
        public Record Find(long id, out List<Record> list)
        {
            foreach (var root in this.Records.Values)
            {
                var found = Find(root, id, out list);
                if (found != null)
                {
                    return found;
                }
            }
            list = null;
            return null;
        }

        /// <summary>A record changed: written at once outside a transaction.</summary>
        public void Changed()
        {
            if (this.transactions.Count == 0)
            {
                this.Write();
            }
        }

        public void BeginTransaction()
        {
            this.transactions.Push(this.Serialize());
        }

        /// <summary>Ends the innermost transaction; the end of the outermost writes the file.</summary>
        public void EndTransaction()
        {
            if (this.transactions.Count > 0)
            {
                this.transactions.Pop();
                this.Changed();
            }
        }

        /// <summary>Puts the data back as it was at the beginning of the innermost transaction.</summary>
        public void Rollback()
        {
            if (this.transactions.Count > 0)
            {
                var saved = this.transactions.Pop();
                this.Records = new Dictionary<string, List<Record>>();
                JsonConvert.PopulateObject(saved, this);
            }
        }

        public void Write()
        {
            File.WriteAllText(this.FilePath, this.Serialize());
        }

        private string Serialize()
        {
            return JsonConvert.SerializeObject(new { this.NextId, this.Records }, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        private static Record Find(List<Record> records, long id, out List<Record> list)
        {
            foreach (var record in records)
            {
                if (record.Id == id)
                {
                    list = records;
                    return record;
                }
                foreach (var set in record.Sets.Values)
                {
                    var found = Find(set, id, out list);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            list = null;
            return null;
        }
    }
}

namespace LugEngine
{
    /// <summary>A transaction of the opened database: released without its end, it rolls the data back.</summary>
    public class Transaction : EngineObject
    {
        private Database database;

        public Transaction() : base("OMTransaction")
        {
        }

        public void Begin()
        {
            this.database = Database.Current;
            this.database?.BeginTransaction();
        }

        public void End()
        {
            this.database?.EndTransaction();
            this.database = null;
        }

        public override void Released()
        {
            this.database?.Rollback();
            this.database = null;
        }
    }
}

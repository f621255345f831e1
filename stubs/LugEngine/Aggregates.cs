/*
 * Stand-in for the native payroll engine: aggregates, cursors, owner sets and references.
 * An Aggregate is a view on a record: a persistent aggregate (a Cursor) or a part embedded in it at a path
 * prefix, or a free record (a history entry not yet added). A Cursor moves over the records of one class: the
 * root list of the class, or the owner set it is attached to. It holds a working copy of its current record;
 * Save writes the copy back (or adds a new record to the list). SelectFilter takes the engine's filter text:
 * comparisons "Attribute = "value"" (also ', =, <>, <, <=, >, >=) joined by "und"/"oder" ("und" binds first)
 * and grouped by brackets, compared as the attribute's kind. Status codes: 0 ok, 9 end of the list, 4 nothing
 * found, 1 no data path open. A cursor that stands on no record takes a new one at the first value assigned to
 * it, which Save adds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace LugEngine
{
    /// <summary>The positions that SelectFilter, SelectPosition and SelectStep take.</summary>
    public static class Position
    {
        public const int First = 0;
        public const int Next = 1;
        public const int Last = 2;
        public const int Keep = 3;
        public const int Previous = 4;
        public const int CategoryMaxTakeOne = 5;
    }

    /// <summary>The sort keys that are no attribute's.</summary>
    public static class Keys
    {
        public const int NoKey = 0;
        public const int ObjectIdKey = 1;
    }

    public class Aggregate : EngineObject
    {
        private readonly Aggregate parent;
        private readonly Record record;

        protected Aggregate(string[] types) : base(types)
        {
        }

        /// <summary>A part embedded in the parent at the path.</summary>
        public Aggregate(Aggregate parent, string path, string[] types) : base(types)
        {
            this.parent = parent;
            this.Prefix = parent.Prefix + path + ".";
        }

        /// <summary>A view on a free record.</summary>
        public Aggregate(Record record, string[] types) : base(types)
        {
            this.record = record;
        }

        /// <summary>The path of this part inside its record, ending in a dot; empty for the record itself.</summary>
        public string Prefix { get; } = string.Empty;

        /// <summary>The record this aggregate shows; null while there is none.</summary>
        public virtual Record Record => this.parent != null ? this.parent.Record : this.record;

        /// <summary>The record to assign to: a cursor that stands on none starts a new one; null where there is none.</summary>
        protected virtual Record WritableRecord => this.parent != null ? this.parent.WritableRecord : this.record;

        /// <summary>The class of the record, for schema lookups.</summary>
        public virtual string RecordClass => this.parent != null ? this.parent.RecordClass : this.record?.Class ?? this.TypeName;

        /// <summary>The aggregate that owns this one: a part's parent, a cursor's set owner; null for none.</summary>
        public virtual Aggregate Owner => this.parent;

        /// <summary>The class of this aggregate in the schema: a part's is its attribute's class.</summary>
        public virtual string SchemaClass => this.parent != null ? Schema.Current.Resolve(this.parent.SchemaClass, this.Prefix.Substring(this.parent.Prefix.Length).TrimEnd('.'))?.Type ?? this.TypeName : this.RecordClass;

        public override bool IsDefined()
        {
            return this.Record != null;
        }

        /// <summary>The attribute with the index in the schema class; null for none.</summary>
        public AttributeDef AttributeAt(int index)
        {
            var attributes = Schema.Current.Class(this.SchemaClass)?.Attributes;
            return attributes != null && index >= 0 && index < attributes.Count ? attributes[index] : null;
        }

        /// <summary>
        /// Whether every value of this aggregate fits its data type and every required value is there; each
        /// fault adds a message.
        /// </summary>
        public bool Validate()
        {
            var current = this.Record;
            if (current == null)
            {
                MessageList.Error(NoRecordMessage, "Es ist kein Datensatz ausgewählt.");
                return false;
            }
            var valid = true;
            foreach (var entry in current.Values.Where(v => v.Key.StartsWith(this.Prefix, StringComparison.Ordinal)).ToList())
            {
                var attribute = Schema.Current.Resolve(current.Class, entry.Key);
                if (attribute != null && attribute.Kind == "Value")
                {
                    var probe = new Value(new[] { attribute.Type, "OMDataType" });
                    if (!probe.IsValid(entry.Value))
                    {
                        MessageList.Error(Value.InvalidValueMessage, string.Format(CultureInfo.InvariantCulture, "Der Wert \"{0}\" ist für {1} nicht zulässig.", entry.Value, entry.Key));
                        valid = false;
                    }
                }
            }
            foreach (var attribute in Schema.Current.Class(this.SchemaClass)?.Attributes.Where(a => a.Required && a.Kind == "Value") ?? Enumerable.Empty<AttributeDef>())
            {
                if (this.GetText(attribute.Name) == null)
                {
                    MessageList.Error(RequiredMessage, string.Format(CultureInfo.InvariantCulture, "{0} muss angegeben werden.", attribute.Name));
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>The number of the message for a required value that is missing.</summary>
        public const int RequiredMessage = 302;

        public string GetText(string path)
        {
            var current = this.Record;
            return current != null && current.Values.TryGetValue(this.Prefix + path, out var text) ? text : null;
        }

        public void SetText(string path, string text)
        {
            var current = this.WritableRecord;
            if (current == null)
            {
                MessageList.Error(NoRecordMessage, "Es ist kein Datensatz ausgewählt.");
                return;
            }
            if (text == null)
            {
                current.Values.Remove(this.Prefix + path);
            }
            else
            {
                current.Values[this.Prefix + path] = text;
            }
        }

        /// <summary>The number of the message for an access without a current record.</summary>
        public const int NoRecordMessage = 301;

        public T Alloc<T>(T obj) where T : EngineObject
        {
            NativeHeap.Alloc(obj);
            return obj;
        }

        public Value Member(string path, params string[] types)
        {
            return this.Alloc(new Value(this, path, types));
        }

        public Aggregate Part(string path, params string[] types)
        {
            return this.Alloc(new Aggregate(this, path, types));
        }

        public OwnerSet Set(string path, params string[] types)
        {
            return this.Alloc(new OwnerSet(this, path, types));
        }

        public Reference Connection(string path, params string[] types)
        {
            return this.Alloc(new Reference(this, path, types));
        }

        /// <summary>
        /// Copies the entry of the history array at the path that is valid in the month into the target's
        /// record; false when no entry is valid then.
        /// </summary>
        public bool LoadValidEntry(string path, DateTime month, Aggregate target)
        {
            var entry = this.Record == null ? null : Record.ValidAt(this.Record.Set(this.Prefix + path), month);
            if (entry == null || target?.WritableRecord == null)
            {
                return false;
            }
            target.WritableRecord.Values = new SortedDictionary<string, string>(entry.Values, StringComparer.Ordinal);
            return true;
        }

        /// <summary>
        /// Adds a copy of the entry's record to the history array at the path, in place of an entry valid
        /// from the same month; false when the entry has no month or this aggregate no record.
        /// </summary>
        public bool AddEntry(string path, Aggregate entry)
        {
            var current = this.Record;
            if (current == null || entry?.Record == null || !entry.Record.Values.TryGetValue(Record.ValidFrom, out var month))
            {
                MessageList.Error(NoRecordMessage, "Der Historieneintrag hat kein Datum, ab dem er gilt.");
                return false;
            }
            var entries = current.Set(this.Prefix + path);
            entries.RemoveAll(e => e.Values.TryGetValue(Record.ValidFrom, out var from) && from == month);
            entries.Add(new Record { Id = entry.Record.Id != 0 ? entry.Record.Id : Database.Current?.NewId(current) ?? 0, Class = entry.Record.Class, Values = new SortedDictionary<string, string>(entry.Record.Values, StringComparer.Ordinal) });
            return true;
        }
    }

    public class OwnerSet : EngineObject
    {
        private readonly Aggregate owner;
        private readonly string path;
        private readonly List<Record> own = new List<Record>();

        public OwnerSet(string[] types) : base(types)
        {
        }

        public OwnerSet(Aggregate owner, string path, string[] types) : base(types)
        {
            this.owner = owner;
            this.path = path;
        }

        /// <summary>The records of the set; null while its owner has no record.</summary>
        public List<Record> Records => this.owner == null ? this.own : this.owner.Record?.Set(this.owner.Prefix + this.path);

        public Aggregate Owner => this.owner;

        /// <summary>The class of the set's elements as the schema names it.</summary>
        public string ElementClass => this.owner == null ? null : Schema.Current.Resolve(this.owner.RecordClass, this.owner.Prefix + this.path)?.Type;

        public override bool IsDefined()
        {
            return this.Records != null;
        }

        /// <summary>The object ids of the set as an SQL list.</summary>
        public override string ToSql()
        {
            return "(" + string.Join(",", (this.Records ?? new List<Record>()).Select(r => r.Id.ToString(CultureInfo.InvariantCulture))) + ")";
        }
    }

    /// <summary>A reference of an aggregate to another persistent aggregate (the engine's OMCoPersAgg).</summary>
    public class Reference : EngineObject
    {
        private readonly Aggregate owner;
        private readonly string path;
        private string own;

        public Reference(string[] types) : base(types)
        {
        }

        public Reference(Aggregate owner, string path, string[] types) : base(types)
        {
            this.owner = owner;
            this.path = path;
        }

        /// <summary>"Class:Id" of the referenced record; null while the reference is undefined.</summary>
        public string Target
        {
            get
            {
                return this.owner == null ? this.own : this.owner.GetText(this.path);
            }
            set
            {
                if (this.owner == null)
                {
                    this.own = value;
                }
                else
                {
                    this.owner.SetText(this.path, value);
                }
            }
        }

        public override bool IsDefined()
        {
            return this.Target != null;
        }

        public override void SetUndefined()
        {
            this.Target = null;
        }

        public long TargetId => this.Target == null ? 0 : long.Parse(this.Target.Substring(this.Target.IndexOf(':') + 1), CultureInfo.InvariantCulture);

        public string TargetClass => this.Target?.Substring(0, this.Target.IndexOf(':'));

        public bool Assign(Aggregate target)
        {
            var record = target?.Record;
            this.Target = record == null ? null : record.Class + ":" + record.Id.ToString(CultureInfo.InvariantCulture);
            return record != null;
        }

        /// <summary>A cursor on the referenced record; null when the reference is undefined or its record is gone.</summary>
        public Cursor GetConnected(string[] types)
        {
            var cursor = new Cursor(types);
            if (!this.Load(cursor))
            {
                return null;
            }
            NativeHeap.Alloc(cursor);
            return cursor;
        }

        /// <summary>Positions the cursor on the referenced record; false when the reference is undefined or its record is gone.</summary>
        public bool Load(Cursor cursor)
        {
            List<Record> list = null;
            var record = this.Target == null ? null : Database.Current?.Find(this.TargetId, out list);
            if (record == null)
            {
                return false;
            }
            cursor.Load(list, record);
            return true;
        }

    }

    public class Cursor : Aggregate
    {
        public const short Ok = 0;
        public const short NoDataPath = 1;
        public const short NotFound = 4;
        public const short EndOfFile = 9;

        private OwnerSet attached;
        private List<Record> fixedList;
        private Record stored;
        private Record working;
        private List<Record> selection;
        private int index = -1;
        private string filter;
        private int key = Keys.NoKey;

        public Cursor(string[] types) : base(types)
        {
        }

        public override Record Record => this.working;

        protected override Record WritableRecord
        {
            get
            {
                if (this.working == null && Database.Current != null)
                {
                    this.stored = null;
                    this.working = new Record { Class = this.ClassOfNew() };
                    this.IsNew = true;
                }
                return this.working;
            }
        }

        public override Aggregate Owner => this.attached?.Owner;

        public override string RecordClass => this.working?.Class ?? this.TypeName;

        public bool IsNew { get; private set; }

        /// <summary>The records the cursor moves over; null when there are none to reach.</summary>
        public List<Record> Records => this.fixedList ?? (this.attached != null ? this.attached.Records : Database.Current?.Root(this.TypeName));

        public void Attach(OwnerSet set)
        {
            this.attached = set;
            this.fixedList = null;
            this.Reset();
        }

        public void Detach()
        {
            this.attached = null;
            this.fixedList = null;
            this.Reset();
        }

        /// <summary>Positions the cursor on a record of a list.</summary>
        public void Load(List<Record> list, Record record)
        {
            this.Load(list, list, record);
        }

        /// <summary>Positions the cursor on a record of a selection out of a list; stepping moves over the selection.</summary>
        public void Load(List<Record> list, List<Record> selection, Record record)
        {
            this.fixedList = list;
            this.selection = selection;
            this.index = selection.IndexOf(record);
            this.Show(record);
        }

        public short SelectFilter(int keyId, string filterText, int position)
        {
            if (this.Records == null)
            {
                return Database.Current == null ? NoDataPath : NotFound;
            }
            this.key = keyId;
            this.filter = filterText;
            this.Select();
            if (position == Position.CategoryMaxTakeOne && this.selection.Count > 0)
            {
                this.selection = new List<Record> { this.selection[this.selection.Count - 1] };
                position = Position.First;
            }
            if (this.selection.Count == 0)
            {
                this.Show(null);
                return NotFound;
            }
            return this.Move(position);
        }

        public short SelectPosition(int position, int keyId)
        {
            if (this.Records == null)
            {
                return Database.Current == null ? NoDataPath : EndOfFile;
            }
            this.key = keyId;
            this.filter = null;
            this.Select();
            return this.Move(position);
        }

        public short SelectStep(int position)
        {
            if (this.selection == null)
            {
                return this.SelectPosition(position, this.key);
            }
            return this.Move(position == Position.First ? Position.First : position == Position.Keep ? Position.Keep : position == Position.Last ? Position.Last : position == Position.Previous ? Position.Previous : Position.Next);
        }

        /// <summary>Starts a new record with a new object id; Save adds it to the list.</summary>
        public bool SelectNew()
        {
            var database = Database.Current;
            if (database == null || this.Records == null)
            {
                return false;
            }
            this.stored = null;
            this.working = new Record { Id = database.NewId(this.Owner?.Record), Class = this.ClassOfNew() };
            foreach (var attribute in Schema.Current.Class(this.working.Class)?.Attributes.Where(a => a.Default != null) ?? Enumerable.Empty<AttributeDef>())
            {
                this.working.Values[attribute.Name] = attribute.Default;
            }

            this.IsNew = true;
            return true;
        }

        public short Save()
        {
            var database = Database.Current;
            if (database == null)
            {
                return NoDataPath;
            }
            if (this.working == null)
            {
                return NotFound;
            }
            if (this.IsNew)
            {
                var list = this.Records;
                if (list == null)
                {
                    return NotFound;
                }
                this.working.Id = this.working.Id != 0 ? this.working.Id : database.NewId(this.Owner?.Record);
                foreach (var counter in Schema.Current.Class(this.working.Class)?.Attributes.Where(a => a.Counter && !this.working.Values.ContainsKey(a.Name)) ?? Enumerable.Empty<AttributeDef>())
                {
                    this.working.Values[counter.Name] = (list.Select(r => r.Values.TryGetValue(counter.Name, out var number) ? long.Parse(number, CultureInfo.InvariantCulture) : 0).DefaultIfEmpty(0).Max() + 1).ToString(CultureInfo.InvariantCulture);
                }

                list.Add(this.working);
                this.stored = this.working;
                this.working = this.stored.WorkingCopy();
                this.IsNew = false;
            }
            else
            {
                this.stored.Values = new SortedDictionary<string, string>(this.working.Values, StringComparer.Ordinal);
            }
            database.Changed();
            return Ok;
        }

        /// <summary>Gives the record a new history id (Festbe_abzugs_ID): the next free number among the records it moves over.</summary>
        public void CreateHistId()
        {
            var record = this.WritableRecord;
            if (record == null)
            {
                return;
            }
            var siblings = this.Records ?? new List<Record>();
            var next = siblings.Select(r => r.Values.TryGetValue(CielService.HistIdAttribute, out var v) ? int.Parse(v, CultureInfo.InvariantCulture) : 0).DefaultIfEmpty(0).Max() + 1;
            record.Values[CielService.HistIdAttribute] = next.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Deletes the current record; the cursor then stands before the next one.</summary>
        public bool Delete()
        {
            var database = Database.Current;
            if (database == null || this.working == null)
            {
                return false;
            }
            if (!this.IsNew)
            {
                this.Records?.Remove(this.stored);
                this.selection?.Remove(this.stored);
                this.index--;
                database.Changed();
            }
            this.Show(null);
            return true;
        }

        /// <summary>
        /// Whether the filter text holds for the record: conditions joined by "und" and "oder" ("und" binds first),
        /// grouped by brackets; a quoted literal is one value, whatever it holds.
        /// </summary>
        public static bool Matches(string className, Record record, string filterText)
        {
            if (string.IsNullOrWhiteSpace(filterText))
            {
                return true;
            }
            var tokens = Regex.Matches(filterText, @"""[^""]*""|'(?:[^']|'')*'|[()]|<=|>=|<>|!=|=|<|>|[^\s()<>=!'""]+").Cast<Match>().Select(m => m.Value).ToList();
            var position = 0;
            return MatchesAny(className, record, tokens, ref position) && position == tokens.Count;
        }

        /// <summary>Alternatives joined by "oder", each a run of conditions joined by "und".</summary>
        private static bool MatchesAny(string className, Record record, List<string> tokens, ref int position)
        {
            var any = MatchesAll(className, record, tokens, ref position);
            while (position < tokens.Count && Regex.IsMatch(tokens[position], @"^(?:oder|or|\|\|)$", RegexOptions.IgnoreCase))
            {
                position++;
                any |= MatchesAll(className, record, tokens, ref position);
            }
            return any;
        }

        private static bool MatchesAll(string className, Record record, List<string> tokens, ref int position)
        {
            var all = MatchesTerm(className, record, tokens, ref position);
            while (position < tokens.Count && Regex.IsMatch(tokens[position], @"^(?:und|and|&&)$", RegexOptions.IgnoreCase))
            {
                position++;
                all &= MatchesTerm(className, record, tokens, ref position);
            }
            return all;
        }

        /// <summary>A bracketed filter or one comparison "Attribute op literal"; false for a malformed one.</summary>
        private static bool MatchesTerm(string className, Record record, List<string> tokens, ref int position)
        {
            if (position < tokens.Count && tokens[position] == "(")
            {
                position++;
                var inner = MatchesAny(className, record, tokens, ref position);
                if (position < tokens.Count && tokens[position] == ")")
                {
                    position++;
                }
                return inner;
            }
            if (position + 3 > tokens.Count)
            {
                position = tokens.Count;
                return false;
            }
            var condition = string.Join(" ", tokens.Skip(position).Take(3));
            position += 3;
            return MatchesCondition(className, record, condition);
        }

        private static bool MatchesCondition(string className, Record record, string condition)
        {
            var match = Regex.Match(condition, @"^([\w.]+)\s*(<=|>=|<>|!=|=|<|>)\s*(?:""([^""]*)""|'((?:[^']|'')*)'|(\S+))$");
            if (!match.Success)
            {
                return false;
            }
            var path = match.Groups[1].Value;
            var op = match.Groups[2].Value;
            var literal = match.Groups[3].Success ? match.Groups[3].Value : match.Groups[4].Success ? match.Groups[4].Value.Replace("''", "'") : match.Groups[5].Value;
            string stored;
            if (string.Equals(path, "ObjectId", StringComparison.OrdinalIgnoreCase))
            {
                stored = record.Id.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                record.Values.TryGetValue(Schema.Current.Resolve(className, path)?.Path ?? path, out stored);
            }
            var comparison = Compare(className, path, stored, literal);
            switch (op)
            {
                case "=":
                    return comparison == 0;
                case "<>":
                case "!=":
                    return comparison != 0;
                case "<":
                    return comparison < 0;
                case "<=":
                    return comparison <= 0;
                case ">":
                    return comparison > 0;
                default:
                    return comparison >= 0;
            }
        }

        /// <summary>Compares a stored value with a literal as the attribute's kind (numbers, dates, months, enumerations by code or text).</summary>
        private static int Compare(string className, string path, string stored, string literal)
        {
            var attribute = Schema.Current.Resolve(className, path);
            var probe = new Value(attribute == null ? new[] { "DTString" } : new[] { attribute.Type, "OMDataType" });
            if (attribute == null)
            {
                if (stored != null && double.TryParse(stored, NumberStyles.Float, CultureInfo.InvariantCulture, out var left) && double.TryParse(literal.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var right))
                {
                    return left.CompareTo(right);
                }
                foreach (var kind in new[] { ValueKind.Date, ValueKind.Month })
                {
                    var leftDate = Value.ParseStored(kind, stored);
                    var rightDate = Value.ParseText(kind, literal);
                    if (leftDate.HasValue && rightDate.HasValue)
                    {
                        return leftDate.Value.CompareTo(rightDate.Value);
                    }
                }
                return string.Compare(stored ?? string.Empty, literal, StringComparison.OrdinalIgnoreCase);
            }
            var parsed = probe.Parse(literal) ?? literal;
            switch (probe.Kind)
            {
                case ValueKind.String:
                    return string.Compare(probe.Parse(stored ?? string.Empty), parsed, StringComparison.OrdinalIgnoreCase);
                case ValueKind.Char:
                    // A flag that is not set is blank.
                    return string.Compare((stored ?? string.Empty).Trim(), parsed.Trim(), StringComparison.OrdinalIgnoreCase);
                case ValueKind.Date:
                case ValueKind.Month:
                case ValueKind.Time:
                    return string.CompareOrdinal(stored ?? string.Empty, parsed);
                default:
                    return stored == null ? -1 : double.Parse(stored, CultureInfo.InvariantCulture).CompareTo(double.TryParse(parsed, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : 0);
            }
        }

        private string ClassOfNew()
        {
            return this.attached?.ElementClass ?? this.TypeName;
        }

        private void Reset()
        {
            this.selection = null;
            this.index = -1;
            this.filter = null;
            if (!this.IsNew)
            {
                this.Show(null);
            }
        }

        /// <summary>The records that pass the filter, in the order of the key.</summary>
        private void Select()
        {
            var records = this.Records.Where(r => Matches(r.Class, r, this.filter));
            var keyPath = this.key == Keys.NoKey ? null : this.key == Keys.ObjectIdKey ? "ObjectId" : Schema.Current.Key(this.key)?.Path;
            if (keyPath == "ObjectId")
            {
                records = records.OrderBy(r => r.Id);
            }
            else if (keyPath != null)
            {
                records = records.OrderBy(r => r.Values.TryGetValue(keyPath, out var v) ? v : string.Empty, new KeyComparer());
            }
            this.selection = records.ToList();
            this.index = -1;
        }

        private short Move(int position)
        {
            switch (position)
            {
                case Position.First:
                    this.index = 0;
                    break;
                case Position.Last:
                    this.index = this.selection.Count - 1;
                    break;
                case Position.Previous:
                    this.index--;
                    break;
                case Position.Keep:
                    this.index = this.stored != null && this.selection.Contains(this.stored) ? this.selection.IndexOf(this.stored) : Math.Max(this.index, 0);
                    break;
                default:
                    this.index++;
                    break;
            }
            if (this.index < 0 || this.index >= this.selection.Count)
            {
                this.index = Math.Min(Math.Max(this.index, -1), this.selection.Count);
                this.Show(null);
                return EndOfFile;
            }
            this.Show(this.selection[this.index]);
            return Ok;
        }

        private void Show(Record record)
        {
            this.stored = record;
            this.working = record?.WorkingCopy();
            this.IsNew = false;
        }

        /// <summary>Orders numbers by value, other keys (dates and months in their stored form too) as text.</summary>
        private sealed class KeyComparer : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                if (double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out var left) && double.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out var right))
                {
                    return left.CompareTo(right);
                }
                return string.CompareOrdinal(x, y);
            }
        }
    }
}

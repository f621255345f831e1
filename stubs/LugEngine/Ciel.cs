/*
 * Stand-in for the native payroll engine: its generic data service (CIEL). A handle holds a cursor over the
 * records of one class, made by CreateNewPersAgg from a class id, a filter and, for an owner set, the handle of
 * the master and the set's attriplex. Attributes are named by attriplex: "Familienname von Name von
 * MA_Allgemeine_Daten" or "MA_Allgemeine_Daten.Name.Familienname"; a path through a reference goes on in the
 * referenced record. A history array's entries carry the month they are valid from in Gueltig_ab. Results are
 * the engine's CIEL codes (1 ok, 2 end of the list, ...).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LugEngine
{
    /// <summary>An attribute named by attriplex, with a value for an update, or a list of such (the CIEL records).</summary>
    public class CielInfo : EngineObject
    {
        public CielInfo(string[] types) : base(types)
        {
        }

        public string Attriplex { get; set; }

        public string Value { get; set; }

        public int SelectionType { get; set; }

        public bool DuplicateAllowed { get; set; }

        /// <summary>The updates of a connection update, the entries of an attribute list.</summary>
        public List<CielInfo> Items { get; } = new List<CielInfo>();
    }

    /// <summary>A filter of the CIEL service: the engine's filter text.</summary>
    public class CielFilter : EngineObject
    {
        public CielFilter(string[] types, string text) : base(types)
        {
            this.Text = text;
        }

        public string Text { get; }

        /// <summary>Both filters' conditions joined by "und"; a missing one is left out.</summary>
        public static string Combine(string first, string second)
        {
            var parts = new[] { first, second }.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => "(" + p + ")").ToList();
            return string.Join(" und ", parts);
        }
    }

    /// <summary>A handle of the CIEL service: the cursor it moves, null while it is empty.</summary>
    public class CielHandle : EngineObject
    {
        public CielHandle(string[] types) : base(types)
        {
        }

        public Cursor Cursor { get; set; }

        /// <summary>Gives the fixed payment of the handle a new history id (its next free number).</summary>
        public void CreateHistId()
        {
            if (this.Cursor?.Record != null)
            {
                this.Cursor.CreateHistId();
            }
        }
    }

    public class CielService : EngineObject
    {
        public const int Ok = 1;
        public const int Eof = 2;
        public const int Error = 4;
        public const int AttributeIncorrect = 7;
        public const int AggIncorrect = 9;
        public const int AttributeNotEditable = 16;
        public const int HistNoChange = 28;

        /// <summary>The update of a connection that names the object id of the owner of the records it may point to.</summary>
        private const string OwnerId = "ownerId";
        public const int InvalidHandle = 30;
        public const int InvalidAttriplex = 32;
        public const int InvalidClassId = 34;
        public const int NewEmployeeError = 100;

        /// <summary>The attribute of a fixed payment that holds its history id.</summary>
        public const string HistIdAttribute = "Festbe_abzugs_ID";

        public CielService(string[] types) : base(types)
        {
        }

        /// <summary>"c von b von a" becomes "a.b.c"; a dotted path stays as it is.</summary>
        public static string Normalize(string attriplex)
        {
            if (attriplex == null)
            {
                return null;
            }
            var parts = attriplex.Split(new[] { " von " }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).Reverse();
            return string.Join(".", parts);
        }

        /// <summary>
        /// Fills the target handle with a cursor over the records of the class (in the master's owner set at
        /// the attriplex, else the class's list) and positions it on the first record the filter lets through.
        /// </summary>
        public int CreateNewPersAgg(int classId, string filter, CielHandle master, string ownerSetAttriplex, CielHandle target)
        {
            var cls = Schema.Current.Class(classId);
            if (cls == null)
            {
                MessageList.Error(InvalidClassIdMessage, string.Format(CultureInfo.InvariantCulture, "Die Klasse {0} ist nicht bekannt.", classId));
                return InvalidClassId;
            }
            if (target == null)
            {
                return InvalidHandle;
            }
            var cursor = new Cursor(new[] { cls.Name, "OMPersAgg" });
            NativeHeap.Alloc(cursor);
            if (master?.Cursor != null && !string.IsNullOrEmpty(ownerSetAttriplex))
            {
                // The set is the master's, else that of the nearest of its owners whose class has it.
                var setPath = Normalize(ownerSetAttriplex);
                Aggregate owner = master.Cursor;
                while (owner.Owner != null && Schema.Current.Resolve(owner.RecordClass, owner.Prefix + setPath)?.Kind != "Set")
                {
                    owner = owner.Owner;
                }
                cursor.Attach(owner.Set(setPath, "OMOwnerSet"));
            }
            target.Cursor = cursor;
            return Code(cursor.SelectFilter(Keys.ObjectIdKey, filter, Position.First));
        }

        /// <summary>Selects the records the filter lets through; the handle keeps its record when it is among them, else takes the first.</summary>
        public int SelectFilter(CielHandle handle, string filter)
        {
            return handle?.Cursor == null ? InvalidHandle : Code(handle.Cursor.SelectFilter(Keys.ObjectIdKey, filter, Position.Keep));
        }

        public int SelectNext(CielHandle handle)
        {
            return handle?.Cursor == null ? InvalidHandle : Code(handle.Cursor.SelectStep(Position.Next));
        }

        public int SelectNew(CielHandle handle)
        {
            return handle?.Cursor == null ? InvalidHandle : handle.Cursor.SelectNew() ? Ok : Error;
        }

        /// <summary>The value of the attribute in the output format (an enumeration's short text, or with longText its long one).</summary>
        public int GetAttribute(CielHandle handle, string attriplex, out string value, bool longText)
        {
            value = null;
            var result = this.GetValue(handle, attriplex, out var found);
            if (result == Ok)
            {
                value = found.Kind == ValueKind.Enum && longText ? found.GetDescription(true) ?? found.ToOfl() : found.ToOfl();
            }
            return result;
        }

        /// <summary>A copy of the attribute's value, of its data type.</summary>
        public int GetValue(CielHandle handle, string attriplex, out Value value)
        {
            value = null;
            if (handle?.Cursor?.Record == null)
            {
                return InvalidHandle;
            }
            if (!Locate(handle.Cursor.Record, Normalize(attriplex), out var record, out var path, out var attribute))
            {
                return InvalidAttriplex;
            }
            // A set stands for its owner: its value is the owner's object id.
            value = attribute?.Kind == "Set" ? new Value(new[] { "OMObjectId", "OMDataType" }) { Text = record.Id.ToString(CultureInfo.InvariantCulture) } : Copy(record, path, attribute);
            return Ok;
        }

        /// <summary>Sets the attribute from text in the output format; the engine's message when it is refused.</summary>
        public int SetAttribute(CielHandle handle, string attriplex, string text)
        {
            if (handle?.Cursor?.Record == null)
            {
                return InvalidHandle;
            }
            if (!Locate(handle.Cursor.Record, Normalize(attriplex), out var record, out var path, out var attribute) || record != handle.Cursor.Record)
            {
                MessageList.Error(InvalidAttriplexMessage, string.Format(CultureInfo.InvariantCulture, "Das Attribut {0} ist nicht bekannt.", attriplex));
                return InvalidAttriplex;
            }
            if (attribute != null && !attribute.Editable)
            {
                MessageList.Error(NotEditableMessage, string.Format(CultureInfo.InvariantCulture, "Das Attribut {0} ist nicht änderbar.", attribute.Name));
                return AttributeNotEditable;
            }
            var value = new Value(handle.Cursor, path, TypesOf(attribute));
            return value.FromOfl(text, true) ? Ok : AttributeIncorrect;
        }

        /// <summary>The value of the attribute in the entry of the history array valid in the month.</summary>
        public int GetHistAttribute(CielHandle handle, string histArray, DateTime month, string attriplex, out Value value)
        {
            value = null;
            if (handle?.Cursor?.Record == null)
            {
                return InvalidHandle;
            }
            if (!Locate(handle.Cursor.Record, Normalize(histArray), out var owner, out var histPath, out _))
            {
                return InvalidAttriplex;
            }
            var entry = Record.ValidAt(owner.Set(histPath), month);
            var entryClass = Schema.Current.Resolve(owner.Class, histPath)?.Type;
            if (entry == null)
            {
                var attribute = entryClass == null ? null : Schema.Current.Resolve(entryClass, Normalize(attriplex));
                value = new Value(TypesOf(attribute));
                return Ok;
            }
            if (!Locate(entry, Normalize(attriplex), out var record, out var path, out var found))
            {
                return InvalidAttriplex;
            }
            value = Copy(record, path, found);
            return Ok;
        }

        /// <summary>The attribute's value in every entry of the history array, oldest first.</summary>
        public int GetHistAllAttributes(CielHandle handle, string histArray, string attriplex, ICollection<string> values)
        {
            if (handle?.Cursor?.Record == null)
            {
                return InvalidHandle;
            }
            if (!Locate(handle.Cursor.Record, Normalize(histArray), out var owner, out var histPath, out _))
            {
                return InvalidAttriplex;
            }
            foreach (var entry in owner.Set(histPath).OrderBy(e => e.Values.TryGetValue(Record.ValidFrom, out var v) ? v : string.Empty, StringComparer.Ordinal))
            {
                if (Locate(entry, Normalize(attriplex), out var record, out var path, out var attribute))
                {
                    values.Add(Copy(record, path, attribute).ToOfl());
                }
            }
            return Ok;
        }

        /// <summary>
        /// Sets the values of the history array's entry valid from the month: the entry of that month is
        /// changed, else a new one is added; HistNoChange when the valid entry already holds the values.
        /// </summary>
        public int SetHistArray(CielHandle handle, string histArray, DateTime month, IList<CielInfo> values)
        {
            if (handle?.Cursor?.Record == null)
            {
                return InvalidHandle;
            }
            if (!Locate(handle.Cursor.Record, Normalize(histArray), out var owner, out var histPath, out _) || owner != handle.Cursor.Record)
            {
                return InvalidAttriplex;
            }
            var entries = owner.Set(histPath);
            var entryClass = Schema.Current.Resolve(owner.Class, histPath)?.Type ?? histPath;
            var monthText = Value.Store(ValueKind.Month, month);
            var valid = Record.ValidAt(entries, month);
            var changed = new Record { Id = Database.Current?.NewId(owner) ?? 0, Class = entryClass, Values = new SortedDictionary<string, string>(valid?.Values ?? new SortedDictionary<string, string>(), StringComparer.Ordinal) };
            changed.Values[Record.ValidFrom] = monthText;
            var entry = new Aggregate(changed, new[] { entryClass, "OMAggregate" });
            foreach (var info in values)
            {
                var path = Normalize(info.Attriplex);
                var attribute = Schema.Current.Resolve(entryClass, path);
                if (attribute?.Kind == "Reference")
                {
                    // A connection of the entry: kept as it is when the update names no values.
                    if (info.Items.Any(i => i.Attriplex != OwnerId && !string.IsNullOrEmpty(i.Value)))
                    {
                        var target = ConnectionTarget(attribute, info.Items);
                        if (target == null)
                        {
                            return AttributeIncorrect;
                        }
                        changed.Values[path] = target.Record.Class + ":" + target.Record.Id.ToString(CultureInfo.InvariantCulture);
                    }
                }
                else if (!new Value(entry, path, TypesOf(attribute)).FromOfl(info.Value, true))
                {
                    return AttributeIncorrect;
                }
            }
            if (valid != null && valid.Values.Count == changed.Values.Count && !valid.Values.Except(changed.Values).Any())
            {
                return HistNoChange;
            }
            var same = entries.FirstOrDefault(e => e.Values.TryGetValue(Record.ValidFrom, out var v) && v == monthText);
            if (same != null)
            {
                same.Values = changed.Values;
                return Ok;
            }
            entries.Add(changed);
            return Ok;
        }

        /// <summary>
        /// Selects, among the records the filter lets through, for each key (the class's key segments but the date)
        /// the record whose date attribute is the latest not after the date given (the record valid then), and
        /// positions the handle on the first; Eof when there is none.
        /// </summary>
        public int SelectHistFilterMulti(CielHandle handle, CielInfo date, string filter)
        {
            if (handle?.Cursor == null)
            {
                return InvalidHandle;
            }
            var path = Normalize(date.Attriplex);
            var limit = Value.ParseText(ValueKind.Month, date.Value ?? string.Empty);
            var records = handle.Cursor.Records;
            if (records == null || !limit.HasValue)
            {
                return Eof;
            }
            var valid = records.Where(r => Cursor.Matches(r.Class, r, filter))
                .Select(r => new { Record = r, From = Value.ParseStored(ValueKind.Month, r.Values.TryGetValue(path, out var v) ? v : null) })
                .Where(r => r.From.HasValue && r.From.Value <= limit.Value)
                .GroupBy(r => string.Join("\n", (Schema.Current.Class(r.Record.Class)?.KeySegments ?? new List<string>()).Where(k => k != path).Select(k => r.Record.Values.TryGetValue(k, out var v) ? v : null)))
                .Select(g => g.OrderBy(r => r.From.Value).Last().Record).ToList();
            if (valid.Count == 0)
            {
                return Eof;
            }
            handle.Cursor.Load(records, valid, valid[0]);
            return Ok;
        }

        /// <summary>Starts a new record as a copy of the current one, valid from the date given.</summary>
        public int SelectNewHist(CielHandle handle, CielInfo date)
        {
            var current = handle?.Cursor?.Record;
            if (current == null)
            {
                return InvalidHandle;
            }
            var values = new SortedDictionary<string, string>(current.Values, StringComparer.Ordinal);
            if (!handle.Cursor.SelectNew())
            {
                return Error;
            }
            handle.Cursor.Record.Values = values;
            return new Value(handle.Cursor, Normalize(date.Attriplex), new[] { "Abrechnungsdatum", "DTDate", "OMDataType" }).FromOfl(date.Value, true) ? Ok : AttributeIncorrect;
        }

        /// <summary>
        /// Connects the reference at the attriplex to the record of the referenced class that the update
        /// values (attribute = value) select.
        /// </summary>
        public int SetConnection(CielHandle handle, CielInfo connection)
        {
            if (handle?.Cursor?.Record == null)
            {
                return InvalidHandle;
            }
            var path = Normalize(connection.Attriplex);
            var attribute = Schema.Current.Resolve(handle.Cursor.Record.Class, path);
            if (attribute == null || attribute.Kind != "Reference")
            {
                return InvalidAttriplex;
            }
            var reference = new Reference(handle.Cursor, path, new[] { "OMCoPersAgg" });
            if (connection.Items.Where(i => i.Attriplex != OwnerId).All(i => string.IsNullOrEmpty(i.Value)))
            {
                reference.SetUndefined();
                return Ok;
            }
            var target = ConnectionTarget(attribute, connection.Items);
            if (target == null)
            {
                return Error;
            }
            reference.Assign(target);
            return Ok;
        }

        /// <summary>
        /// The record a connection update points to: among the records of the referenced class (those of the owner's
        /// set when the update names the owner's object id, "ownerId"), the first whose attributes hold the values of
        /// the update; null, with the engine's message, when there is none.
        /// </summary>
        private static Cursor ConnectionTarget(AttributeDef connection, IList<CielInfo> items)
        {
            var owner = items.FirstOrDefault(i => i.Attriplex == OwnerId && !string.IsNullOrEmpty(i.Value));
            var target = new Cursor(new[] { connection.Type, "OMPersAgg" });
            if (owner != null)
            {
                var ownerRecord = Database.Current?.Find(long.Parse(owner.Value, CultureInfo.InvariantCulture), out _);
                target.Load(ownerRecord?.Set(Normalize(Schema.Current.Class(connection.Type)?.SetAttriplex ?? string.Empty)) ?? new List<Record>(), null);
            }
            var filter = string.Join(" und ", items.Where(i => i.Attriplex != OwnerId).Select(i => string.Format(CultureInfo.InvariantCulture, "{0} = \"{1}\"", Normalize(i.Attriplex), i.Value)));
            if (target.SelectFilter(Keys.ObjectIdKey, filter, Position.First) != Cursor.Ok)
            {
                MessageList.Error(NoConnectionMessage, string.Format(CultureInfo.InvariantCulture, "Zu {0} gibt es keinen Eintrag \"{1}\".", connection.Name, filter));
                return null;
            }
            return target;
        }

        public int Validate(CielHandle handle)
        {
            return handle?.Cursor == null ? InvalidHandle : handle.Cursor.Validate() ? Ok : AggIncorrect;
        }

        /// <summary>Saves the current record; one that is not valid only when saveOnIncorrectAllowed.</summary>
        public int Save(CielHandle handle, bool saveOnIncorrectAllowed)
        {
            if (handle?.Cursor == null)
            {
                return InvalidHandle;
            }
            if (!handle.Cursor.Validate() && !saveOnIncorrectAllowed)
            {
                return AggIncorrect;
            }
            return Code(handle.Cursor.Save());
        }

        public int Delete(CielHandle handle)
        {
            return handle?.Cursor == null ? InvalidHandle : handle.Cursor.Delete() ? Ok : Error;
        }

        /// <summary>
        /// Starts a new employee in the handle's set with the personnel number, names and entry date given,
        /// and the month it is first paid in; NewEmployeeError, with the engine's message, when the number is
        /// taken or a value is refused.
        /// </summary>
        public int NewMitarbeiter(CielHandle handle, string personnelNumber, string lastName, string firstName, string entryDate, string firstMonth)
        {
            if (handle?.Cursor == null)
            {
                return InvalidHandle;
            }
            var cursor = handle.Cursor;
            if (cursor.Records?.Any(r => r.Values.TryGetValue("Mitarbeiternummer", out var n) && Value.Same("Personalnummer", n, personnelNumber)) == true)
            {
                MessageList.Error(NumberTakenMessage, string.Format(CultureInfo.InvariantCulture, "Die Personalnummer {0} ist bereits vergeben.", personnelNumber));
                return NewEmployeeError;
            }
            if (!cursor.SelectNew())
            {
                return NewEmployeeError;
            }
            var fields = new[]
            {
                new[] { "Mitarbeiternummer", personnelNumber },
                new[] { "MA_Allgemeine_Daten.Name.Familienname", lastName },
                new[] { "MA_Allgemeine_Daten.Name.Vorname", firstName },
                new[] { "MA_Kal.MA_KalVw.MTB_Erst_Eintritt_Datum", entryDate },
                new[] { "MA_Verarbeitungsstand.M_ErsterAbzurechnMonat", firstMonth },
            };
            foreach (var field in fields.Where(f => !string.IsNullOrEmpty(f[1])))
            {
                var attribute = Schema.Current.Resolve(cursor.RecordClass, field[0]);
                if (!new Value(cursor, field[0], TypesOf(attribute)).FromOfl(field[1], true))
                {
                    return NewEmployeeError;
                }
            }
            return Ok;
        }

        /// <summary>The client's current processing month (M_AktAbrDatum of MDTVerarbeitungsstand); undefined when it has none.</summary>
        public int ErmittleAktAbrDatum(CielHandle handle, Value month)
        {
            var record = handle?.Cursor?.Record;
            if (record == null)
            {
                return InvalidHandle;
            }
            record.Values.TryGetValue(ProcessingMonth, out var text);
            month.Text = text;
            return Ok;
        }

        /// <summary>The client's attribute that holds its current processing month.</summary>
        public const string ProcessingMonth = "MDTVerarbeitungsstand.M_AktAbrDatum";

        public const int InvalidClassIdMessage = 320;
        public const int InvalidAttriplexMessage = 321;
        public const int NotEditableMessage = 322;
        public const int NoConnectionMessage = 323;
        public const int NumberTakenMessage = 324;

        /// <summary>The C++ classes of a value of the attribute's data type.</summary>
        public static string[] TypesOf(AttributeDef attribute)
        {
            var dataType = attribute == null ? null : Schema.Current.DataType(attribute.Type);
            var kind = Value.KindOf(dataType, attribute == null ? new string[0] : new[] { attribute.Type });
            var chain = new List<string>();
            if (attribute != null)
            {
                chain.Add(attribute.Type);
            }
            switch (kind)
            {
                case ValueKind.Long:
                    chain.Add("DTLong");
                    break;
                case ValueKind.Short:
                    chain.Add("DTShort");
                    break;
                case ValueKind.Char:
                    chain.Add("DTChar");
                    break;
                case ValueKind.Date:
                    chain.AddRange(new[] { "Datum", "DTDate" });
                    break;
                case ValueKind.Month:
                    chain.AddRange(new[] { "Abrechnungsdatum", "Datum", "DTDate" });
                    break;
                case ValueKind.Decimal:
                    chain.Add("DTDecimal");
                    break;
                case ValueKind.Time:
                    chain.Add("DTTime");
                    break;
                case ValueKind.Enum:
                    chain.Add("OMEnumeration");
                    break;
                case ValueKind.ObjectId:
                    chain.Add("OMObjectId");
                    break;
                default:
                    chain.Add("DTString");
                    break;
            }
            chain.AddRange(new[] { "OMDataType", "OMObject" });
            return chain.Distinct().ToArray();
        }

        /// <summary>
        /// Finds the record and path that hold the attribute at a dotted path, following references into the
        /// records they point to; false when the path leads nowhere.
        /// </summary>
        public static bool Locate(Record start, string path, out Record record, out string leaf, out AttributeDef attribute)
        {
            record = start;
            leaf = path;
            attribute = null;
            var segments = path.Split('.');
            var prefix = string.Empty;
            var cls = start.Class;
            for (var i = 0; i < segments.Length; i++)
            {
                var name = prefix + segments[i];
                attribute = Schema.Current.Resolve(cls, name);
                if (attribute != null && attribute.Kind == "Reference" && i < segments.Length - 1)
                {
                    // Through a reference that is not set, the referenced attributes are undefined.
                    var referenced = record.Values.TryGetValue(name, out var target) && Database.Current != null
                        ? Database.Current.Find(long.Parse(target.Substring(target.IndexOf(':') + 1), CultureInfo.InvariantCulture), out _)
                        : null;
                    record = referenced ?? new Record { Class = attribute.Type };
                    cls = record.Class;
                    prefix = string.Empty;
                    continue;
                }
                prefix = (attribute?.Path != null ? prefix + attribute.Path : name) + ".";
            }
            leaf = prefix.TrimEnd('.');
            return attribute != null || record.Values.ContainsKey(leaf) || record.Sets.ContainsKey(leaf);
        }

        /// <summary>A copy of the value at the path; "objectId" is the record's object id.</summary>
        private static Value Copy(Record record, string path, AttributeDef attribute)
        {
            var value = new Value(TypesOf(attribute));
            value.Text = string.Equals(path, "objectId", StringComparison.OrdinalIgnoreCase) ? record.Id.ToString(CultureInfo.InvariantCulture) : record.Values.TryGetValue(path, out var text) ? text : null;
            return value;
        }

        private static int Code(short status)
        {
            return status == Cursor.Ok ? Ok : status == Cursor.EndOfFile || status == Cursor.NotFound ? Eof : Error;
        }
    }
}

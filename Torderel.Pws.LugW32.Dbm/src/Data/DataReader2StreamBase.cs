/*
 * Turns the rows of a data reader into CSV in a stream, and CSV back into a data reader for a table.
 * The CSV is UTF-8: a headline with the column names, then one line per row; fields are separated by ';'
 * and quoted ("", doubled quotes) when they hold ';', quotes or line breaks; an unquoted empty field is
 * null. Values are written culture-invariant: numbers as is, dates and times round-trip ("o"), truth values
 * 1/0, binary data as Base64. Reading takes the columns (names and types) of the target table from the
 * database and converts every field to its column's type; a column of the table that the headline lacks
 * stays null, a field of a column the table lacks is dropped. PostReadRowHandler may change each row read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Torderel.Pws.Lug.Bazi.Data
{
    public class DataReader2StreamBase : DisposableBase
    {
        private const char Separator = ';';

        /// <summary>The rows written or read.</summary>
        public long RowCount { get; private set; }

        /// <summary>Called with each row read (column ordinal to value) before it is handed on.</summary>
        public Action<IDictionary<int, object>> PostReadRowHandler { get; set; }

        public void WriteCsv(IDataReader reader, Stream stream)
        {
            var writer = new StreamWriter(stream, new UTF8Encoding(false), 4096, true) { NewLine = "\r\n" };
            using (writer)
            {
                writer.WriteLine(string.Join(Separator.ToString(), Enumerable.Range(0, reader.FieldCount).Select(i => Quote(reader.GetName(i)))));
                while (reader.Read())
                {
                    writer.WriteLine(string.Join(Separator.ToString(), Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? string.Empty : Quote(Format(reader.GetValue(i))))));
                    this.RowCount++;
                }
            }
        }

        /// <summary>Reads the CSV of the stream as rows of the table [database].[schema].[table].</summary>
        public IDataReader ReadCsv(Stream stream, SqlConnection connection, SqlTransaction transaction, string database, string schema, string table)
        {
            var columns = new List<ColumnDescrBase>();
            var entityName = "[" + database.Replace("]", "]]") + "]." + DatabaseUtilities.GenerateDatabaseEntityName(schema, table);
            using (var command = new SqlCommand("select top 0 * from " + entityName, connection, transaction))
            using (var reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
            {
                foreach (DataRow column in reader.GetSchemaTable().Rows)
                {
                    columns.Add(new ColumnDescrBase
                    {
                        ColumnName = (string)column["ColumnName"],
                        ColumnOrdinal = (int)column["ColumnOrdinal"],
                        ColumnSize = (int)column["ColumnSize"],
                        SystemType = (Type)column["DataType"],
                        IsNullable = (bool)column["AllowDBNull"],
                    });
                }
            }

            return this.ReadCsv(stream, columns);
        }

        internal IDataReader ReadCsv(Stream stream, IList<ColumnDescrBase> columns)
        {
            var table = new DataTable();
            foreach (var column in columns.OrderBy(c => c.ColumnOrdinal))
            {
                table.Columns.Add(column.ColumnName, column.SystemType).AllowDBNull = true;
            }

            using (var reader = new StreamReader(stream, Encoding.UTF8, false, 4096, true))
            {
                var headline = ReadRecord(reader);
                var ordinals = headline?.Select(name => table.Columns.IndexOf(name)).ToArray() ?? new int[0];
                for (var fields = ReadRecord(reader); fields != null; fields = ReadRecord(reader))
                {
                    var row = new Dictionary<int, object>();
                    for (var i = 0; i < fields.Count && i < ordinals.Length; i++)
                    {
                        if (ordinals[i] >= 0)
                        {
                            row[ordinals[i]] = fields[i] == null ? DBNull.Value : Parse(fields[i], table.Columns[ordinals[i]].DataType);
                        }
                    }

                    this.PostReadRowHandler?.Invoke(row);
                    table.Rows.Add(Enumerable.Range(0, table.Columns.Count).Select(i => row.TryGetValue(i, out var value) ? value ?? DBNull.Value : DBNull.Value).ToArray());
                    this.RowCount++;
                }
            }

            return table.CreateDataReader();
        }

        private static string Format(object value)
        {
            switch (value)
            {
                case byte[] bytes: return Convert.ToBase64String(bytes);
                case bool flag: return flag ? "1" : "0";
                case DateTime dateTime: return dateTime.ToString("o", CultureInfo.InvariantCulture);
                case DateTimeOffset dateTimeOffset: return dateTimeOffset.ToString("o", CultureInfo.InvariantCulture);
                case IFormattable formattable: return formattable.ToString(null, CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }

        private static object Parse(string text, Type type)
        {
            if (type == typeof(byte[]))
            {
                return Convert.FromBase64String(text);
            }

            if (type == typeof(bool))
            {
                return text == "1" || bool.TryParse(text, out var flag) && flag;
            }

            if (type == typeof(DateTime))
            {
                return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }

            if (type == typeof(DateTimeOffset))
            {
                return DateTimeOffset.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }

            if (type == typeof(Guid))
            {
                return Guid.Parse(text);
            }

            if (type == typeof(TimeSpan))
            {
                return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            }

            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static string Quote(string field)
        {
            return field.Length == 0 || field.IndexOfAny(new[] { Separator, '"', '\r', '\n' }) >= 0
                       ? "\"" + field.Replace("\"", "\"\"") + "\""
                       : field;
        }

        /// <summary>The fields of the next line (null for an unquoted empty field); null at the end of the stream.</summary>
        private static List<string> ReadRecord(TextReader reader)
        {
            if (reader.Peek() < 0)
            {
                return null;
            }

            var fields = new List<string>();
            var field = new StringBuilder();
            var quoted = false;
            var wasQuoted = false;
            for (var c = reader.Read(); ; c = reader.Read())
            {
                if (quoted)
                {
                    if (c < 0)
                    {
                        throw new InvalidDataException("The CSV ends inside a quoted field.");
                    }

                    if (c == '"' && reader.Peek() == '"')
                    {
                        field.Append((char)reader.Read());
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append((char)c);
                    }
                }
                else if (c == '"')
                {
                    quoted = wasQuoted = true;
                }
                else if (c == Separator || c == '\n' || c < 0)
                {
                    fields.Add(field.Length == 0 && !wasQuoted ? null : field.ToString());
                    field.Clear();
                    wasQuoted = false;
                    if (c != Separator)
                    {
                        return fields;
                    }
                }
                else if (c != '\r')
                {
                    field.Append((char)c);
                }
            }
        }
    }
}

/*
 * Stand-in for the native payroll engine: a value of a data type (the engine's OMDataType and the DT classes).
 * A value either keeps its own text or stands for an attribute of an aggregate, whose record keeps the text. The
 * record stores each kind in one invariant form (dates yyyy-MM-dd, months yyyy-MM, decimals with a point,
 * enumerations by their code, personnel numbers with leading zeros); the output format (OFL) is the natural German
 * form (dd.MM.yyyy, MM.yyyy, decimal comma, an enumeration's short text). A text that does not fit the data type
 * is refused with a message.
 */
using System;
using System.Globalization;
using System.Linq;

namespace LugEngine
{
    public enum ValueKind
    {
        String,
        Long,
        Short,
        Char,
        Date,
        Month,
        Decimal,
        Time,
        Enum,
        ObjectId,
    }

    public class Value : EngineObject
    {
        /// <summary>The number of the message for a refused value.</summary>
        public const int InvalidValueMessage = 313;

        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");
        private readonly Aggregate owner;
        private readonly string path;
        private string text;

        public Value(string[] types) : this(null, null, types)
        {
        }

        /// <summary>A value that stands for the attribute at the path of the aggregate.</summary>
        public Value(Aggregate owner, string path, string[] types) : base(types)
        {
            this.owner = owner;
            this.path = path;
            this.DataType = types.Select(t => Schema.Current.DataType(t)).FirstOrDefault(d => d != null);
            this.Kind = KindOf(this.DataType, types);
        }

        public ValueKind Kind { get; }

        public DataTypeDef DataType { get; }

        /// <summary>The stored text in the invariant form; null while the value is undefined.</summary>
        public string Text
        {
            get
            {
                return this.owner != null ? this.owner.GetText(this.path) : this.text;
            }
            set
            {
                if (this.owner != null)
                {
                    this.owner.SetText(this.path, value);
                }
                else
                {
                    this.text = value;
                }
            }
        }

        /// <summary>The kind that a data type or, without one, the wrapper classes name.</summary>
        public static ValueKind KindOf(DataTypeDef dataType, string[] types)
        {
            if (dataType != null && Enum.TryParse(dataType.Kind, out ValueKind kind))
            {
                return kind;
            }
            if (types.Contains("DTLong"))
            {
                return ValueKind.Long;
            }
            if (types.Contains("DTShort"))
            {
                return ValueKind.Short;
            }
            if (types.Contains("DTChar"))
            {
                return ValueKind.Char;
            }
            if (types.Contains("DTDate"))
            {
                return ValueKind.Date;
            }
            if (types.Contains("DTDecimal"))
            {
                return ValueKind.Decimal;
            }
            if (types.Contains("DTTime"))
            {
                return ValueKind.Time;
            }
            if (types.Contains("OMEnumeration"))
            {
                return ValueKind.Enum;
            }
            if (types.Contains("OMObjectId") || types.Contains("OMUniqueId") || types.Contains("OMKeyId"))
            {
                return ValueKind.ObjectId;
            }
            return ValueKind.String;
        }

        public override bool IsDefined()
        {
            return this.Text != null;
        }

        public override void SetUndefined()
        {
            this.Text = null;
        }

        public override ushort GetClassId()
        {
            return (ushort)(this.DataType?.Id ?? base.GetClassId());
        }

        public string GetString()
        {
            return this.Text ?? string.Empty;
        }

        public long GetNumber()
        {
            return long.TryParse(this.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : 0;
        }

        public double GetDecimal()
        {
            return double.TryParse(this.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : 0;
        }

        public char GetChar()
        {
            return string.IsNullOrEmpty(this.Text) ? ' ' : this.Text[0];
        }

        /// <summary>A date, a month's first day or a time of day on 1 January 1900; DateTime.MinValue while undefined.</summary>
        public DateTime GetDate()
        {
            return ParseStored(this.Kind, this.Text) ?? DateTime.MinValue;
        }

        public void SetString(string value)
        {
            this.Text = this.Kind == ValueKind.String ? this.Parse(value) : value;
        }

        public void SetNumber(long value)
        {
            this.Text = value.ToString(CultureInfo.InvariantCulture);
        }

        public void SetDecimal(double value)
        {
            this.Text = value.ToString("R", CultureInfo.InvariantCulture);
        }

        public void SetChar(char value)
        {
            this.Text = value.ToString();
        }

        public void SetDate(DateTime value)
        {
            this.Text = Store(this.Kind, value);
        }

        /// <summary>Copies the text of another value.</summary>
        public void Assign(Value other)
        {
            this.Text = other?.Text;
        }

        /// <summary>The value in the output format; an empty text while undefined.</summary>
        public string ToOfl()
        {
            var stored = this.Text;
            if (stored == null)
            {
                return string.Empty;
            }
            switch (this.Kind)
            {
                case ValueKind.Date:
                    return GetDate().ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
                case ValueKind.Month:
                    return GetDate().ToString("MM/yyyy", CultureInfo.InvariantCulture);
                case ValueKind.Time:
                    return GetDate().ToString("HH:mm", CultureInfo.InvariantCulture);
                case ValueKind.Decimal:
                    return GetDecimal().ToString("F" + (this.DataType?.Decimals ?? 2), German);
                case ValueKind.Enum:
                    return this.GetDescription(false) ?? stored;
                default:
                    return stored;
            }
        }

        /// <summary>Sets the value from text in the output or the stored form; false, with a message, when the data type refuses it.</summary>
        public bool FromOfl(string input, bool validate)
        {
            if (input == null || (string.IsNullOrWhiteSpace(input) && this.Kind != ValueKind.String))
            {
                this.Text = null;
                return true;
            }
            var stored = this.Parse(input);
            if (stored == null || (validate && !this.IsValid(stored)))
            {
                MessageList.Error(InvalidValueMessage, string.Format(CultureInfo.InvariantCulture, "Der Wert \"{0}\" ist für {1} nicht zulässig.", input, this.TypeName));
                return false;
            }
            this.Text = stored;
            return true;
        }

        /// <summary>The value in its SQL form: text as stored, numbers plain, dates and months as yyyyMMdd in quotes; NULL while undefined.</summary>
        public override string ToSql()
        {
            var stored = this.Text;
            if (stored == null)
            {
                return "NULL";
            }
            switch (this.Kind)
            {
                case ValueKind.Date:
                case ValueKind.Month:
                    return "'" + GetDate().ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "'";
                default:
                    return stored;
            }
        }

        /// <summary>Sets the value from its SQL form; false when the text is none.</summary>
        public bool FromSql(string sql)
        {
            var input = sql?.Trim().Trim('\'');
            if (this.Kind == ValueKind.Date || this.Kind == ValueKind.Month)
            {
                if (DateTime.TryParseExact(input, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                {
                    this.SetDate(date);
                    return true;
                }
            }
            var stored = this.Parse(input);
            if (stored == null)
            {
                return false;
            }
            this.Text = stored;
            return true;
        }

        /// <summary>The short or long text of an enumeration's value; null for a code the data type does not know.</summary>
        public string GetDescription(bool longText)
        {
            var code = this.GetNumber();
            var value = this.DataType?.Values.FirstOrDefault(v => v.Code == code);
            return value == null ? null : (longText ? value.Long ?? value.Short : value.Short);
        }

        /// <summary>The stored form of a text in the output or stored form; null when it is none of this kind.</summary>
        public string Parse(string input)
        {
            if (input == null)
            {
                return null;
            }
            var trimmed = input.Trim();
            switch (this.Kind)
            {
                case ValueKind.String:
                    return this.DataType?.LeadingZeros == true && long.TryParse(trimmed, NumberStyles.None, CultureInfo.InvariantCulture, out var digits) ? digits.ToString(new string('0', this.DataType.Length), CultureInfo.InvariantCulture) : input;
                case ValueKind.Char:
                    return trimmed.Length == 1 ? trimmed : null;
                case ValueKind.Long:
                case ValueKind.Short:
                case ValueKind.ObjectId:
                    return long.TryParse(trimmed, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number.ToString(CultureInfo.InvariantCulture) : null;
                case ValueKind.Decimal:
                    return double.TryParse(trimmed.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var amount) ? amount.ToString("R", CultureInfo.InvariantCulture) : null;
                case ValueKind.Enum:
                    if (int.TryParse(trimmed, NumberStyles.Integer, CultureInfo.InvariantCulture, out var code) && (this.DataType == null || this.DataType.Values.Count == 0 || this.DataType.Values.Any(v => v.Code == code)))
                    {
                        return code.ToString(CultureInfo.InvariantCulture);
                    }
                    var value = this.DataType?.Values.FirstOrDefault(v => string.Equals(v.Short, trimmed, StringComparison.OrdinalIgnoreCase) || string.Equals(v.Long, trimmed, StringComparison.OrdinalIgnoreCase));
                    return value?.Code.ToString(CultureInfo.InvariantCulture) ?? (this.DataType?.Values.Count > 0 ? null : trimmed);
                default:
                    var date = ParseText(this.Kind, trimmed);
                    return date.HasValue ? Store(this.Kind, date.Value) : null;
            }
        }

        /// <summary>Whether two texts are one value of the data type (a personnel number with or without leading zeros).</summary>
        public static bool Same(string dataType, string left, string right)
        {
            var probe = new Value(new[] { dataType });
            return probe.Parse(left) == probe.Parse(right);
        }

        /// <summary>Whether a stored text keeps the data type's length, range and enumeration values.</summary>
        public bool IsValid(string stored)
        {
            var dataType = this.DataType;
            if (dataType == null)
            {
                return true;
            }
            switch (this.Kind)
            {
                case ValueKind.String:
                    return dataType.Length == 0 || stored.Length <= dataType.Length;
                case ValueKind.Enum:
                    return dataType.Values.Count == 0 || dataType.Values.Any(v => v.Code.ToString(CultureInfo.InvariantCulture) == stored);
                case ValueKind.Long:
                case ValueKind.Short:
                case ValueKind.Decimal:
                    var number = double.Parse(stored, CultureInfo.InvariantCulture);
                    return (dataType.Min == 0 && dataType.Max == 0) || (number >= dataType.Min && number <= dataType.Max);
                case ValueKind.Date:
                case ValueKind.Month:
                    var date = ParseStored(this.Kind, stored).Value;
                    return date.Year >= 1900 && date.Year <= 2099;
                default:
                    return true;
            }
        }

        /// <summary>The stored form of a date, month or time.</summary>
        public static string Store(ValueKind kind, DateTime value)
        {
            switch (kind)
            {
                case ValueKind.Month:
                    return value.ToString("yyyy-MM", CultureInfo.InvariantCulture);
                case ValueKind.Time:
                    return value.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                default:
                    return value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
        }

        public static DateTime? ParseStored(ValueKind kind, string stored)
        {
            return stored == null ? (DateTime?)null : ParseText(kind, stored);
        }

        /// <summary>A date, month or time in the stored or the output form; null for other text.</summary>
        public static DateTime? ParseText(ValueKind kind, string input)
        {
            string[] formats;
            switch (kind)
            {
                case ValueKind.Month:
                    formats = new[] { "yyyy-MM", "MM/yyyy", "M/yyyy", "MM.yyyy", "M.yyyy", "MMyyyy", "yyyy-MM-dd", "dd.MM.yyyy" };
                    break;
                case ValueKind.Time:
                    formats = new[] { "HH:mm:ss", "HH:mm", "H:mm" };
                    break;
                default:
                    formats = new[] { "yyyy-MM-dd", "dd.MM.yyyy", "d.M.yyyy", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss" };
                    break;
            }
            if (!DateTime.TryParseExact(input, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var value))
            {
                return null;
            }
            return kind == ValueKind.Month ? new DateTime(value.Year, value.Month, 1) : kind == ValueKind.Time ? new DateTime(1900, 1, 1).Add(value.TimeOfDay) : value;
        }
    }
}

/*
 * The other halves of the DT wrappers that the data exchange (011) calls: filling a month, the day and month of
 * a birth date, the number of a month, a birth date or insurance number from its text, the flag of a truth
 * value, whether a text or number fits the data type, a change source, and the output format of a text.
 */
using System;
using System.Globalization;
using LugEngine;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class BillingDateNative
    {
        /// <summary>
        /// Sets the month of the year.
        /// </summary>
        public void fuelle(ushort month, ushort year)
            { Native<Value>().SetDate(new DateTime(year, month, 1)); }
    }

    public partial class BirthDateNative
    {
        public DT.Monatstag liefere_Geburtstag()
            { return CastWrapper<DT.Datum>(this, false).liefere_Tag(); }
        public DT.Jahresmonat liefere_Geburtsmonat()
            { return CastWrapper<DT.Datum>(this, false).liefere_Monat(); }
        /// <summary>
        /// Sets the date from its text (dd.MM.yyyy); a text that is no date leaves the value undefined.
        /// </summary>
        public void Assign(string input)
            { Native<Value>().FromOfl(input, false); }
    }

    public partial class JahresmonatNativeWrapper
    {
        /// <summary>
        /// The number of the month (1 to 12).
        /// </summary>
        public short Value()
            { return (short)Native<Value>().GetNumber(); }
    }

    public partial class SvNummerWrapperBase
    {
        public void Assign(string input)
            { Native<Value>().SetString(input); }
    }

    public partial class WahrheitWrapperBase
    {
        /// <summary>
        /// Whether the flag holds 'J' (yes).
        /// </summary>
        public bool BoolValue()
            { return char.ToUpperInvariant(Native<Value>().GetChar()) == 'J'; }
    }

    public partial class IdentifikationsnummerHandle
    {
        public bool IsCorrect(string input)
            { return Fits(input); }
    }

    public partial class VacationDaysHandle
    {
        public bool IsCorrect(double input)
            { return Fits(input.ToString("R", CultureInfo.InvariantCulture)); }
    }

    public partial class AenderungsquelleWrapperBase
    {
        public static DT.Aenderungsquelle CreateInstance(DT.Aenderungsquelle.EValues value)
        {
            DT.Aenderungsquelle source = CreateWrapper<DT.Aenderungsquelle>();
            source.Assign(value);
            return source;
        }
    }

    public partial class TLOutputFormatWrapper
    {
        /// <summary>
        /// An output format; the engine takes a text in any of its forms, so its settings are not looked at.
        /// </summary>
        public static TL.TLOutputFormat CreateInstance(TL.TLOutputFormat.EOutputFormatType type, int decimals, ushort orientation, ushort enumeration, TL.TLOutputFormat.EVersal versal, int length)
            { return CreateWrapper<TL.TLOutputFormat>(); }
    }

    public abstract partial class WrapperBase
    {
        /// <summary>
        /// Whether the text is a value of the data type of this value that keeps its length, range and
        /// enumeration values.
        /// </summary>
        internal bool Fits(string input)
        {
            Value value = Native<Value>();
            string stored = value.Parse(input);
            return stored != null && value.IsValid(stored);
        }
    }
}

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class DTString
    {
        public bool IsCorrect(string input)
            { return Fits(input); }
    }
}

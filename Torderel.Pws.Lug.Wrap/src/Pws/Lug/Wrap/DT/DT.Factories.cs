/*
 * The factories of the date types: a new undefined month or date, a month from its text in the output format
 * (undefined when the text is none) or from month and year.
 */
namespace Torderel.Pws.Lug.Wrap
{
    public partial class BillingDateNative
    {
        public static DT.Abrechnungsdatum CreateInstance()
            { return CreateWrapper<DT.Abrechnungsdatum>(); }
        public static DT.Abrechnungsdatum CreateInstance(string month)
        {
            DT.Abrechnungsdatum date = CreateWrapper<DT.Abrechnungsdatum>();
            global::LugEngine.Value value = date.Native<global::LugEngine.Value>();
            value.Text = value.Parse(month);
            return date;
        }
        public static DT.Abrechnungsdatum CreateInstance(ushort month, ushort year)
        {
            DT.Abrechnungsdatum date = CreateWrapper<DT.Abrechnungsdatum>();
            date.Assign(new System.DateTime(year, month, 1));
            return date;
        }
        public static bool IsOfType(OM.OMObject obj)
            { return IsWrappeeOfType(typeof(DT.Abrechnungsdatum), obj); }
        public static DT.Abrechnungsdatum Upcast(OM.OMObject obj)
            { return CastWrapper<DT.Abrechnungsdatum>(obj, true); }
    }

    public partial class DatumNativeWrapper
    {
        public static DT.Datum CreateInstance()
            { return CreateWrapper<DT.Datum>(); }
    }
}

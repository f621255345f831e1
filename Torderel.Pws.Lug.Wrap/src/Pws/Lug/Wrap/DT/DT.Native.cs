/*
 * The other halves of the DT wrappers: the month a history entry is valid from, an output format, and the day,
 * month and year of a date, each as a new value of its data type.
 */
using LugEngine;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class HistoricalFieldsNative
    {
        /// <summary>
        /// The month the history entry is valid from.
        /// </summary>
        public DT.Abrechnungsdatum Gueltig_ab
            { get { return Own<DT.Abrechnungsdatum>(Native<Aggregate>().Member("Gueltig_ab", TypeChain(typeof(DT.Abrechnungsdatum)))); } }
    }

    public partial class TLOutputFormatWrapper
    {
        /// <summary>
        /// An output format of the type (at 0); the engine writes every value in its one output format.
        /// </summary>
        public static TL.TLOutputFormat CreateInstance(TL.TLOutputFormat.EOutputFormatType formatType)
        {
            TL.TLOutputFormat format = CreateWrapper<TL.TLOutputFormat>();
            format.Native<Block>().WriteInt32(0, (int)formatType);
            return format;
        }
    }

    public partial class DatumNativeWrapper
    {
        public DT.Monatstag liefere_Tag()
            { return Part<DT.Monatstag>(Native<global::LugEngine.Value>().GetDate().Day); }
        public DT.Jahresmonat liefere_Monat()
            { return Part<DT.Jahresmonat>(Native<global::LugEngine.Value>().GetDate().Month); }
        public DT.Jahre liefere_Jahr()
            { return Part<DT.Jahre>(Native<global::LugEngine.Value>().GetDate().Year); }

        /// <summary>
        /// A new value of the type holding one part of the date; undefined while the date is.
        /// </summary>
        private TWrapper Part<TWrapper>(int number) where TWrapper : WrapperBase
        {
            global::LugEngine.Value value = new global::LugEngine.Value(TypeChain(typeof(TWrapper)));
            if (NativeObject.IsDefined()) value.SetNumber(number);
            return Own<TWrapper>(value);
        }
    }
}

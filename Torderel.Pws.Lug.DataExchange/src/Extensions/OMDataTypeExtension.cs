/*
 * Turns wrapper numbers into nullable CLR values. An undefined value becomes null, and a defined
 * one goes through the wrapper's explicit conversion to double, short or int.
 */
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class OMDataTypeExtension
    {
        public static double? GetIfDefined(this DTDecimal value)
        {
            return value.Base.IsDefined() ? (double)value : (double?)null;
        }

        public static short? GetIfDefined(this DTShort value)
        {
            return value.Base.IsDefined() ? (short)value : (short?)null;
        }

        public static int? GetIfDefined(this DTLong value)
        {
            return value.Base.IsDefined() ? (int)value : (int?)null;
        }
    }
}

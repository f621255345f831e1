/*
 * Translates Hoechster_Schulabschluss values to and from DEID 837 codes 1, 2, 3, 4 and 9, with the
 * same number on each side, so a mapped value round-trips unchanged.
 */
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    /// <summary>
    ///     Extensions für die PWS-Type <see cref="Hoechster_Schulabschluss" />
    /// </summary>
    internal static class SchulabschlussExtension
    {
        /// <summary>
        ///     Mapping auf DEID 837
        /// </summary>
        public static int? MapToDeid837(this Hoechster_Schulabschluss hoechsterSchulabschluss)
        {
            // Only five members have a code, and their numbers skip from 4 to 9.
            switch (hoechsterSchulabschluss.GetValue())
            {
                case Hoechster_Schulabschluss.EValues.Value1:
                    return 1;
                case Hoechster_Schulabschluss.EValues.Value2:
                    return 2;
                case Hoechster_Schulabschluss.EValues.Value3:
                    return 3;
                case Hoechster_Schulabschluss.EValues.Value4:
                    return 4;
                case Hoechster_Schulabschluss.EValues.Value9:
                    return 9;
                // Any member not listed above yields null rather than a code.
                default:
                    return null;
            }
        }

        /// <summary>
        ///     Mapping von DEID 837
        /// </summary>
        public static bool MapFromDeid837(this Hoechster_Schulabschluss hoechsterSchulabschluss, int? value)
        {
            // Example: 9 assigns Value9 and returns true, while 5 falls to the default and returns
            // false, leaving the value unchanged.
            switch (value)
            {
                case 1:
                    hoechsterSchulabschluss.Assign(Hoechster_Schulabschluss.EValues.Value1);
                    return true;
                case 2:
                    hoechsterSchulabschluss.Assign(Hoechster_Schulabschluss.EValues.Value2);
                    return true;
                case 3:
                    hoechsterSchulabschluss.Assign(Hoechster_Schulabschluss.EValues.Value3);
                    return true;
                case 4:
                    hoechsterSchulabschluss.Assign(Hoechster_Schulabschluss.EValues.Value4);
                    return true;
                case 9:
                    hoechsterSchulabschluss.Assign(Hoechster_Schulabschluss.EValues.Value9);
                    return true;
                // A missing code counts as success, and nothing is assigned.
                case null:
                    return true;
                // Every unlisted number is rejected, including 0 and 5 to 8.
                default:
                    return false;
            }
        }
    }
}

/*
 * Translates Art_der_Vertragsform values to and from DEID 836 codes 1 to 4, using the same number
 * on both sides, so a mapped value round-trips unchanged.
 */
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    /// <summary>
    ///     Extensions für die PWS-Type <see cref="Art_der_Vertragsform" />
    /// </summary>
    internal static class VertragsformExtension
    {
        /// <summary>
        ///     Mapping auf DEID 836
        /// </summary>
        public static int? MapToDeid836(this Art_der_Vertragsform artDerVertragsform)
        {
            // Only the four members Value1 to Value4 produce a code.
            switch (artDerVertragsform.GetValue())
            {
                case Art_der_Vertragsform.EValues.Value1:
                    return 1;
                case Art_der_Vertragsform.EValues.Value2:
                    return 2;
                case Art_der_Vertragsform.EValues.Value3:
                    return 3;
                case Art_der_Vertragsform.EValues.Value4:
                    return 4;
                // Any member not listed gives null instead of a code.
                default:
                    return null;
            }
        }

        /// <summary>
        ///     Mapping von DEID 836
        /// </summary>
        public static bool MapFromDeid836(this Art_der_Vertragsform artDerVertragsform, int? values)
        {
            // Example: 3 assigns Value3 and returns true, while 5 or 0 returns false and leaves
            // the value unchanged.
            switch (values)
            {
                case 1:
                    artDerVertragsform.Assign(Art_der_Vertragsform.EValues.Value1);
                    return true;
                case 2:
                    artDerVertragsform.Assign(Art_der_Vertragsform.EValues.Value2);
                    return true;
                case 3:
                    artDerVertragsform.Assign(Art_der_Vertragsform.EValues.Value3);
                    return true;
                case 4:
                    artDerVertragsform.Assign(Art_der_Vertragsform.EValues.Value4);
                    return true;
                // A missing code is accepted as success without assigning anything.
                case null:
                    return true;
                // Any other number is rejected.
                default:
                    return false;
            }
        }
    }
}

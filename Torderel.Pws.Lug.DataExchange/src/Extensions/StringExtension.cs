/*
 * Turns null or empty text into null and returns any other text unchanged, so "" gives null.
 */
namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class StringExtension
    {
        public static string Nullify(this string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }

            return null;
        }
    }
}

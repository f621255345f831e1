/*
 * Checks a nullable number against a regex after formatting it with the invariant culture, so 12.5
 * is tested as "12.5". Null is never valid.
 */
using System.Text.RegularExpressions;

namespace Torderel.Pws.Lug.DataExchange.Validation
{
    internal static class ValidationHelper
    {
        public static bool IsValid(this double? value, string regexPattern)
        {
            if (value == null)
            {
                return false;
            }

            var regex = new Regex(regexPattern);
            return regex.IsMatch(value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}

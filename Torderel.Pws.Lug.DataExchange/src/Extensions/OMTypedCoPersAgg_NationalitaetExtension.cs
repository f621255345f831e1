/*
 * Links a nationality reference to the country whose DUEVO code or nation key equals the given
 * text, by filtering the country table on that key and taking one match. Both methods treat null
 * as no change and an empty string as clearing the link. They reject text containing a double
 * quote, because a quote would end the quoted literal in the filter. A rejected or failed lookup
 * adds an InvalidCountry message and returns false.
 */
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.PS;
using System.Collections.Generic;
using System.Globalization;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class OMTypedCoPersAgg_NationalitaetExtension
    {
        public static bool AssignByDuevoKz(this OMTypedCoPersAgg_Nationalitaet coPersAgg, string duevoKz, ICollection<AdditionalMessage> messages)
        {
            if (duevoKz == null)
            {
                // Null leaves the current link untouched and counts as success.
                return true;
            }

            if (string.IsNullOrEmpty(duevoKz))
            {
                // Null is already handled above, so only the empty string reaches this branch.
                coPersAgg.SetUndefined();
                return true;
            }

            if (duevoKz.IndexOf('"') >= 0)
            {
                messages.Add(ErrorMessageCollection.InvalidCountry(duevoKz));
                return false;
            }

            Nationalitaet country = Nationalitaet.CreateInstance();

            if (country.SelectFilter(DTDefines.WRAP_Nationalitaet_DuevoKZ_KEY_ID, string.Format(CultureInfo.InvariantCulture, "Duevo_KZ = \"{0}\"", duevoKz), Wrap.TL.EPosition.FP_CATEGORY_MAX_TAKE_ONE, false) != 0)
            {
                messages.Add(ErrorMessageCollection.InvalidCountry(duevoKz));
                return false;
            }

            coPersAgg.Assign(country);

            // True only when the assigned country left the reference defined.
            return coPersAgg.IsDefined();
        }

        public static bool AssignByNationKey(this OMTypedCoPersAgg_Nationalitaet coPersAgg, string nationKey, ICollection<AdditionalMessage> messages)
        {
            if (nationKey == null)
            {
                return true;
            }

            if (string.IsNullOrEmpty(nationKey))
            {
                coPersAgg.SetUndefined();
                return true;
            }

            if (nationKey.IndexOf('"') >= 0)
            {
                messages.Add(ErrorMessageCollection.InvalidCountry(nationKey));
                return false;
            }

            Nationalitaet country = Nationalitaet.CreateInstance();

            if (country.SelectFilter(DTDefines.WRAP_Nationalitaet_Nationenschluessel_KEY_ID, string.Format(CultureInfo.InvariantCulture, "Nationenschluessel = \"{0}\"", nationKey), Wrap.TL.EPosition.FP_CATEGORY_MAX_TAKE_ONE, false) != 0)
            {
                messages.Add(ErrorMessageCollection.InvalidCountry(nationKey));
                return false;
            }

            coPersAgg.Assign(country);

            return coPersAgg.IsDefined();
        }
    }
}

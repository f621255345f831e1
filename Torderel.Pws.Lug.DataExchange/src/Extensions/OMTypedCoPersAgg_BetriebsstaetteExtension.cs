/*
 * Links a business-unit reference to the client's unit whose number equals the given integer. The
 * integer is formatted invariantly into a filter on the unit-number key and one match is taken. A
 * non-zero select result adds CouldNotSetBusinessUnit and returns false. Otherwise the result is
 * whether the reference is defined after assignment.
 */
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Torderel.Pws.Lug.Wrap.PS;
using System.Collections.Generic;
using System.Globalization;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class OMTypedCoPersAgg_BetriebsstaetteExtension
    {
        public static bool AssignByBusinessUnitId(this OMTypedCoPersAgg_Betriebsstaette coPersAgg, int businessUnitId, Mandant mandant, ICollection<AdditionalMessage> messages)
        {
            Wrap.PS.Betriebsstaette businessUnit = Wrap.PS.Betriebsstaette.CreateInstance();
            businessUnit.Attach(mandant.Betriebsstaetten);

            if (businessUnit.SelectFilter(Wrap.PS.PSDefines.WRAP_Betriebsstaette_Betriebsstaettennummer_KEY_ID, string.Format(CultureInfo.InvariantCulture, "Betriebsstaettennummer = \"{0}\"", businessUnitId), Wrap.TL.EPosition.FP_CATEGORY_MAX_TAKE_ONE, false) != 0)
            {
                messages.Add(ErrorMessageCollection.CouldNotSetBusinessUnit(businessUnitId));
                return false;
            }

            coPersAgg.Assign(businessUnit);

            return coPersAgg.IsDefined();
        }
    }
}

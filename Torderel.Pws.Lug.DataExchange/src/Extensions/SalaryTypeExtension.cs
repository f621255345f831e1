/*
 * Fills a SalaryType from a Lohnart, taking the number directly and the name from the name history
 * entry that is valid on the billing date.
 */
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class SalaryTypeExtension
    {
        public static void MapFromLohnart(this SalaryType salaryType, Lohnart lohnart, Abrechnungsdatum abrechnungsdatum)
        {
            salaryType.Id = OMDataTypeExtension.GetIfDefined((DTShort)lohnart.Lohnartnummer);

            var set_Lohnartenname = LohnartNameHistorie.CreateInstance();
            set_Lohnartenname.Attach(lohnart.Set_Lohnartenname);
            // If no name entry is valid on that date, Name keeps whatever value it had before.
            if (Select(set_Lohnartenname, abrechnungsdatum))
            {
                salaryType.Name = set_Lohnartenname.Lohnartenname.Value().Nullify();
            }
        }

        public static bool Select(this LohnartNameHistorie lohnartNameHistorie, Abrechnungsdatum referenceDate)
        {
            // The filter keeps the entries with Gueltig_ab on or before the reference date and
            // positions on the last of them. A result of 0 means such an entry was found.
            return lohnartNameHistorie.SelectFilter(PSDefines.WRAP_LohnartNameHistorie_Gueltig_ab_KEY_ID, $@"Gueltig_ab <= ""{referenceDate.ConvToStr()}""", EPosition.Last, update: true) == 0;
        }
    }
}

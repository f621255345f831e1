/*
 * Copies client default settings from internal payroll records into the exchange model. It covers
 * the regular working hours per weekday and per week valid on the client's reference date, the
 * basic vacation entitlement for a given date, and the payment method. Each public method fills
 * one target object from one source. The weekday mapping runs only through
 * MapFromKalenderOberflaeche, which first fetches the history entry for the date.
 */
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class ClientDefaultsExtension
    {
        /// <summary>
        /// Copies all seven daily allocations and the weekly total from one history entry and
        /// overwrites every target property, so it is only called with an entry that was actually
        /// loaded.
        /// </summary>
        private static void MapFromHistRegelmArbZeit(this ClientDefaultsActivity clientDefaultsActivity,
            Hist_regelm_ArbZeit histRegelmArbZeit)
        {
            clientDefaultsActivity.AllocationOfWorkingHoursMonday =
                histRegelmArbZeit.FRA_Std_regelm_MO.GetIfDefined();
            clientDefaultsActivity.AllocationOfWorkingHoursTuesday =
                histRegelmArbZeit.FRA_Std_regelm_DI.GetIfDefined();
            clientDefaultsActivity.AllocationOfWorkingHoursWednesday =
                histRegelmArbZeit.FRA_Std_regelm_MI.GetIfDefined();
            clientDefaultsActivity.AllocationOfWorkingHoursThursday =
                histRegelmArbZeit.FRA_Std_regelm_DO.GetIfDefined();
            clientDefaultsActivity.AllocationOfWorkingHoursFriday =
                histRegelmArbZeit.FRA_Std_regelm_FR.GetIfDefined();
            clientDefaultsActivity.AllocationOfWorkingHoursSaturday =
                histRegelmArbZeit.FRA_Std_regelm_SA.GetIfDefined();
            clientDefaultsActivity.AllocationOfWorkingHoursSunday =
                histRegelmArbZeit.FRA_Std_regelm_SO.GetIfDefined();
            clientDefaultsActivity.WeeklyWorkingHours =
                histRegelmArbZeit.FRA_Std_regelm_wtl.GetIfDefined();
        }

        public static void MapFromKalenderOberflaeche(this ClientDefaultsActivity clientDefaultsActivity,
            Kalender_Oberflaeche kalenderOberflaeche,
            Mandant mandant)
        {
            // The date is taken from the client rather than passed in, unlike
            // MapFromGrundurlaubsansprueche, which receives it from the caller.
            Abrechnungsdatum referenceDate = mandant.GetReferenceDate();
            Hist_regelm_ArbZeit histRegelmArbZeit = Hist_regelm_ArbZeit.CreateInstance();

            // When no history entry exists for that date, the activity is left unchanged.
            if (kalenderOberflaeche.liefere_Hist_Array_AZ_rglm(referenceDate, histRegelmArbZeit))
                clientDefaultsActivity.MapFromHistRegelmArbZeit(histRegelmArbZeit);
        }

        public static void MapFromGrundurlaubsansprueche(
            this ClientDefaultsVacationEntitlement clientDefaultsVacationEntitlement,
            OMTypedOwnerSet_Grundurlaubsanspruch grundurlaubsansprueche,
            Abrechnungsdatum referenceDate)
        {
            clientDefaultsVacationEntitlement.BasicVacationEntitlement =
                grundurlaubsansprueche.GetLatestBasicVacationEntitlement(referenceDate);
        }

        public static void MapFromZahlungsweise(this ClientDefaultsEmployee clientDefaultsEmployee,
            Zahlungsweise zahlungsweise)
        {
            clientDefaultsEmployee.PaymentMethod = zahlungsweise.MapToDeid1231();
        }
    }
}

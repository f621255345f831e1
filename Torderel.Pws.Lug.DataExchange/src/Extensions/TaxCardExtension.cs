/*
 * Maps a TaxCard to and from the dated history arrays of Mitarbeiterabrechnung_Steuer: tax class
 * with child allowances and factor, employee and spouse denomination, and the monthly and annual
 * allowances. Reading asks each array for the entry valid on the reference date and fills only the
 * properties of the arrays that return one. Writing builds one new entry per array, links it to
 * that array, dates it at the reference date and adds it through the matching hinzufuegen method.
 */
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using System;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class TaxCardExtension
    {
        public static void MapFromMitarbeiterabrechnungSteuer(this TaxCard taxCard, Mitarbeiterabrechnung_Steuer mitarbeiterabrechnungSteuer, Abrechnungsdatum referenceDate)
        {
            var set_stKl_kfb = Hist_StKl_KFB.CreateInstance();
            // When no entry is valid on the date, these three properties keep their previous
            // values. The same holds for each block below.
            if (mitarbeiterabrechnungSteuer.liefere_Hist_Array_StKl_KFB(referenceDate, set_stKl_kfb))
            {
                taxCard.ChildTaxAllowances = OMDataTypeExtension.GetIfDefined((DTDecimal)set_stKl_kfb.Anz_KinderFB);
                taxCard.Factor = OMDataTypeExtension.GetIfDefined((DTDecimal)set_stKl_kfb.Faktor_Faktorverfahren);
                taxCard.TaxClass = Convert.ToString(set_stKl_kfb.St_Klasse.Value()).Nullify();
            }

            var set_stKonfession = Hist_Konfession.CreateInstance();
            if (mitarbeiterabrechnungSteuer.liefere_Hist_Array_AN_Konfession(referenceDate, set_stKonfession))
            {
                taxCard.Denomination = set_stKonfession.Konfess.MapToDeid1082();
            }

            var set_stKonfessionSpouse = Hist_Konfession.CreateInstance();
            if (mitarbeiterabrechnungSteuer.liefere_Hist_Array_EG_Konfession(referenceDate, set_stKonfessionSpouse))
            {
                taxCard.SpousesDenomination = set_stKonfessionSpouse.Konfess.MapToDeid1082();
            }

            var set_freibetraege = Hist_Freibetraege.CreateInstance();
            if (mitarbeiterabrechnungSteuer.liefere_Hist_Array_FB_mtl_jhrl(referenceDate, set_freibetraege))
            {
                // The cast from double to int truncates toward zero, so an allowance of 1200.75 is
                // returned as 1200.
                taxCard.AnnualTaxAllowance = (int?)OMDataTypeExtension.GetIfDefined((DTDecimal)set_freibetraege.Freibetr_jhrl);
                taxCard.MonthlyTaxAllowance = (int?)OMDataTypeExtension.GetIfDefined((DTDecimal)set_freibetraege.Freibetr_mtl);
            }
        }

        public static bool MapFromTaxCard(this Mitarbeiterabrechnung_Steuer mitarbeiterabrechnungSteuer, TaxCard taxCard, Abrechnungsdatum referenceDate)
        {
            var set_stKl_kfb = Hist_StKl_KFB.CreateInstance();
            // The new entry is linked to the existing history array before any values are assigned
            // to it.
            set_stKl_kfb.Base.Base.InitialisiereVerbindungen(mitarbeiterabrechnungSteuer.liefere_Hist_Array_StKl_KFB());

            var assigned = false;
            if (taxCard.ChildTaxAllowances.HasValue)
            {
                set_stKl_kfb.Anz_KinderFB.Assign(taxCard.ChildTaxAllowances.Value);
                assigned = true;
            }

            if (taxCard.Factor.HasValue)
            {
                set_stKl_kfb.Faktor_Faktorverfahren.Assign(taxCard.Factor.Value);
                assigned = true;
            }

            // TaxClass must be numeric text within short range, or Convert.ToInt16 throws. For
            // example, "3" becomes 3, while "III" throws FormatException.
            if (taxCard.TaxClass != null)
            {
                set_stKl_kfb.St_Klasse.Assign(Convert.ToInt16(taxCard.TaxClass));
                assigned = true;
            }

            // The tax class entry is added only when at least one of its three values is given, so
            // an empty TaxCard adds nothing here.
            if (assigned)
            {
                set_stKl_kfb.Gueltig_ab.Assign(referenceDate);
                mitarbeiterabrechnungSteuer.hinzufuegen_Hist_Array_StKl_KFB(set_stKl_kfb);
            }

            var set_stKonfession = Hist_Konfession.CreateInstance();
            set_stKonfession.Base.Base.InitialisiereVerbindungen(mitarbeiterabrechnungSteuer.liefere_Hist_Array_AN_Konfession());
            // A false return here can come after the tax class entry has already been added.
            // Nothing in this method removes that entry again.
            if (!set_stKonfession.Konfess.MapFromDeid1082(taxCard.Denomination))
            {
                return false;
            }

            set_stKonfession.Gueltig_ab.Assign(referenceDate);
            mitarbeiterabrechnungSteuer.hinzufuegen_Hist_Array_AN_Konfession(set_stKonfession);

            var set_stKonfessionSpouse = Hist_Konfession.CreateInstance();
            set_stKonfessionSpouse.Base.Base.InitialisiereVerbindungen(mitarbeiterabrechnungSteuer.liefere_Hist_Array_EG_Konfession());
            if (!set_stKonfessionSpouse.Konfess.MapFromDeid1082(taxCard.SpousesDenomination))
            {
                return false;
            }

            set_stKonfessionSpouse.Gueltig_ab.Assign(referenceDate);
            mitarbeiterabrechnungSteuer.hinzufuegen_Hist_Array_EG_Konfession(set_stKonfessionSpouse);

            // The allowance entry is always added, even when both allowances are null and neither
            // one is assigned.
            var set_freibetraege = Hist_Freibetraege.CreateInstance();
            set_freibetraege.Base.Base.InitialisiereVerbindungen(mitarbeiterabrechnungSteuer.liefere_Hist_Array_FB_mtl_jhrl());

            if (taxCard.AnnualTaxAllowance.HasValue)
            {
                set_freibetraege.Freibetr_jhrl.Assign(taxCard.AnnualTaxAllowance.Value);
            }

            if (taxCard.MonthlyTaxAllowance.HasValue)
            {
                set_freibetraege.Freibetr_mtl.Assign(taxCard.MonthlyTaxAllowance.Value);
            }

            set_freibetraege.Gueltig_ab.Assign(referenceDate);
            mitarbeiterabrechnungSteuer.hinzufuegen_Hist_Array_FB_mtl_jhrl(set_freibetraege);

            return true;
        }
    }
}

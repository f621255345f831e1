/*
 * Moves an employee's activity data between the payroll object model and the exchange Activity
 * object in both directions, keyed by a billing reference date. Reading (MapFromTaetigkeit) takes
 * the activity features, regular working hours and person group entries valid at the reference
 * date, copies the occupational title and picks the master cost center from the newest qualifying
 * cost distribution. Writing (MapFromActivity) builds new history entries valid from the reference
 * date, creates a cost center when one is needed, and adds a cost distribution only if none starts
 * on that date. Both stop and return false at the first value that fails.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.Wrap;
using Kernel = Torderel.Pws.Lug.Wrap.Kernel;
using CNet = Torderel.Pws.Lug.Wrap.CNet;
using DT = Torderel.Pws.Lug.Wrap.DT;
using SU = Torderel.Pws.Lug.Wrap.SU;
using PC = Torderel.Pws.Lug.Wrap.PC;
using BC = Torderel.Pws.Lug.Wrap.BC;
using PS = Torderel.Pws.Lug.Wrap.PS;
using OM = Torderel.Pws.Lug.Wrap.OM;
using TL = Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using System.Globalization;
using Torderel.Pws.Lug.DataExchange.Validation;
using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class ActivityExtension
	{
		/// <summary>
		/// Month and year of the floor date for the cost-center search; a distribution must start
		/// after this date to be taken.
		/// </summary>
		private const ushort MIN_VALUE_MONTH = 1;
		private const ushort MIN_VALUE_YEAR = 1753;

		/// <summary>
		/// Each historized block is copied only when the liefere_ call finds an entry for
		/// referenceDate, so a missing history leaves those Activity properties as they were.
		/// Returns false only when the weekly hours fail validation, and then title, employee type
		/// and cost center are not set yet.
		/// </summary>
		public static bool MapFromTaetigkeit(this Activity activity, PS.Mitarbeiter mitarbeiter, DT.Abrechnungsdatum referenceDate, ICollection<AdditionalMessage> additionalMessages, PS.Mandant mandant)
		{
			DT.Hist_Taetigkeitsmerkmal_2010 histTaetigkeitsmerkmale = DT.Hist_Taetigkeitsmerkmal_2010.CreateInstance();

			if (mitarbeiter.MA_Beschaeftigung.liefere_Hist_Array_Merkmal_2010(referenceDate, histTaetigkeitsmerkmale))
			{
				activity.MapFromTaetigkeitsmerkmal2010(histTaetigkeitsmerkmale.Taetigkeit, additionalMessages);
			}
			
			PS.Hist_regelm_ArbZeit histRegelmArbZeit = PS.Hist_regelm_ArbZeit.CreateInstance();
			
			if(mitarbeiter.MA_Kal.MA_KalVw.MTB_KO.liefere_Hist_Array_AZ_rglm(referenceDate, histRegelmArbZeit))
			{
				if (!activity.MapFromHistRegelmArbZeit(histRegelmArbZeit, additionalMessages))
				{
					return false;
				}				
			}
			
			activity.OccupationalTitle = mitarbeiter.MA_Beschaeftigung.Berufsbezeichnung.Value().Nullify();

			DT.Hist_PGS histPGS = DT.Hist_PGS.CreateInstance();
			
			if(mitarbeiter.MA_Beschaeftigung.liefere_Hist_Array_Pers_GS(referenceDate, histPGS))
			{
				activity.EmployeeType = histPGS.PGS.MapToDeid719();
			}

			// The cost center is chosen by the client's reference date from GetReferenceDate, not
			// by the referenceDate parameter.
			activity.IndividualCostCenterId = GetLatestIndividualCostCenterId(mitarbeiter.MA_Beschaeftigung.Set_Kost_MA_Verteilung, mandant);

			return true;
		}

		/// <summary>
		/// Writes in a fixed order: working hours, activity features, occupational title, person
		/// group, cost center, cost distribution. An invalid code returns early, so entries added
		/// before the failure stay on the employee. Code failures, and a cost center id that the
		/// number field rejects, add an invalid-value message naming the Activity property; failed
		/// cost center or distribution saves return false without one.
		/// </summary>
		public static bool MapFromActivity(this PS.Mitarbeiter mitarbeiter, Activity activity, PS.Mandant mandant, DT.Abrechnungsdatum referenceDate, ref ICollection<AdditionalMessage> messages)
		{
			PS.Hist_regelm_ArbZeit histRegelmArbZeit = PS.Hist_regelm_ArbZeit.CreateInstance();
			// The new entry is connected to the employee's existing working-hours history before
			// it is filled, and Gueltig_ab makes it start at referenceDate.
			histRegelmArbZeit.Base.Base.InitialisiereVerbindungen(mitarbeiter.MA_Kal.MA_KalVw.MTB_KO.liefere_Hist_Array_AZ_rglm());
			histRegelmArbZeit.Base.Gueltig_ab.Assign(referenceDate);
			
			// Only days that carry a value are assigned; a null day leaves that field of the new
			// entry untouched.
			if (activity.AllocationOfWorkingHoursMonday.HasValue)
			{
				histRegelmArbZeit.FRA_Std_regelm_MO.Assign(activity.AllocationOfWorkingHoursMonday.Value);
			}

			if (activity.AllocationOfWorkingHoursTuesday.HasValue)
			{
				histRegelmArbZeit.FRA_Std_regelm_DI.Assign(activity.AllocationOfWorkingHoursTuesday.Value);
			}

			if (activity.AllocationOfWorkingHoursWednesday.HasValue)
			{
				histRegelmArbZeit.FRA_Std_regelm_MI.Assign(activity.AllocationOfWorkingHoursWednesday.Value);
			}

			if (activity.AllocationOfWorkingHoursThursday.HasValue)
			{
				histRegelmArbZeit.FRA_Std_regelm_DO.Assign(activity.AllocationOfWorkingHoursThursday.Value);
			}

			if (activity.AllocationOfWorkingHoursFriday.HasValue)
			{
				histRegelmArbZeit.FRA_Std_regelm_FR.Assign(activity.AllocationOfWorkingHoursFriday.Value);
			}

			if (activity.AllocationOfWorkingHoursSaturday.HasValue)
			{
				histRegelmArbZeit.FRA_Std_regelm_SA.Assign(activity.AllocationOfWorkingHoursSaturday.Value);
			}

			if (activity.AllocationOfWorkingHoursSunday.HasValue)
			{
				histRegelmArbZeit.FRA_Std_regelm_SO.Assign(activity.AllocationOfWorkingHoursSunday.Value);
			}

			if (activity.WeeklyWorkingHours.HasValue)
			{
				histRegelmArbZeit.FRA_Std_regelm_wtl.Assign(activity.WeeklyWorkingHours.Value);
			}

			mitarbeiter.MA_Kal.MA_KalVw.MTB_KO.hinzufuegen_Hist_Array_AZ_rglm(histRegelmArbZeit);

			DT.Hist_Taetigkeitsmerkmal_2010 histTaetigkeitsmerkmale = DT.Hist_Taetigkeitsmerkmal_2010.CreateInstance();
			histTaetigkeitsmerkmale.Base.Base.InitialisiereVerbindungen(mitarbeiter.MA_Beschaeftigung.liefere_Hist_Array_Merkmal_2010());
			// Each code mapper returns true for null or a known code and false for an unknown one,
			// so only unknown codes end the import here.
			if (!histTaetigkeitsmerkmale.Taetigkeit.Berufsabschluss.MapFromDeid834(activity.HighestLevelOfProfessionalTraining))
			{
				messages.Add(ErrorMessageCollection.InvalidValueForField("HighestLevelOfProfessionalTraining"));
				return false;
			}

			if (!histTaetigkeitsmerkmale.Taetigkeit.Schulabschluss.MapFromDeid837(activity.HighestLevelOfEducation))
			{
				messages.Add(ErrorMessageCollection.InvalidValueForField("HighestLevelOfEducation"));
				return false;
			}

			if (!histTaetigkeitsmerkmale.Taetigkeit.Vertragsform.MapFromDeid836(activity.ContractualStructure))
			{
				messages.Add(ErrorMessageCollection.InvalidValueForField("ContractualStructure"));
				return false;
			}

			// The start date is set and the entry added only after all three codes have mapped.
			histTaetigkeitsmerkmale.Base.Gueltig_ab.Assign(referenceDate);
			mitarbeiter.MA_Beschaeftigung.hinzufuegen_Hist_Array_Merkmal_2010(histTaetigkeitsmerkmale);
			mitarbeiter.MA_Beschaeftigung.Berufsbezeichnung.Assign(activity.OccupationalTitle);

			DT.Hist_PGS histPGS = DT.Hist_PGS.CreateInstance();
			histPGS.Base.Base.InitialisiereVerbindungen(mitarbeiter.MA_Beschaeftigung.liefere_Hist_Array_Pers_GS());
			if (!histPGS.PGS.MapFromDeid719(activity.EmployeeType))
			{
				messages.Add(ErrorMessageCollection.InvalidValueForField("EmployeeType"));
				return false;
			}
			histPGS.Base.Gueltig_ab.Assign(referenceDate);
			mitarbeiter.MA_Beschaeftigung.hinzufuegen_Hist_Array_Pers_GS(histPGS);
			
			// Attaching to the client's cost center collection limits the filter below to that
			// client's centers.
			PS.Kostenstelle kostenstelle = PS.Kostenstelle.CreateInstance();
			kostenstelle.Attach(mandant.MDT_KOST.Kostenstellen);
			
			if (activity.IndividualCostCenterId != null && !kostenstelle.Kostenstellennummer.Base.IsCorrect(activity.IndividualCostCenterId))
			{
				messages.Add(ErrorMessageCollection.InvalidValueForField("IndividualCostCenterId"));
				return false;
			}

			// A cost center is created only when an id is given, its format having passed the
			// check above, and the filter lookup does not return 0, the result the select calls
			// below treat as a found record. The new center gets that number and a fixed name.
			if(activity.IndividualCostCenterId != null
				&& kostenstelle.SelectFilter(DT.DTDefines.WRAP_Kostenstelle_Kostenstellennummer_KEY_ID, String.Format(CultureInfo.InvariantCulture, "Kostenstellennummer = \"{0}\"", activity.IndividualCostCenterId), TL.EPosition.KEEP, false) != 0)
			{
				kostenstelle.Kostenstellennummer.Assign(activity.IndividualCostCenterId);
				kostenstelle.Kostenstellenname.Assign("Aus Lohnvorerfassung Online importiert");
				if (kostenstelle.Save() != 0)
				{
					return false;
				}
			}
			// Skipping dates that already have a distribution keeps repeated imports for the same
			// date from adding duplicates.
			if (!mitarbeiter.MA_Beschaeftigung.Set_Kost_MA_Verteilung.HistMaKostVerteilungenExists(referenceDate))
			{
				PS.Hist_MA_Kost_Verteilungen histMaKostVerteilungen = PS.Hist_MA_Kost_Verteilungen.CreateInstance();
				histMaKostVerteilungen.Attach(mitarbeiter.MA_Beschaeftigung.Set_Kost_MA_Verteilung);
				histMaKostVerteilungen.Gueltig_ab.Assign(referenceDate);
				histMaKostVerteilungen.Verb_Stammkostenstelle.Assign(kostenstelle);
				if (histMaKostVerteilungen.Save() != 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Scans all distributions of the set and returns true at the first whose start equals
		/// abrDat; an empty set gives false.
		/// </summary>
		private static bool HistMaKostVerteilungenExists(this OMTypedOwnerSet_Hist_MA_Kost_Verteilungen setKostMaKostVerteilungen, DT.Abrechnungsdatum abrDat)
		{
			bool histMaKostVerteilungenExists = false;
			foreach (PS.Hist_MA_Kost_Verteilungen histMaKostVerteilungen in setKostMaKostVerteilungen.SelectAllHistMaKostVerteilungen())
			{
				if (histMaKostVerteilungen.Gueltig_ab.Value() == abrDat.Value())
				{
					histMaKostVerteilungenExists = true;
					break;
				}	
			}
			return histMaKostVerteilungenExists;
		}

		/// <summary>
		/// Unknown enum values become null codes; no message is added on this path.
		/// </summary>
		private static void MapFromTaetigkeitsmerkmal2010(this Activity activity, DT.Taetigkeitsmerkmal_2010 taetigkeit, ICollection<AdditionalMessage> additionalMessages)
		{
			activity.HighestLevelOfEducation = taetigkeit.Schulabschluss.MapToDeid837();
			activity.HighestLevelOfProfessionalTraining = taetigkeit.Berufsabschluss.MapToDeid834();
			activity.ContractualStructure = taetigkeit.Vertragsform.MapToDeid836();
		}

		/// <summary>
		/// The eight hour fields become nullable doubles, null where undefined. The weekly value is
		/// then checked against a pattern of one or two digits with an optional one- or two-digit
		/// fraction after a character from [.|,]; for example 40.5 fits and 100 does not, which
		/// adds a message and returns false.
		/// </summary>
		private static bool MapFromHistRegelmArbZeit(this Activity activity, PS.Hist_regelm_ArbZeit histRegelmArbZeit, ICollection<AdditionalMessage> additionalMessages)
		{
			activity.AllocationOfWorkingHoursMonday = ((OM.DTDecimal) histRegelmArbZeit.FRA_Std_regelm_MO).GetIfDefined();
			activity.AllocationOfWorkingHoursTuesday = ((OM.DTDecimal) histRegelmArbZeit.FRA_Std_regelm_DI).GetIfDefined();
			activity.AllocationOfWorkingHoursWednesday = ((OM.DTDecimal) histRegelmArbZeit.FRA_Std_regelm_MI).GetIfDefined();
			activity.AllocationOfWorkingHoursThursday = ((OM.DTDecimal) histRegelmArbZeit.FRA_Std_regelm_DO).GetIfDefined();
			activity.AllocationOfWorkingHoursFriday = ((OM.DTDecimal) histRegelmArbZeit.FRA_Std_regelm_FR).GetIfDefined();
			activity.AllocationOfWorkingHoursSaturday = ((OM.DTDecimal) histRegelmArbZeit.FRA_Std_regelm_SA).GetIfDefined();
			activity.AllocationOfWorkingHoursSunday = ((OM.DTDecimal) histRegelmArbZeit.FRA_Std_regelm_SO).GetIfDefined();
			var weeklyWorkingHours = ((OM.DTDecimal) histRegelmArbZeit.FRA_Std_regelm_wtl).GetIfDefined();
			if (!weeklyWorkingHours.IsValid("^\\d\\d?([.|,]\\d\\d?)?$"))
			{
				additionalMessages.Add(ErrorMessageCollection.MappingFromLugToLoviFailed("Wöchentliche Arbeitszeit"));
				return false;
			}
			activity.WeeklyWorkingHours = weeklyWorkingHours;
			return true;
		}

		/// <summary>
		/// One record instance is attached and moved along: SelectPosition starts on the object id
		/// key, SelectStep NEXT advances, and iteration ends at the first non-zero result. Every
		/// yield returns that same instance, so callers must read it before asking for the next.
		/// </summary>
		private static IEnumerable<PS.Hist_MA_Kost_Verteilungen> SelectAllHistMaKostVerteilungen(this OMTypedOwnerSet_Hist_MA_Kost_Verteilungen setKostMaVerteilungen)
		{
			Hist_MA_Kost_Verteilungen histMaKostVerteilungen = Hist_MA_Kost_Verteilungen.CreateInstance();
			histMaKostVerteilungen.Attach(setKostMaVerteilungen);

			for (var result = histMaKostVerteilungen.SelectPosition(TL.EPosition.KEEP, OM.OMPersAgg.ObjectIdKey, false);
			     result == 0;
			     result = histMaKostVerteilungen.SelectStep(TL.EPosition.NEXT))
			{
				yield return histMaKostVerteilungen;
			}
		}
		

		/// <summary>
		/// Takes the latest distribution that starts after the floor and not after the client's
		/// reference date. Because fromDate only rises, order does not matter: with starts 01/2020
		/// and 07/2021 and reference date 03/2021, 01/2020 is taken and 07/2021 is skipped. No
		/// match gives the result of Nullify on an empty string.
		/// </summary>
		private static string GetLatestIndividualCostCenterId(PS.OMTypedOwnerSet_Hist_MA_Kost_Verteilungen setKostMaVerteilungen, PS.Mandant mandant)
		{
			string individualCostCenterId = "";
			DT.Abrechnungsdatum fromDate = DT.Abrechnungsdatum.CreateInstance();
			fromDate.fuelle(MIN_VALUE_MONTH, MIN_VALUE_YEAR);
			foreach (PS.Hist_MA_Kost_Verteilungen histMaKostVerteilungen in setKostMaVerteilungen.SelectAllHistMaKostVerteilungen())
			{
				if (histMaKostVerteilungen.Gueltig_ab.Value() > fromDate.Value()
					&& histMaKostVerteilungen.Gueltig_ab.Value() <= mandant.GetReferenceDate().Value())
				{
					fromDate.Assign(histMaKostVerteilungen.Gueltig_ab);
					PS.Kostenstelle kst = PS.Kostenstelle.CreateInstance();
					if (histMaKostVerteilungen.liefere_Verb_Stammkostenstelle(kst))
					{
						individualCostCenterId = (string)kst.Kostenstellennummer;
					}
				}
			}

			return individualCostCenterId.Nullify();
		}		
	}
}

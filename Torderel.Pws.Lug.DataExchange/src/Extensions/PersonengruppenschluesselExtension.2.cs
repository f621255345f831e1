/*
 * Translates the person group key between the payroll enum and three-digit exchange codes. Only
 * eight groups are in the table: 101, 106, 108, 109, 110, 119, 120 and 130. Any other enum value
 * reads as null, and any other code is rejected on writing, so a new group must be added to both
 * switches.
 */
using Torderel.Pws.Lug.Wrap;
using Kernel = Torderel.Pws.Lug.Wrap.Kernel;
using CNet = Torderel.Pws.Lug.Wrap.CNet;
using DT = Torderel.Pws.Lug.Wrap.DT;
using SU = Torderel.Pws.Lug.Wrap.SU;
using PC = Torderel.Pws.Lug.Wrap.PC;
using BC = Torderel.Pws.Lug.Wrap.BC;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    static class PersonengruppenschluesselExtension
    {
	    /// <summary>
	    /// A person group outside the table gives a null EmployeeType instead of an error.
	    /// </summary>
	    public static int? MapToDeid719(this DT.Personengruppenschluessel pgs)
	    {
		    switch (pgs.GetValue())
		    {
			    case DT.Personengruppenschluessel.EValues.Normalfall__Arbeitnehmer_ohne_besondere_Merkmale:
				    return 101;
			    case DT.Personengruppenschluessel.EValues.Mehrfachbeschäftigung_als_Minijobber____McB:
				    return 106;
			    case DT.Personengruppenschluessel.EValues.Bezieher_von_Arbeitslosengeld_I__Arbeitslosengeld_Kurzarbeitergeld_Eingliederungszuschuss:
				    return 108;
			    case DT.Personengruppenschluessel.EValues.Bezieher_von_Krankengeld:
				    return 109;
			    case DT.Personengruppenschluessel.EValues.Bezieher_von_Übergangsgeld:
				    return 110;
			    case DT.Personengruppenschluessel.EValues.Bezieher_von_Mutterschaftsgeld:
				    return 119;
			    case DT.Personengruppenschluessel.EValues.Aushilfe_in_der_Land__und_Forstwirtschaft:
				    return 120;
			    case DT.Personengruppenschluessel.EValues.Helfender_Familienangehöriger_in_der_Land__und_Forstwirtschaft:
				    return 130;
			    default:
				    return null;
		    }
	    }

	    /// <summary>
	    /// Null returns true and assigns nothing. A code such as 102 assigns nothing and returns
	    /// false, which MapFromActivity reports as an invalid EmployeeType.
	    /// </summary>
	    public static bool MapFromDeid719(this DT.Personengruppenschluessel pgs, int? value)
	    {
		    if (value.HasValue)
		    {
				switch (value)
				{
					case 101:
						pgs.Assign(DT.Personengruppenschluessel.EValues.Normalfall__Arbeitnehmer_ohne_besondere_Merkmale);
						return true;
					case 106:
						pgs.Assign(DT.Personengruppenschluessel.EValues.Mehrfachbeschäftigung_als_Minijobber____McB);
						return true;
					case 108:
						pgs.Assign(DT.Personengruppenschluessel.EValues.Bezieher_von_Arbeitslosengeld_I__Arbeitslosengeld_Kurzarbeitergeld_Eingliederungszuschuss);
						return true;
					case 109:
						pgs.Assign(DT.Personengruppenschluessel.EValues.Bezieher_von_Krankengeld);
						return true;
					case 110:
						pgs.Assign(DT.Personengruppenschluessel.EValues.Bezieher_von_Übergangsgeld);
						return true;
					case 119:
						pgs.Assign(DT.Personengruppenschluessel.EValues.Bezieher_von_Mutterschaftsgeld);
						return true;
					case 120:
						pgs.Assign(DT.Personengruppenschluessel.EValues.Aushilfe_in_der_Land__und_Forstwirtschaft);
						return true;
					case 130:
						pgs.Assign(DT.Personengruppenschluessel.EValues.Helfender_Familienangehöriger_in_der_Land__und_Forstwirtschaft);
						return true;
				}
		    }
		    else
		    {
				return true;
		    }

		    return false;
	    }

    }
}

/*
 * Translates the contract form between the payroll enum and two-digit exchange codes. The tens
 * digit gives the working time (1 full time, 2 part time, 3 agreed variable hours, 9 no agreed
 * hours) and the units digit gives permanent 0 or fixed-term 1; for example fixed-term part time
 * is 21.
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
    static class VertragsformExtension
    {
	    /// <summary>
	    /// Enum values outside the eight listed read as null.
	    /// </summary>
	    public static int? MapToDeid836(this DT.Vertragsform vertragsform)
	    {
		    switch (vertragsform.GetValue())
		    {
			    case DT.Vertragsform.EValues.Unbefristet_mit_Vollzeitbeschäftigung:
				    return 10;
			    case DT.Vertragsform.EValues.Befristet_mit_Vollzeitbeschäftigung:
				    return 11;
			    case DT.Vertragsform.EValues.Unbefristet_mit_Teilzeitbeschäftigung:
				    return 20;
			    case DT.Vertragsform.EValues.Befristet_mit_Teilzeitbeschäftigung:
				    return 21;
			    case DT.Vertragsform.EValues.Unbefristet_Beschäftigung_mit_vereinbarter_variabler_Arbeitszeit:
				    return 30;
			    case DT.Vertragsform.EValues.Befristet_Beschäftigung_mit_vereinbarter_variabler_Arbeitszeit:
				    return 31;
			    case DT.Vertragsform.EValues.Unbefristet_Beschäftigung_ohne_vereinbarte_Arbeitszeit:
				    return 90;
			    case DT.Vertragsform.EValues.Befristet_Beschäftigung_ohne_vereinbarte_Arbeitszeit:
				    return 91;
			    default:
				    return null;
		    }
	    }

	    /// <summary>
	    /// Null assigns nothing and returns true; any other code, such as 12 or 92, returns false,
	    /// which MapFromActivity reports as an invalid ContractualStructure.
	    /// </summary>
	    public static bool MapFromDeid836(this DT.Vertragsform vertragsform, int? value)
	    {
		    if (value.HasValue)
		    {
				switch (value)
				{
					case 10:
						vertragsform.Assign(DT.Vertragsform.EValues.Unbefristet_mit_Vollzeitbeschäftigung);
						return true;
					case 11:
						vertragsform.Assign(DT.Vertragsform.EValues.Befristet_mit_Vollzeitbeschäftigung);
						return true;
					case 20:
						vertragsform.Assign(DT.Vertragsform.EValues.Unbefristet_mit_Teilzeitbeschäftigung);
						return true;
					case 21:
						vertragsform.Assign(DT.Vertragsform.EValues.Befristet_mit_Teilzeitbeschäftigung);
						return true;
					case 30:
						vertragsform.Assign(DT.Vertragsform.EValues.Unbefristet_Beschäftigung_mit_vereinbarter_variabler_Arbeitszeit);
						return true;
					case 31:
						vertragsform.Assign(DT.Vertragsform.EValues.Befristet_Beschäftigung_mit_vereinbarter_variabler_Arbeitszeit);
						return true;
					case 90:
						vertragsform.Assign(DT.Vertragsform.EValues.Unbefristet_Beschäftigung_ohne_vereinbarte_Arbeitszeit);
						return true;
					case 91:
						vertragsform.Assign(DT.Vertragsform.EValues.Befristet_Beschäftigung_ohne_vereinbarte_Arbeitszeit);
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

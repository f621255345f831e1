/*
 * Translates religious denomination values between the payroll enumeration and the two-letter
 * lowercase codes of the exchange model. MapToDeid1082 returns a code for each listed value, the
 * literal string "undefined" for five values, and null for anything else. MapFromDeid1082 works in
 * reverse and signals through its result whether the string was recognised, so callers can report
 * invalid input. It assigns nothing for null or unknown strings.
 */
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class KonfessionExtension
    {
        /// <summary>
        /// The values IN, OK, FK, IU and RO all map to "undefined", so they collapse into one
        /// string and cannot be told apart afterwards.
        /// </summary>
        public static string MapToDeid1082(this Konfession konfession)
        {
            switch (konfession.GetValue())
            {
                case Konfession.EValues.Konfession_RK:
                    return "rk";
                case Konfession.EValues.Konfession_EV:
                    return "ev";
                case Konfession.EValues.Konfession_LT:
                    return "lt";
                case Konfession.EValues.Konfession_RF:
                    return "rf";
                case Konfession.EValues.Konfession_AK:
                    return "ak";
                case Konfession.EValues.Konfession_IS:
                    return "is";
                case Konfession.EValues.Konfession_FB:
                    return "fb";
                case Konfession.EValues.Konfession_IB:
                    return "ib";
                case Konfession.EValues.Konfession_IN:
                    return "undefined";
                case Konfession.EValues.Konfession_OK:
                    return "undefined";
                case Konfession.EValues.Konfession_FM:
                    return "fm";
                case Konfession.EValues.Konfession_FK:
                    return "undefined";
                case Konfession.EValues.Konfession_IW:
                    return "iw";
                case Konfession.EValues.Konfession_IU:
                    return "undefined";
                case Konfession.EValues.Konfession_IL:
                    return "il";
                case Konfession.EValues.Konfession_RO:
                    return "undefined";
                case Konfession.EValues.Konfession_FR:
                    return "fr";
                case Konfession.EValues.Konfession_FA:
                    return "fa";
                case Konfession.EValues.Konfession_FG:
                    return "fg";
                case Konfession.EValues.Konfession_FS:
                    return "fs";
                case Konfession.EValues.Konfession_IH:
                    return "ih";
                case Konfession.EValues.Konfession_JD:
                    return "jd";
                case Konfession.EValues.Konfession_JH:
                    return "jh";
                // Null here means the value is not in this table, which is distinct from the
                // "undefined" string returned for the five values above.
                default:
                    return null;
            }
        }

        /// <summary>
        /// The string switch compares case-sensitively, so "RK" or " rk" returns false. Only the
        /// eighteen lowercase codes that MapToDeid1082 can produce are accepted.
        /// </summary>
        public static bool MapFromDeid1082(this Konfession konfession, string value)
        {
            switch (value)
            {
                case "ak":
                    konfession.Assign(Konfession.EValues.Konfession_AK);
                    break;
                case "ev":
                    konfession.Assign(Konfession.EValues.Konfession_EV);
                    break;
                case "fr":
                    konfession.Assign(Konfession.EValues.Konfession_FR);
                    break;
                case "lt":
                    konfession.Assign(Konfession.EValues.Konfession_LT);
                    break;
                case "rf":
                    konfession.Assign(Konfession.EValues.Konfession_RF);
                    break;
                case "fa":
                    konfession.Assign(Konfession.EValues.Konfession_FA);
                    break;
                case "fm":
                    konfession.Assign(Konfession.EValues.Konfession_FM);
                    break;
                case "fs":
                    konfession.Assign(Konfession.EValues.Konfession_FS);
                    break;
                case "fb":
                    konfession.Assign(Konfession.EValues.Konfession_FB);
                    break;
                case "fg":
                    konfession.Assign(Konfession.EValues.Konfession_FG);
                    break;
                case "is":
                    konfession.Assign(Konfession.EValues.Konfession_IS);
                    break;
                case "il":
                    konfession.Assign(Konfession.EValues.Konfession_IL);
                    break;
                case "ib":
                    konfession.Assign(Konfession.EValues.Konfession_IB);
                    break;
                case "iw":
                    konfession.Assign(Konfession.EValues.Konfession_IW);
                    break;
                case "jh":
                    konfession.Assign(Konfession.EValues.Konfession_JH);
                    break;
                case "jd":
                    konfession.Assign(Konfession.EValues.Konfession_JD);
                    break;
                case "ih":
                    konfession.Assign(Konfession.EValues.Konfession_IH);
                    break;
                case "rk":
                    konfession.Assign(Konfession.EValues.Konfession_RK);
                    break;
                // Null is taken as no change: the current denomination stays as it is and the call
                // still returns true.
                case null:
                    return true;
                // Any other string returns false without assigning, including "undefined" from
                // MapToDeid1082, so a value mapped to "undefined" cannot be written back.
                default:
                    return false;
            }

            // Reached only after one of the recognised codes was assigned.
            return true;
        }
    }
}

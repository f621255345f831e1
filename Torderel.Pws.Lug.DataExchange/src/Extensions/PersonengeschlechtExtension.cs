/*
 * Converts the stored sex code to and from the one-letter text used in the external record: C2 is
 * "M", C1 is "W", C3 is "D" and C4 is "X". Reading returns null for any other code. Writing
 * compares case-sensitively, so lower-case letters, null or other text return false and leave the
 * field unchanged. MapFromPersonalData reports that as an invalid Sex.
 */
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class PersonengeschlechtExtension
    {
        public static string MapToDeid13(this Personengeschlecht personengeschlecht)
        {
            switch (personengeschlecht.GetValue())
            {
                case Personengeschlecht.EValues.C2:
                        return "M";

                case Personengeschlecht.EValues.C1:
                        return "W";

                case Personengeschlecht.EValues.C3:
                        return "D";

                case Personengeschlecht.EValues.C4:
                        return "X";
                        
                default:
                    return null;
            }
        }

        public static bool MapFromDeid13(this Personengeschlecht personengeschlecht, string sex)
        {
            switch (sex)
            {
                case "M":
                    personengeschlecht.Assign(Personengeschlecht.EValues.C2);
                    return true;

                case "W":
                    personengeschlecht.Assign(Personengeschlecht.EValues.C1);
                    return true;

                case "D":
                    personengeschlecht.Assign(Personengeschlecht.EValues.C3);
                    return true;

                case "X":
                    personengeschlecht.Assign(Personengeschlecht.EValues.C4);
                    return true;

                default:
                    return false;
            }
        }
    }
}

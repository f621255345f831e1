/*
 * Translates Personengruppenschluessel values to and from integer codes for DEID 719. Both
 * directions map the same set of keys from 101 through 900 to the same number, so such a key
 * survives a round trip unchanged. Export turns the keys 140 to 144 and 149 into -1. Import
 * rejects -1 and any number it does not list by returning false, and it treats null as success
 * without assigning anything.
 */
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    /// <summary>
    ///     Extensions für die PWS-Type <see cref="Personengruppenschluessel" />
    /// </summary>
    internal static class PersonengruppenschluesselExtension
    {
        /// <summary>
        ///     Mapping auf DEID 719
        /// </summary>
        public static int? MapToDeid719(this Personengruppenschluessel personengruppenschluessel)
        {
            // The number sequence has gaps, e.g. there is no case for 115 or 117, so such members,
            // if present, fall to the default.
            switch (personengruppenschluessel.GetValue())
            {
                // Each member name carries its number, and each case returns exactly that number.
                case Personengruppenschluessel.EValues.Value101:
                    return 101;
                case Personengruppenschluessel.EValues.Value102:
                    return 102;
                case Personengruppenschluessel.EValues.Value103:
                    return 103;
                case Personengruppenschluessel.EValues.Value104:
                    return 104;
                case Personengruppenschluessel.EValues.Value105:
                    return 105;
                case Personengruppenschluessel.EValues.Value106:
                    return 106;
                case Personengruppenschluessel.EValues.Value107:
                    return 107;
                case Personengruppenschluessel.EValues.Value108:
                    return 108;
                case Personengruppenschluessel.EValues.Value109:
                    return 109;
                case Personengruppenschluessel.EValues.Value110:
                    return 110;
                case Personengruppenschluessel.EValues.Value111:
                    return 111;
                case Personengruppenschluessel.EValues.Value112:
                    return 112;
                case Personengruppenschluessel.EValues.Value113:
                    return 113;
                case Personengruppenschluessel.EValues.Value114:
                    return 114;
                case Personengruppenschluessel.EValues.Value116:
                    return 116;
                case Personengruppenschluessel.EValues.Value118:
                    return 118;
                case Personengruppenschluessel.EValues.Value119:
                    return 119;
                case Personengruppenschluessel.EValues.Value120:
                    return 120;
                case Personengruppenschluessel.EValues.Value121:
                    return 121;
                case Personengruppenschluessel.EValues.Value122:
                    return 122;
                case Personengruppenschluessel.EValues.Value123:
                    return 123;
                case Personengruppenschluessel.EValues.Value124:
                    return 124;
                case Personengruppenschluessel.EValues.Value127:
                    return 127;
                // 190 follows 127 directly; no numbers between them are exported.
                case Personengruppenschluessel.EValues.Value190:
                    return 190;
                // Value900 is the only mapped key outside the range 101 to 190.
                case Personengruppenschluessel.EValues.Value900:
                    return 900;
                // These six keys are exported as -1 instead of null, so they stay distinguishable
                // from unlisted ones. MapFromDeid719 has no case for -1, so importing it returns
                // false.
                case Personengruppenschluessel.EValues.Value140:
                case Personengruppenschluessel.EValues.Value141:
                case Personengruppenschluessel.EValues.Value142:
                case Personengruppenschluessel.EValues.Value143:
                case Personengruppenschluessel.EValues.Value144:
                case Personengruppenschluessel.EValues.Value149:
                    return -1;
                // Any enum member without a case gives null, so the result alone does not tell it
                // apart from an absent value.
                default:
                    return null;
            }
        }

        /// <summary>
        ///     Mapping von DEID 719
        /// </summary>
        public static bool MapFromDeid719(this Personengruppenschluessel personengruppenschluessel, int? values)
        {
            // Each accepted number assigns the matching enum member and returns true; whenever no
            // case assigns, the key keeps its previous value. For example, 124 assigns Value124
            // and returns true, while 140 reaches the default and returns false.
            switch (values)
            {
                // These cases mirror MapToDeid719 one to one for the keys it exports as their own
                // number.
                case 101:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value101);
                    return true;
                case 102:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value102);
                    return true;
                case 103:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value103);
                    return true;
                case 104:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value104);
                    return true;
                case 105:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value105);
                    return true;
                case 106:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value106);
                    return true;
                case 107:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value107);
                    return true;
                case 108:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value108);
                    return true;
                case 109:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value109);
                    return true;
                case 110:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value110);
                    return true;
                case 111:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value111);
                    return true;
                case 112:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value112);
                    return true;
                case 113:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value113);
                    return true;
                case 114:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value114);
                    return true;
                // 115 and 117 are not in the accepted list, matching the export side.
                case 116:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value116);
                    return true;
                case 118:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value118);
                    return true;
                case 119:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value119);
                    return true;
                case 120:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value120);
                    return true;
                case 121:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value121);
                    return true;
                case 122:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value122);
                    return true;
                case 123:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value123);
                    return true;
                case 124:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value124);
                    return true;
                case 127:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value127);
                    return true;
                case 190:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value190);
                    return true;
                case 900:
                    personengruppenschluessel.Assign(Personengruppenschluessel.EValues.Value900);
                    return true;
                // These four numbers are rejected explicitly, giving the same false the default
                // case gives.
                case 115:
                case 117:
                case 125:
                case 126:
                    return false;
                // A missing value is accepted: true is returned and the key is left as it was.
                case null:
                    return true;
                // Every other number is rejected without assigning, including -1 from MapToDeid719
                // and 140 to 149.
                default:
                    return false;
            }
        }
    }
}

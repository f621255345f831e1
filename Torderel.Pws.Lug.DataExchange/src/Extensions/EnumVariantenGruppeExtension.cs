/*
 * Translates a program variant group from the payroll wrapper into the integer code for Deid1190,
 * covering three known groups.
 */
using System.Diagnostics.CodeAnalysis;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class EnumVariantenGruppeExtension
    {
        public static int? MapToDeid1190([NotNull] this TLProgVariantenInfo.EnumVariantenGruppe variantenGruppe)
        {
            switch (variantenGruppe)
            {
                case TLProgVariantenInfo.EnumVariantenGruppe.ProgvGrpVollformular:
                    return 1;

                case TLProgVariantenInfo.EnumVariantenGruppe.ProgvGrpStammdaten:
                    return 2;

                case TLProgVariantenInfo.EnumVariantenGruppe.ProgvGrpMiniformular:
                    return 3;

                // Any other group value gives null, so callers must handle a missing code.
                default:
                    return null;
            }
        }
    }
}

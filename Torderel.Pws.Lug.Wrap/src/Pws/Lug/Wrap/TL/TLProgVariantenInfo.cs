/*
 * The other half of TLProgVariantenInfo: what the engine tells of the installed program, the abbreviation of
 * the application (the component the permissions are given for) and the variant group.
 */
using System;

namespace Torderel.Pws.Lug.Wrap.TL
{
    public partial class TLProgVariantenInfo
    {
        public static string LiefereAnwendungskuerzel()
        {
            return global::LugEngine.Schema.Current.Program.Application;
        }

        /// <summary>
        /// The variant group by its name in the engine's program information; eGruppeClassic when it names none.
        /// </summary>
        public static EnumVariantenGruppe LiefereVariantenGruppe()
        {
            EnumVariantenGruppe group;
            return Enum.TryParse(global::LugEngine.Schema.Current.Program.Variant, out group) ? group : EnumVariantenGruppe.eGruppeClassic;
        }
    }
}

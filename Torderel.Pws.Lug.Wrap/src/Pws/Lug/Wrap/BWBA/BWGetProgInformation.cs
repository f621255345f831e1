/*
 * Reads information about the installed payroll program from the engine: its name, its variant and its version.
 */
namespace Torderel.Pws.Lug.Wrap.BWBA
{
    public class BWGetProgInformation
    {
        protected BWGetProgInformation()
        {
        }

        /// <summary>
        /// The piece of information Get reads: C1 the program's name, C2 its variant, C3 its version.
        /// </summary>
        public enum EInformationType
        {
            C1 = 1,
            C2 = 2,
            C3 = 3,
        }

        /// <summary>
        /// Reads one piece of information; false, with an empty text, when the engine has none.
        /// </summary>
        public static bool Get(out string information, EInformationType type)
        {
            information = global::LugEngine.Schema.Current.Program.Get((int)type) ?? string.Empty;
            return information.Length > 0;
        }
    }
}

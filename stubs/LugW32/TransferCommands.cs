/*
 * Host commands of 010 (employee names in Unicode): the native program opens the name dialog through
 * Transfer.OpenDialog, and calls the character-set encoder.
 */
using System;
using Torderel.Pws.LugNils.TE.MAUF;
using Torderel.Pws.LugNils.TE.MAUF.Encoding;

namespace LugW32
{
    internal static partial class Program
    {
        [Command("namedialog", "<first name> <family name> <birth name> [focus 0-2] - opens the name dialog; a name is ANSI or ANSI=Unicode")]
        private static void NameDialog(string[] args)
        {
            var names = new string[3][];
            for (var i = 0; i < 3; i++)
            {
                var name = args[i].Split(new[] { '=' }, 2);
                names[i] = new[] { name[0], name.Length > 1 ? TorderelSetEncoder.UniCodeToUtf16Base64(name[1]) : string.Empty };
            }

            var output = Transfer.OpenDialog(new Transfer.Input
            {
                m_sVorname = names[0][0], m_sVornameAsUnicode = names[0][1],
                m_sFamilienname = names[1][0], m_sFamiliennameAsUnicode = names[1][1],
                m_sGeburtsname = names[2][0], m_sGeburtsnameAsUnicode = names[2][1],
                m_iFokus = args.Length > 3 ? int.Parse(args[3]) : 0,
            });
            Console.WriteLine("state: " + output.m_eState);
            Console.WriteLine("first name: " + output.m_sVorname + " | " + output.m_sVornameAsUnicode);
            Console.WriteLine("family name: " + output.m_sFamilienname + " | " + output.m_sFamiliennameAsUnicode);
            Console.WriteLine("birth name: " + output.m_sGeburtsname + " | " + output.m_sGeburtsnameAsUnicode);
        }

        [Command("charset", "<filter|check|cp1252|cp1252de|tobase64|frombase64> <text> - the TorderelSet encoder")]
        private static void Charset(string[] args)
        {
            switch (args[0])
            {
                case "filter": Console.WriteLine(TorderelSetEncoder.UnicodeToTorderelSet(args[1])); break;
                case "check": Console.WriteLine(TorderelSetEncoder.IsTorderelSet(args[1])); break;
                case "cp1252": Console.WriteLine(TorderelSetEncoder.TorderelSetToCp1252(args[1])); break;
                case "cp1252de": Console.WriteLine(TorderelSetEncoder.TorderelSetToCp1252De(args[1])); break;
                case "tobase64": Console.WriteLine(TorderelSetEncoder.UniCodeToUtf16Base64(args[1])); break;
                case "frombase64": Console.WriteLine(TorderelSetEncoder.Base64ToTorderelSet(args[1])); break;
                default: throw new ArgumentException("unknown charset call " + args[0]);
            }
        }
    }
}

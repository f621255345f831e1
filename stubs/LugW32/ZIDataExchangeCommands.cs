/*
 * Host commands of 013 (institution data): the native program creates the COM object ZIDataExchange once and calls
 * its methods; each command calls one method with the typed words and prints its result code and answer.
 */
using System;
using System.Linq;
using Torderel.Lug.ZIDataExchange;

namespace LugW32
{
    internal static partial class Program
    {
        private static ZIDataExchange ziDataExchange;

        private static ZIDataExchange ZiDataExchange => ziDataExchange ?? (ziDataExchange = new ZIDataExchange());

        private static void PrintZi(SddErrorCodes result, object answer)
        {
            Console.WriteLine(result + ": " + answer);
        }

        [Command("zi-globaldat", "- the global change date of the institution data")]
        private static void ZiGlobalDat(string[] args)
        {
            PrintZi(ZiDataExchange.ZIGetGlobalDat(out var globalDat), globalDat);
        }

        [Command("zi-rzdat", "- date and time of the data centre")]
        private static void ZiRzDat(string[] args)
        {
            PrintZi(ZiDataExchange.ZIGetRZDat(out var rzDat), rzDat);
        }

        [Command("zi-globaldatinst", "- the change data of the institutions")]
        private static void ZiGlobalDatInst(string[] args)
        {
            PrintZi(ZiDataExchange.ZIGetGlobalDatInst(out var globalDatInst), globalDatInst);
        }

        [Command("zi-bg", "<company doctor number> - the liability insurer's company number")]
        private static void ZiBg(string[] args)
        {
            PrintZi(ZiDataExchange.ZIGetBgZurBgn(args[0], out var bg), bg);
        }

        [Command("zi-ivdata", "<element> <date or \"\"> <field> <number>... - the institutions changed after the date")]
        private static void ZiIvData(string[] args)
        {
            PrintZi(ZiDataExchange.ZIGetIVData(args[0], args.Skip(3).ToArray(), args[1], args[2], out var ivData), ivData);
        }

        [Command("zi-exists", "<element> <institution id> [health insurer group] - whether the institution exists")]
        private static void ZiExists(string[] args)
        {
            bool exists;
            var result = args.Length > 2 ? ZiDataExchange.ZIInstExists(args[0], args[1], out exists, int.Parse(args[2])) : ZiDataExchange.ZIInstExists(args[0], args[1], out exists);
            PrintZi(result, exists);
        }

        [Command("zi-lasterror", "- the last error code and text")]
        private static void ZiLastError(string[] args)
        {
            PrintZi(ZiDataExchange.GetLastErrorDescription(out var errorDescription), errorDescription);
        }
    }
}

/*
 * Start of the REST file service stand-in: DcoPws.exe [port] [folder], else Port and Folder of its settings.
 * It serves until the process is ended.
 */
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace DcoPws
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"]);
            var folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Folder"]);
            var server = new DcoServer(port, folder);
            server.Start();
            Console.WriteLine("Listening on " + server.Address + ", files in " + server.Folder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

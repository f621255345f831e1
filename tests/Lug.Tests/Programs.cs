/*
 * Starts a program from the test build folder under mono, writes the given text to its standard
 * input and returns the exit code together with standard output followed by standard error.
 * NewFolder gives a test its own empty folder under the temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Lug.Tests
{
    /// <summary>Runs a program of the build folder under Mono, as the README's start commands do.</summary>
    internal static class Programs
    {
        public static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        public static (int ExitCode, string Output) Run(string program, string arguments, string input = null, string configDb = null)
        {
            // The program path is quoted so that a build folder with spaces stays one argument;
            // the arguments are appended unchanged.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, program) + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Folder,
            };
            // MONO_IOMAP=all has Mono match file paths without regard to case or backslashes.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (configDb != null)
            {
                // The variable is set only when a path is given, so otherwise the program keeps
                // its default config.
                start.EnvironmentVariables["LUG_CONFIGDB"] = configDb;
            }

            using (var process = Process.Start(start))
            {
                process.StandardInput.Write(input ?? string.Empty);
                // Closing standard input ends the input, so a program that reads commands until
                // the end can finish.
                process.StandardInput.Close();
                // Both streams are read before the wait, so a full pipe on either one cannot stall
                // the child while WaitForExit blocks.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(60000))
                {
                    // A program that hangs fails its test, not the whole run.
                    process.Kill();
                    // The second wait makes ExitCode readable after Kill.
                    process.WaitForExit();
                }

                return (process.ExitCode, output.Result + error.Result);
            }
        }

        /// <summary>A new empty folder under the temp folder.</summary>
        public static string NewFolder()
        {
            // Each call gets a unique GUID name, and nothing removes the folder afterwards.
            var folder = Path.Combine(Path.GetTempPath(), "lug-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}

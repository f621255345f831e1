/*
 * Stand-in for the native payroll program ("LuG W32") and for the service hosts that load this code's
 * plug-ins. It starts the managed application as the native program does (DflApplication.GlobalRootWorkItem),
 * loads the plug-ins registered in the config database, then runs commands: the one given as arguments,
 * else one per line from standard input. Each command (a static method marked [Command] in a file of this
 * folder) does the host's part of one job: it builds the entry's input from the typed words, calls the
 * entry and prints the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Torderel.Framework.PlugInModel;
using Torderel.Pws.Lug.Cnet;

namespace LugW32
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class CommandAttribute : Attribute
    {
        public CommandAttribute(string name, string usage)
        {
            this.Name = name;
            this.Usage = usage;
        }

        public string Name { get; }

        public string Usage { get; }
    }

    internal static partial class Program
    {
        private static int Main(string[] args)
        {
            var rootWorkItem = DflApplication.GlobalRootWorkItem;
            var plugInManager = rootWorkItem.Services.Get<IPlugInManager>(true);
            foreach (var name in plugInManager.GetRegisteredPlugIns())
            {
                DflApplication.LoadPlugIn(rootWorkItem, name);
                Console.WriteLine("plug-in " + name + ": loaded " + DflApplication.IsPlugInLoaded(rootWorkItem, name) + ", active " + DflApplication.IsPlugInActive(rootWorkItem, name));
            }

            if (args.Length > 0 && args[0].StartsWith("-Md=", StringComparison.OrdinalIgnoreCase))
            {
                return StartedFor(args);
            }

            if (args.Length > 0)
            {
                return Execute(args);
            }

            var result = 0;
            for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
            {
                if (line.Trim().Length > 0)
                {
                    result = Execute(Split(line));
                }
            }

            return result;
        }

        private static readonly Dictionary<string, MethodInfo> Commands =
            typeof(Program).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                           .Where(m => m.IsDefined(typeof(CommandAttribute)))
                           .ToDictionary(m => m.GetCustomAttribute<CommandAttribute>().Name, StringComparer.OrdinalIgnoreCase);

        /// <summary>Runs one command; 0 when it ran, 1 when it failed or is unknown.</summary>
        private static int Execute(string[] words)
        {
            if (!Commands.TryGetValue(words[0], out var command))
            {
                Console.WriteLine("unknown command " + words[0] + "; commands:");
                foreach (var known in Commands.Values.Select(m => m.GetCustomAttribute<CommandAttribute>()).OrderBy(c => c.Name))
                {
                    Console.WriteLine("  " + known.Name + " " + known.Usage);
                }

                return 1;
            }

            try
            {
                command.Invoke(null, new object[] { words.Skip(1).ToArray() });
                return 0;
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("error: " + e.InnerException);
                return 1;
            }
        }

        /// <summary>Splits a line into words; double quotes keep spaces inside a word.</summary>
        private static string[] Split(string line)
        {
            var words = new List<string>();
            var word = new StringBuilder();
            var quoted = false;
            var any = false;
            foreach (var character in line)
            {
                if (character == '"')
                {
                    quoted = !quoted;
                    any = true;
                }
                else if (char.IsWhiteSpace(character) && !quoted)
                {
                    if (any)
                    {
                        words.Add(word.ToString());
                    }

                    word.Clear();
                    any = false;
                }
                else
                {
                    word.Append(character);
                    any = true;
                }
            }

            if (any)
            {
                words.Add(word.ToString());
            }

            return words.ToArray();
        }

        [Command("service", "- tells whether the application runs as a service in session 0")]
        private static void Service(string[] args)
        {
            Console.WriteLine("running as service: " + DflApplication.IsRunningAsService());
        }
    }
}

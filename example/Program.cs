/*
 * Fills a name-to-action table from the six Register methods, then runs the action named by the
 * first argument, passing it the remaining arguments. A later registration under an existing name
 * replaces the earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Example
{
    /// <summary>
    /// Plays the caller (and, where needed, the host) of the parts: one command per job.
    /// </summary>
    internal static partial class Program
    {
        private static readonly Dictionary<string, Action<string[]>> Commands = new Dictionary<string, Action<string[]>>();

        private static int Main(string[] args)
        {
            RegisterCore();
            RegisterUtilities();
            RegisterMui();
            RegisterFramingTabs();
            RegisterFramingTree();
            RegisterFramingData();
            // With no arguments or an unknown command name, prints the sorted command names and
            // returns exit code 1.
            if (args.Length == 0 || !Commands.TryGetValue(args[0], out var command))
            {
                Console.WriteLine("commands: " + string.Join(", ", Commands.Keys.OrderBy(k => k)));
                return 1;
            }
            command(args.Skip(1).ToArray());
            return 0;
        }

        /// <summary>
        /// Splits on commas and parses with the invariant culture, so "1.5,2,3" gives {1.5, 2, 3}
        /// on any machine. Any non-number throws.
        /// </summary>
        private static double[] Numbers(string text)
        {
            return text.Split(',').Select(s => double.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }
    }
}

/*
 * Compares two text files line by line, cancelling each line of the first file against one equal
 * line of the second. It writes what remains of each file beside its input, as "<name>-dumped.csv"
 * for the first and "<name>-added.csv" for the second.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CsvCompare
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Args Missing");
                Environment.Exit(-1);
            }
            if (!File.Exists(args[0]))
            {
                Console.Error.WriteLine($"File '{args[0]}' Does not exists!");
                Environment.Exit(-1);
            }
            if (!File.Exists(args[1]))
            {
                Console.Error.WriteLine($"File '{args[1]}' Does not exists!");
                Environment.Exit(-1);
            }
            string inputDumped = args[0];
            // For example, "data/old.csv" gives "data/old-dumped.csv". Any existing file at that
            // path is overwritten at the end.
            string outputDumped = Path.Combine(Path.GetDirectoryName(inputDumped), $"{Path.GetFileNameWithoutExtension(inputDumped)}-dumped.csv");
            string inputAdded = args[1];
            string outputAdded = Path.Combine(Path.GetDirectoryName(inputAdded), $"{Path.GetFileNameWithoutExtension(inputAdded)}-added.csv");

            List<string> dumpedlines = File.ReadAllLines(inputDumped).ToList();
            List<string> addlines = File.ReadAllLines(inputAdded).ToList();

            // Both loops run backwards so that RemoveAt only shifts entries that have already been
            // visited. The break lets each line cancel just one match, so duplicates pair off: "a"
            // twice against "a" once leaves one "a".
            for (int i = dumpedlines.Count -1; i >= 0; i--)
            {
                for (int j = addlines.Count -1; j >= 0; j--)
                {
                    // This is an exact, case-sensitive comparison.
                    if (dumpedlines[i].Equals(addlines[j]))
                    {
                        dumpedlines.RemoveAt(i);
                        addlines.RemoveAt(j);
                        break;
                    }
                }
            }

            // The remaining lines keep their original order.
            File.WriteAllLines(outputDumped, dumpedlines);
            File.WriteAllLines(outputAdded, addlines);

        }

    }
}

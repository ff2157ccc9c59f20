/*
 * Checks that every line of the project list appears as a whole line in the supported list. Main
 * first has PraseArguments set the two static paths, then reads both files, and turns any
 * exception, including those it throws itself, into exit code -1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VerifyTtfFontDb
{
    class Program
    {
        /// <summary>
        /// PraseArguments sets these from args[0] and args[1], so Main reads them only after that
        /// call.
        /// </summary>
        static string SupportedFontSetFile;
        static string ProjectFontSetFile;
        static int Main(string[] args)
        {
            try
            {
                PraseArguments(args);
                List<string> SupportedFontSetList = File.ReadAllLines(SupportedFontSetFile).ToList();
                List<string> ProjectFontSetList = File.ReadAllLines(ProjectFontSetFile).ToList();
                foreach (string font in ProjectFontSetList)
                {
                    // Lines must match exactly and case-sensitively. An empty project file passes
                    // with 0, and the first missing line ends the check.
                    if (!SupportedFontSetList.Contains(font))
                    {
                        Console.WriteLine("Error: Built-in TTF font have to be regenerated because the lack of character\n");
                        // This reaches the catch below, which returns -1.
                        throw new NotSupportedException();
                    }
                }
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        static void PraseArguments(string[] args)
        {
            // Exactly two paths are accepted, so one or three arguments fail.
            if (args.Length == 2)
            {
                SupportedFontSetFile = args[0];
                ProjectFontSetFile = args[1];
                if (!File.Exists(args[0]) || !File.Exists(args[1]))
                {
                    Console.WriteLine("Invaild Fontmp(s) configuration.");
                    throw new FileNotFoundException();
                }
            }
            else
                {
                Console.WriteLine("Missing argument.");
                throw new ArgumentException();
            }
        }
    }
}

/*
 * Console entry point that runs the whole import from the configured structure path, then waits
 * for a key.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using obtenia.Entities;
using Obtenia.Importer.Properties;

namespace Obtenia.Importer
{
    class Program
    {
        static void Main()
        {
            try
            {
                DBHelper.Process(Settings.Default.OBTENIA_structure_path);
            }
            catch (Exception ex)
            {
                // Any exception is printed, not rethrown, so the window still waits for a key.
                Console.Write(string.Format(CultureInfo.InvariantCulture, "Ouch! an error : {0}", ex));
            }

            Console.WriteLine("PRESS A KEY TO QUIT.");
            Console.ReadKey();
        }
    }
}

using System;
using System.IO;
using DataLayer;

namespace Tests
{
    /// <summary>
    /// Data files of the tests: each test makes its own in a folder of its own under the temporary
    /// directory, through the program's own code.
    /// </summary>
    static class Pomocnik
    {
        public static string NovaSlozka()
        {
            string slozka = Path.Combine(Path.GetTempPath(), "nortator-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(slozka);
            return slozka;
        }

        /// <summary>A new, empty data file from the schema, opened.</summary>
        public static SQL NovySoubor()
        {
            string cesta = Path.Combine(NovaSlozka(), "data.isd");
            NovaDatabaze.Vytvorit(cesta);
            return new SQL(cesta, "");
        }
    }
}

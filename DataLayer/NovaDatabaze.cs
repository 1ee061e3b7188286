/*
 * Creates an empty SQL Server Compact database at the given path, then runs the embedded schema
 * script against it one statement at a time.
 */
using System.Data.SqlServerCe;
using System.IO;

namespace DataLayer
{
    /// <summary>
    /// Vytvoreni prazdneho datoveho souboru: tabulky ze Schema.sql a zakaznik s Id 0.
    /// </summary>
    public static class NovaDatabaze
    {
        public static void Vytvorit(string cesta)
        {
            new SqlCeEngine("Data Source = " + cesta).CreateDatabase();
            string schema;
            using (StreamReader sr = new StreamReader(typeof(NovaDatabaze).Assembly.GetManifestResourceStream("DataLayer.Schema.sql")))
            {
                schema = sr.ReadToEnd();
            }
            SQL sql = new SQL(cesta, "");
            // The script is split on every ';', so no statement may hold a semicolon inside a
            // literal; blank pieces, such as the one after the last ';', are skipped.
            foreach (string prikaz in schema.Split(';'))
            {
                if (prikaz.Trim() != "")
                {
                    new SqlCeCommand(prikaz, sql.Pripojeni).ExecuteNonQuery();
                }
            }
            sql.Close();
        }
    }
}

using System;
using System.IO;
using System.Linq;
using DataLayer;
using DataLayer.Funkce;

namespace NortaTor
{
    /// <summary>
    /// Otevreny datovy soubor (.isd). Pracuje se na pracovni kopii v docasnem adresari; do souboru
    /// se zapisuje az pri ulozeni.
    /// </summary>
    public class Soubor
    {
        /// <summary>Cesta k otevrenemu souboru, "" kdyz neni otevren zadny.</summary>
        public string ISD_ISVFile = "";

        /// <summary>Pracovni kopie, "" kdyz se otevreni nezdarilo.</summary>
        public string TempFile = "";

        /// <summary>Docasny soubor s udaji dodavatele pro tisk, vedle pracovni kopie.</summary>
        public string TempFileSupplier = "";

        /// <summary>
        /// Zavre predchozi soubor a otevre cesta pres pracovni kopii. Pri chybe vraci nepripojene SQL
        /// a TempFile je "".
        /// </summary>
        public SQL Otevrit(string cesta, SQL predchozi)
        {
            Zavrit(predchozi);
            SQL sql = new SQL();
            try
            {
                TempFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".isd");
                File.Copy(cesta, TempFile);
                sql = new SQL(TempFile, "");
                // Datovy soubor ma vzdy zakaznika, jinak jde o poskozeny nebo cizi soubor.
                sql.SelectZakaznik();
                ISD_ISVFile = cesta;
                TempFileSupplier = TempFile + ".supplier";
                return sql;
            }
            catch (Exception ex)
            {
                Logger.Inst().LogError("Load file " + cesta + ": " + ex.Message);
                Zavrit(sql);
                return new SQL();
            }
        }

        /// <summary>
        /// Zavre spojeni a smaze pracovni kopii.
        /// </summary>
        public void Zavrit(SQL sql)
        {
            sql.CloseAndCancel();
            if (TempFile != "" && File.Exists(TempFile)) File.Delete(TempFile);
            if (TempFileSupplier != "" && File.Exists(TempFileSupplier)) File.Delete(TempFileSupplier);
            ISD_ISVFile = "";
            TempFile = "";
            TempFileSupplier = "";
        }

        /// <summary>
        /// Zapise pracovni kopii zpet do souboru.
        /// </summary>
        public void Ulozit()
        {
            File.Copy(TempFile, ISD_ISVFile, true);
        }

        /// <summary>
        /// Lisi se pracovni kopie od ulozeneho souboru?
        /// </summary>
        public bool Zmeneno()
        {
            return TempFile != "" && (!File.Exists(ISD_ISVFile) || !File.ReadAllBytes(TempFile).SequenceEqual(File.ReadAllBytes(ISD_ISVFile)));
        }
    }
}

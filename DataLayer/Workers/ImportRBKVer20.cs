/*
 * Imports one customer from a 2.0 export. LZMA unpacks the export to XML, and a Database element
 * in that XML carries the database as base64 LZMA data. RozbalitRBK2 decodes that data into a
 * temporary SQL Server Compact file and upgrades it. SeznamZakaznikuRBK2 lists the file's
 * customers. DoAction copies the chosen customer, its locations, devices and measurements into the
 * target database in the same order as the 1.6 import, but leaves repeated device ids unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using DataLayer.Polozky;

namespace DataLayer.Workers
{
    public class ImportRBKVer20 : MyWorker
    {
        SQL Sql;
        string CestaRBK2;
        /// <summary>
        /// Picks the customer that SelectZakaznikRBK2 returns; DoAction overwrites it with that
        /// customer's Id.
        /// </summary>
        public int ZakIdx;

        public ImportRBKVer20(IStatusWindow window, SQL sql, string cestaRBK2) : base(window)
        {
            this.Sql = sql;
            this.CestaRBK2 = cestaRBK2;
        }
        public string RozbalitRBK2(string cestaRBK2)
        {
            string tempFileRBK = Path.GetTempFileName();
            string tempFileLZMA = Path.GetTempFileName();
            string tempFileSDF = Path.GetTempFileName();
            try
            {
                SevenZip.LzmaAlone lzma = new SevenZip.LzmaAlone();
                lzma.rozbal(cestaRBK2, tempFileRBK);

                bool database = false;
                // DTD processing is ignored and no resolver is set, so the XML cannot pull in
                // external entities or files.
                using (System.Xml.XmlReader reader = new System.Xml.XmlTextReader(tempFileRBK) { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null })
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            if (reader.Name == "Database")
                            {
                                database = true;
                            }
                            // Only a Data element met after a Database start tag is decoded;
                            // resetting the flag skips any further Data in the same Database
                            // element.
                            if ((database == true) && (reader.Name == "Data"))
                            {
                                // Moves from the Data start tag to its text node, whose Value
                                // holds the base64 content.
                                reader.Read();
                                File.WriteAllBytes(tempFileLZMA, Convert.FromBase64String(reader.Value));
                                // The decoded bytes are LZMA-compressed too, so a second pass
                                // produces the database file.
                                lzma.rozbal(tempFileLZMA, tempFileSDF);
                                database = false;
                            }
                        }
                        if (reader.NodeType == System.Xml.XmlNodeType.EndElement)
                        {
                            if (reader.Name == "Database")
                            {
                                database = false;
                            }
                        }
                    }
                    reader.Close();
                    // Runs after the reader is closed and upgrades the extracted file in place to
                    // the format of the engine in use.
                    SqlCeEngine sqlEngine = new SqlCeEngine("Data Source=" + tempFileSDF);
                    sqlEngine.Upgrade();
                }
            }
            catch { }
            // The intermediate files are removed whether or not extraction succeeded; only the SDF
            // path is handed back, and the caller must delete it.
            if (File.Exists(tempFileRBK))
                File.Delete(tempFileRBK);
            if (File.Exists(tempFileLZMA))
                File.Delete(tempFileLZMA);
            return tempFileSDF;
        }
        public List<string> SeznamZakaznikuRBK2()
        {
            List<string> lst = new List<string>();
            string cestaRBK2 = "";
            SQL sql = null;
            try
            {
                cestaRBK2 = RozbalitRBK2(this.CestaRBK2);
                sql = new SQL(cestaRBK2, "");
                lst = sql.SelectZakaznikRBK2();
            }
            catch { }
            if (sql != null) sql.CloseAndCancel();
            if (File.Exists(cestaRBK2)) File.Delete(cestaRBK2);
            return lst;
        }
        protected override void DoAction()
        {
            string cestaRBK2 = "";
            SQL sqlRBK2 = null;
            try
            {
                cestaRBK2 = RozbalitRBK2(this.CestaRBK2);
                sqlRBK2 = new SQL(cestaRBK2, "");
                DataLayer.Polozky.Zakaznik zakaznik = sqlRBK2.SelectZakaznikRBK2(this.ZakIdx);
                this.ZakIdx = zakaznik.Id;
                // As in the 1.6 import, the customer is written into the row with Id 0.
                zakaznik.Id = 0;
                Sql.UpdateZakaznik(zakaznik);
                int imp = 1;
                foreach (Umisteni umisteni in sqlRBK2.SelectUmisteniRBK2(this.ZakIdx))
                {
                    Sql.InsertUmisteni(umisteni);
                    foreach (Spotrebic spotrebic in sqlRBK2.SelectSpotrebicRBK2(umisteni.Id))
                    {
                        Sql.InsertSpotrebic(spotrebic);
                        foreach (Mereni mereni in sqlRBK2.SelectMereniRBK2(spotrebic.Id))
                        {
                            Sql.InsertMereni(mereni);
                        }
                        Sql.ZmenaHodnoceniSpotrebicePodleMereni(spotrebic.Id);
                        SetState(imp, 0);
                        imp++;
                        // Cancelling ends after the current device and then leaves the location
                        // loop; rows already imported stay.
                        if (IsCanceled) break;
                    }
                    if (IsCanceled) break;
                }
                sqlRBK2.CloseAndCancel();
                if (File.Exists(cestaRBK2)) File.Delete(cestaRBK2);
            }
            catch
            {
                // Cleanup repeats the success path's close and delete before SetError reports the
                // failure.
                if (sqlRBK2 != null) sqlRBK2.CloseAndCancel();
                if (File.Exists(cestaRBK2)) File.Delete(cestaRBK2);
                SetError();
            }
        }
    }
}

/*
 * Imports one customer from a compressed 1.6 export. RozbalitRBK LZMA-unpacks the export, drops a
 * 10-byte version header, copies the rest into a temporary SQL Server Compact file and upgrades
 * that file. SeznamZakaznikuRBK opens the copy only to list its customers. DoAction runs on the
 * MyWorker thread and copies the chosen customer, then its locations, devices and measurements,
 * into the target database held in Sql. Each call unpacks its own copy and deletes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
using DataLayer.Funkce;
using DataLayer.Polozky;

namespace DataLayer.Workers
{
    public class ImportRBKVer16 : MyWorker
    {
        SQL Sql;
        string CestaRBK;
        /// <summary>
        /// Set this before Start to pick the customer that SelectZakaznikRBK returns; DoAction then
        /// replaces it with that customer's Id.
        /// </summary>
        public int ZakIdx;

        public ImportRBKVer16(IStatusWindow window, SQL sql, string cestaRBK) : base(window)
        {
            this.Sql = sql;
            this.CestaRBK = cestaRBK;
        }
        public string RozbalitRBK(string cestaRBK)
        {
            string tempFileRBK = Path.GetTempFileName();
            string tempFileSDF = Path.GetTempFileName();
            try
            {
                SevenZip.LzmaAlone lzma = new SevenZip.LzmaAlone();
                lzma.rozbal(cestaRBK, tempFileRBK);

                byte[] buffer = new byte[10];

                FileStream zdroj = new FileStream(tempFileRBK.ToLower(), FileMode.Open, FileAccess.Read);
                // Reading the header leaves the stream at byte 10, so the copy starts right after
                // it.
                zdroj.Read(buffer, 0, 10);
                string verze = Encoding.ASCII.GetString(buffer);
                if (verze != "1.6.0.0   ") zdroj.Dispose();

                FileStream cil = new FileStream(tempFileSDF, FileMode.Truncate, FileAccess.Write);

                buffer = new byte[1024];
                long zbyva = zdroj.Length;
                while (zbyva > 0)
                {
                    int readed;
                    // Copies in 1024-byte chunks: with 2500 bytes left it reads 1024, then 1024,
                    // then a final 452.
                    if (zbyva - 1024 > 0)
                    {
                        zbyva -= 1024;
                        readed = zdroj.Read(buffer, 0, 1024);
                    }
                    else
                    {
                        readed = zdroj.Read(buffer, 0, (int)zbyva);
                        zbyva = 0;
                    }
                    cil.Write(buffer, 0, readed);
                }
                cil.Flush();
                cil.Dispose();
                zdroj.Dispose();

                SqlCeEngine upgrade = new SqlCeEngine("Data Source=" + tempFileSDF);
                // Upgrade converts the copied file in place to the format of the SQL Server
                // Compact engine in use.
                upgrade.Upgrade();
            }
            catch { }
            // Reached both after success and after a swallowed failure; the SDF path is returned
            // either way, and the caller must delete it.
            if (File.Exists(tempFileRBK))
                File.Delete(tempFileRBK);
            return tempFileSDF;
        }
        public List<string> SeznamZakaznikuRBK()
        {
            List<string> lst = new List<string>();
            string cestaRBK = "";
            SQL sql = null;
            try
            {
                cestaRBK = RozbalitRBK(this.CestaRBK);
                sql = new SQL(cestaRBK, "");
                lst = sql.SelectZakaznikRBK();
            }
            catch { }
            // Closing and deleting happen even when listing failed, in which case the list comes
            // back empty.
            if (sql != null) sql.CloseAndCancel();
            try
            {
                if (File.Exists(cestaRBK)) File.Delete(cestaRBK);
            }
            catch { }
            return lst;
        }
        protected override void DoAction()
        {
            string cestaRBK = "";
            SQL sqlRBK = null;
            try
            {
                cestaRBK = RozbalitRBK(this.CestaRBK);
                sqlRBK = new SQL(cestaRBK, "");
                DataLayer.Polozky.Zakaznik zakaznik = sqlRBK.SelectZakaznikRBK(this.ZakIdx);
                this.ZakIdx = zakaznik.Id;
                // Id 0 is the file's own customer row, which UpdateZakaznik overwrites.
                zakaznik.Id = 0;
                Sql.UpdateZakaznik(zakaznik);
                int imp = 1;
                List<string> lstSpoID = new List<string>();
                List<string> lstSpoDuplicit = new List<string>();
                // From here on ZakIdx holds the source customer's Id. Each location is inserted
                // before its devices, and each device before its measurements.
                foreach (Umisteni umisteni in sqlRBK.SelectUmisteniRBK(this.ZakIdx))
                {
                    Sql.InsertUmisteni(umisteni);
                    foreach (Spotrebic spotrebic in sqlRBK.SelectSpotrebicRBK(umisteni.Id))
                    {
                        //kontrola duplicity technickeho cisla
                        if (lstSpoID.Contains(spotrebic.IdText))
                        {
                            // A repeated IdText gets the running counter appended, e.g. a second
                            // "A1" met as the 7th device becomes "A1__0007"; the new text is
                            // recorded as well.
                            spotrebic.IdText += "__" + imp.ToString("0000");
                            lstSpoDuplicit.Add(spotrebic.IdText);
                        }
                        lstSpoID.Add(spotrebic.IdText);
                        //nyni import spotrebice
                        Sql.InsertSpotrebic(spotrebic);
                        foreach (Mereni mereni in sqlRBK.SelectMereniRBK(spotrebic.Id))
                        {
                            Sql.InsertMereni(mereni);
                        }
                        // Called only once all of this device's measurements have been inserted.
                        Sql.ZmenaHodnoceniSpotrebicePodleMereni(spotrebic.Id);
                        SetState(imp, 0);
                        imp++;
                        // Cancelling stops after the current device; rows already inserted stay in
                        // the target database.
                        if (IsCanceled) break;
                    }
                    if (IsCanceled) break;
                }
                sqlRBK.CloseAndCancel();
                if (File.Exists(cestaRBK)) File.Delete(cestaRBK);
                if (lstSpoDuplicit.Count > 0)
                {
                    // Renamed ids are reported only after the import, as a count in a message box
                    // and a log entry built from the list.
                    ZakladniFce.HlaseniMBoxInfo(Texty.StrDuplicitniPolozkyVyskyt, lstSpoDuplicit.Count.ToString());
                    Logger.Inst().LogInfo(Texty.StrDuplicitniPolozky + ZakladniFce.VypisObjektu(lstSpoDuplicit, 20));
                }
            }
            catch
            {
                if (sqlRBK != null) sqlRBK.CloseAndCancel();
                if (File.Exists(cestaRBK)) File.Delete(cestaRBK);
                SetError();
            }
        }
    }
}

/*
 * Runs as a background worker that exports the records of the selected appliances and measurements
 * to a semicolon-separated text file, reporting progress through its status window. DoAction
 * gathers the selection, keeps appliance ids whose Result is 2, applies the demo limit to the
 * measurement ids and queries the export rows. It fills each row's tree-path columns from the
 * matching appliance, then writes a header and one quoted line per row. Errors end in an error box
 * and a log entry instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DataLayer.Polozky;
using System.IO;
using System.Text;
using DataLayer.Funkce;
using System.Linq;

namespace DataLayer.Workers
{
    public class ExportCSV : MyWorker
    {
        private SQL Sql;
        private string Cesta;
        private List<TreeNode> SeznamNode;
        private bool ParMeasAll;

        private bool IsDEMOVERSION;
        private bool ShowInfo;

        public ExportCSV(IStatusWindow window, SQL sql, string cesta, List<TreeNode> seznamNode, bool parMeasAll, bool isDEMOVERSION, bool showInfo)
            : base(window)
        {
            Sql = sql; Cesta = cesta; SeznamNode = seznamNode; ParMeasAll = parMeasAll; IsDEMOVERSION = isDEMOVERSION; ShowInfo = showInfo;
        }



        #region DoAction
        protected override void DoAction()
        {
            try
            {
                // Resolves the selected nodes to appliance and measurement items; the XML export
                // makes the same call with the same arguments.
                VybranePolozky v = new VybranePolozky(SeznamNode, Sql, ParMeasAll, true, false, IsDEMOVERSION);


                #region Rozřízení na měření a Spotřebiče
                List<int> seznamMReci = new List<int>();
                foreach (Mereni mer in v.SeznamMereni)
                {
                    seznamMReci.Add(mer.Id);
                }
                

                List<int> seznamSpotr = new List<int>();
                foreach (Spotrebic spo in v.SeznamSpotrebicu)
                {
                    // Every measurement id is kept, but an appliance becomes its own export record
                    // only when its Result equals 2.
                    if (spo.Result == 2)
                    {
                        seznamSpotr.Add(spo.Id);
                    }
                }
                #endregion

                #region DEMOVERZE - omezení
                // The demo limit applies only to the measurement ids here.
                List<int> UkazatExport = new List<int>((List<int>)ZakladniFce.OmezeniSeznamuDemoVerze(seznamMReci, this.IsDEMOVERSION));
                #endregion

                // When nothing is left after filtering and the demo limit, the user is told and no
                // file is created or overwritten.
                if (UkazatExport.Count + seznamSpotr.Count == 0)
                {
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrExportBezMereni, "CSV");
                    return;
                }

                // The second argument is false, so an existing file is overwritten. The encoding
                // comes from the settings and is reported to the user below. The writer is closed
                // on an error too.
                using StreamWriter sw = new StreamWriter(this.Cesta, false, Nastaveni.GetKodovani());
                StringBuilder stb = new StringBuilder();
                List<DataRow> tab_export = new List<DataRow>();

                int counter = 0;
                foreach (DataRow row in Sql.ExportZaznamSpotrMer(UkazatExport, seznamSpotr))
                {
                    counter++;
                    // Tree1 to Tree4 from the query are replaced by the values on the appliance
                    // with the same IdText; a row with no matching appliance keeps what the query
                    // returned.
                    foreach (Spotrebic spo in v.SeznamSpotrebicu)
                    {
                        if ((string)row["IdText"] == spo.IdText)
                        {
                            row["Tree1"] = spo.Tree1;
                            row["Tree2"] = spo.Tree2;
                            row["Tree3"] = spo.Tree3;
                            row["Tree4"] = spo.Tree4;
                            break;
                        }
                    }
                    tab_export.Add(row);
                    // Progress is measured against the number of ids sent to the query, not
                    // against the number of rows it returns.
                    this.SetState(counter, UkazatExport.Count + seznamSpotr.Count);
                }
                // Rows are buffered first because the header comes from the columns of the first
                // row's table. Every column name is quoted and followed by a semicolon, including
                // the last one.
                for (int i = 0; i < tab_export[0].Table.Columns.Count; i++)
                {
                    stb.Append('\"').Append(tab_export[0].Table.Columns[i].ColumnName).Append("\";");
                }
                sw.WriteLine(stb);

                foreach (DataRow row in tab_export)
                {
                    stb.Clear();
                    for (int i = 0; i < row.Table.Columns.Count; i++)
                    {
                        string text = row[i].ToString();
                        // Values are reshaped for the quoted, semicolon-separated layout. With a
                        // CRLF Environment.NewLine, a;b "c" CRLF d becomes "a b 'c'#@#d";, and any
                        // lone CR or LF left over becomes a space.
                        text = text.Replace(';', ' ').Replace('"', '\'').Replace(Environment.NewLine, "#@#");
                        text = text.Replace("\n", " ");
                        text = text.Replace("\r", " ");
                        stb.Append('\"').Append(text).Append("\";");
                    }
                    sw.WriteLine(stb);
                }

                Logger.Inst().LogInfo("CSV export - total " + counter.ToString() + " RECORDS");

                // The file is closed before the info box, so it is complete while the user reads
                // the message; the box also names the encoding that was used.
                sw.Close();
                if (this.ShowInfo)
                {
                    string msg = string.Format("{0}\r\n\r\n{1}: {2} ({3})", Texty.MsgInfoExport, "Coding", Nastaveni.GetKodovani().WebName.ToUpper(), Nastaveni.GetKodovani().EncodingName);
                    ZakladniFce.HlaseniMBoxInfo(msg, counter.ToString());
                }
            }
            catch (Exception ex)
            {
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrExport, "CSV" + Environment.NewLine + ex.Message);
                Logger.Inst().LogError("Export CSV: " + ex.Message);
            }
        }
        #endregion
    }
}

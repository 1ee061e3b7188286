/*
 * Runs as a worker that imports a CSV into the open database. It reads the whole file and cuts
 * each line into quoted fields. The first line gives the column names, and every later line
 * becomes a dictionary keyed by those names. Each record finds its appliance by IdText, or creates
 * one. A record with a date then becomes a new measurement, and its string fields are copied by
 * reflection from the columns of the same name. After the insert the appliance's rating is
 * recomputed. Any failure shows a message box and marks the worker as failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DataLayer.Funkce;
using DataLayer.Polozky;

namespace DataLayer.Workers
{
    /// <summary>
    /// Slouceni stazenych dat s otevrenym souborem: CSV tak, jak ho zapisuje frmDownloadData
    /// (hlavicka se jmeny sloupcu, pole v uvozovkach zakoncena ';', kodovani Nastaveni.GetKodovani()).
    /// Spotrebic se hleda podle IdText, chybejici se vytvori ve vychozim umisteni; kazdy zaznam s
    /// datem je nove mereni a hodnoceni spotrebice se prepocita.
    /// </summary>
    public class ImportCSV : MyWorker
    {
        SQL Sql;
        string Cesta;

        public ImportCSV(IStatusWindow window, SQL sql, string cesta) : base(window)
        {
            this.Sql = sql;
            this.Cesta = cesta;
        }

        /// <summary>
        /// Matches only fields written as "text";, so a field that holds a quote, or one not
        /// followed by ';', is dropped. For example, "A";"";"Passed"; gives A, an empty string and
        /// Passed.
        /// </summary>
        private static string[] Pole(string radek)
        {
            return Regex.Matches(radek, "\"([^\"]*)\";").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        private static int Vysledek(string text)
        {
            // Passed gives 1 and N/A gives 2; any other text, including an empty field, gives 0.
            return text == "Passed" ? 1 : text == "N/A" ? 2 : 0;
        }

        protected override void DoAction()
        {
            List<string[]> radky;
            try
            {
                // An IOException, such as a file held open by another program, gets its own
                // message. Other exceptions from reading are not caught here.
                radky = File.ReadAllLines(Cesta, Nastaveni.GetKodovani()).Select(Pole).ToList();
            }
            catch (IOException)
            {
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrOtevrenyCSV);
                SetError();
                return;
            }
            try
            {
                // An empty file makes radky[0] throw, and the import then ends in the general
                // error message below.
                string[] hlavicka = radky[0];
                foreach (string sloupec in new[] { "IdText", "Date", "Time", "ResultTotal", "ResultVisual", "ResultFunct", "ResultMeas", "MeasNote", "Sequence" })
                {
                    if (!hlavicka.Contains(sloupec))
                    {
                        ZakladniFce.HlaseniMBoxError(Texty.MsgErrChybiSloupec, sloupec);
                        SetError();
                        return;
                    }
                }
                for (int i = 1; i < radky.Count; i++)
                {
                    Dictionary<string, string> zaznam = new Dictionary<string, string>();
                    // Header names and values are paired by position, so field j of every row
                    // belongs to column j of the header.
                    for (int j = 0; j < hlavicka.Length; j++) zaznam[hlavicka[j]] = radky[i][j];

                    // The appliance is created even for a dateless record, so an appliance that is
                    // only stored in the instrument still appears in the database.
                    Spotrebic s = Sql.SearchSpotrebic(zaznam["IdText"], "idtext") ?? NovySpotrebic(zaznam["IdText"], zaznam["Sequence"]);
                    // Zaznam bez data je spotrebic jen ulozeny v pristroji, bez mereni.
                    if (zaznam["Date"] != "")
                    {
                        // Free Ids are queried again for every record, after the previous insert,
                        // so two records from one file never reuse an Id.
                        Mereni m = new Mereni
                        {
                            Id = PridatPolozku.FindFreeId(Sql.SelectMereniINT().ToList()),
                            ParentId = s.Id,
                            Date = DateTime.Parse(zaznam["Date"]),
                            ResultTotal = Vysledek(zaznam["ResultTotal"]),
                            ResultVisual = Vysledek(zaznam["ResultVisual"]),
                            ResultFunct = Vysledek(zaznam["ResultFunct"]),
                            ResultMeas = Vysledek(zaznam["ResultMeas"]),
                            Note = zaznam["MeasNote"]
                        };
                        // Cas, technik, pristroj a namerene hodnoty maji sloupce pojmenovane jako pole mereni.
                        foreach (KeyValuePair<string, string> pole in zaznam)
                        {
                            FieldInfo f = typeof(Mereni).GetField(pole.Key);
                            // Only public string fields of Mereni match, so Date and the integer
                            // results set above keep their values. Every #@# in a value becomes a
                            // line break.
                            if (f != null && f.FieldType == typeof(string)) f.SetValue(m, pole.Value.Replace("#@#", Environment.NewLine));
                        }
                        Sql.InsertMereni(m);
                        Sql.ZmenaHodnoceniSpotrebicePodleMereni(s.Id);
                    }
                    // Progress counts data rows without the header; for example, a file of 11
                    // lines reports 3 of 10 after its third record.
                    SetState(i, radky.Count - 1);
                }
            }
            catch (Exception ex)
            {
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrImportCSV);
                Logger.Inst().LogError("Import CSV: " + ex.Message);
                SetError();
            }
        }

        /// <summary>
        /// Novy spotrebic ve vychozim umisteni pod zakaznikem (umisteni se vytvori, kdyz chybi).
        /// </summary>
        private Spotrebic NovySpotrebic(string idText, string sekvence)
        {
            Umisteni u = Sql.SelectUmisteniParent(0).FirstOrDefault(x => x.Name == Texty.StrVychoziUmisteni);
            if (u == null)
            {
                u = new Umisteni { Id = PridatPolozku.FindFreeId(Sql.SelectUmisteniINT().ToList()), ParentId = 0, Name = Texty.StrVychoziUmisteni };
                Sql.InsertUmisteni(u);
            }
            Spotrebic s = new Spotrebic { Id = PridatPolozku.FindFreeId(Sql.SelectSpotrebicINT().ToList()), ParentId = u.Id, IdText = idText, Sequence = sekvence };
            Sql.InsertSpotrebic(s);
            return s;
        }
    }
}

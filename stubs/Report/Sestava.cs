// Stand-in for the outside report engine, which isn't here: the real one fills the chosen report
// template (a file in ~/NortaTor/reports) with the print data and shows its preview and printer
// dialog. This one only lays the data out as plain text lines on a PrintDocument and shows them in
// a PrintPreviewDialog, from which they can be printed; the template is only named in the header.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Report
{
    public static class Sestava
    {
        /// <summary>
        /// Shows the report of data (tables MEASUREMENT, EQUIPMENT and TECHNICIAN) with the customer
        /// row, the supplier (an XML file) and the name of the data file, and returns when the
        /// preview is closed. fastTemplateFind goes straight to the printer dialog, then the preview.
        /// </summary>
        public static void Tisk(string sablona, bool fastTemplateFind, DataSet data, DataRow zakaznik, string souborDodavatele, string nazevSouboru)
        {
            List<string> radky = Radky(sablona, data, zakaznik, souborDodavatele, nazevSouboru);
            using (Font pismo = new Font(FontFamily.GenericSansSerif, 10))
            using (PrintDocument dokument = new PrintDocument { DocumentName = nazevSouboru })
            {
                int dalsi = 0;
                dokument.BeginPrint += (s, e) => dalsi = 0;
                dokument.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top, vyska = pismo.GetHeight(e.Graphics);
                    for (; dalsi < radky.Count && y + vyska <= e.MarginBounds.Bottom; dalsi++, y += vyska)
                    {
                        e.Graphics.DrawString(radky[dalsi], pismo, Brushes.Black, e.MarginBounds.Left, y);
                    }
                    e.HasMorePages = dalsi < radky.Count;
                };
                if (fastTemplateFind)
                {
                    using (PrintDialog tiskarna = new PrintDialog { Document = dokument })
                    {
                        if (tiskarna.ShowDialog() != DialogResult.OK) return;
                    }
                }
                using (PrintPreviewDialog nahled = new PrintPreviewDialog { Document = dokument, Text = nazevSouboru, Width = 800, Height = 900 })
                {
                    // Mono's PrintDialog leaves a PrintControllerWithStatusDialog on the document,
                    // which Mono's preview takes for its own and prints instead of showing; and the
                    // preview's print button (the first of its ToolBar) only writes "do print here".
                    // So the document gets a plain controller here and the print is started here.
                    dokument.PrintController = new StandardPrintController();
                    foreach (ToolBar lista in nahled.Controls.OfType<ToolBar>())
                    {
                        lista.ButtonClick += (s, e) =>
                        {
                            if (e.Button != lista.Buttons[0]) return;
                            dokument.PrintController = new StandardPrintController();
                            dokument.Print();
                        };
                    }
                    nahled.ShowDialog();
                }
            }
        }

        static List<string> Radky(string sablona, DataSet data, DataRow zakaznik, string souborDodavatele, string nazevSouboru)
        {
            List<string> radky = new List<string>
            {
                "Šablona: " + Path.GetFileName(sablona),
                "Soubor: " + nazevSouboru,
                "Zákazník: " + string.Join(", ", zakaznik.Table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "Id").Select(c => zakaznik[c].ToString()).Where(h => h != "")),
                "Dodavatel: " + string.Join(", ", XDocument.Load(souborDodavatele).Root.Elements().Select(e => e.Value).Where(h => h != "")),
                ""
            };
            DataTable mereni = data.Tables["MEASUREMENT"], spotrebice = data.Tables["EQUIPMENT"];
            int prvniHodnota = mereni.Columns["Rpe"].Ordinal, posledniHodnota = mereni.Columns["I60601MAP2R"].Ordinal;
            foreach (DataRow m in mereni.Rows)
            {
                DataRow s = spotrebice.Rows.Find(m["ParentId"]);
                radky.Add(string.Format("[{0}] {1}", s["IdText"], s["Name"]));
                radky.Add(string.Format("    Datum: {0:d} {1}   Výsledek: {2}", m["Date"], m["Time"], Vysledek(m["ResultTotal"])));
                radky.Add(string.Format("    Vnější kontrola: {0}   Funkce: {1}   Měření: {2}", Vysledek(m["ResultVisual"]), Vysledek(m["ResultFunct"]), Vysledek(m["ResultMeas"])));
                List<string> hodnoty = new List<string>();
                for (int i = prvniHodnota; i <= posledniHodnota; i++)
                {
                    if (m[i].ToString() != "") hodnoty.Add(mereni.Columns[i].ColumnName + " = " + m[i]);
                }
                for (int i = 1; i <= 5; i++)
                {
                    if (m["MeasName" + i].ToString() != "") hodnoty.Add(m["MeasName" + i] + " = " + m["MeasValue" + i]);
                }
                for (int i = 0; i < hodnoty.Count; i += 4)
                {
                    radky.Add("    " + string.Join(";   ", hodnoty.Skip(i).Take(4)));
                }
                radky.Add(string.Format("    Technik: {0} {1} {2}", m["TechName"], m["TechSurname"], m["TechLicence"]));
            }
            radky.Add("");
            radky.Add("Technici:");
            foreach (DataRow t in data.Tables["TECHNICIAN"].Rows)
            {
                radky.Add("    Licence " + t["Licence"] + (t["Signature"] is byte[] ? ", s podpisem" : ""));
            }
            return radky;
        }

        static string Vysledek(object hodnota)
        {
            switch (System.Convert.ToInt32(hodnota))
            {
                case 0: return "nevyhovuje";
                case 1: return "vyhovuje";
                case 2: return "neprovedeno";
                default: return "---";
            }
        }
    }
}

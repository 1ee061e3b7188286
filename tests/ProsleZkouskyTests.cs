/*
 * Drives frmProsleZkousky, which the main window shows modally, from Windows Forms timers ticking
 * on the test thread. VOkne waits for the window (and, if asked, for its search to fill the grid),
 * runs the checks and closes it. Dialog answers the file or folder dialog the form opens from
 * inside. Soubor writes real data files whose appliances fall on both sides of the 30-day window
 * the profile is set to. Sloupec reads the grid's DataTable through the column headers from Texty.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using NortaTor;
using Xunit;

namespace Tests
{
    /// <summary>The expired-inspections window (frmProsleZkousky) as the main window opens it.</summary>
    public class ProsleZkouskyTests
    {
        /// <summary>
        /// Finds a control by name anywhere in the window; Single fails the test when there is none
        /// or there are several.
        /// </summary>
        static T Prvek<T>(Control okno, string nazev) where T : Control => (T)okno.Controls.Find(nazev, true).Single();

        /// <summary>
        /// A data file of a customer with one location: Vrtačka expired a month ago, Bruska due in ten
        /// days, Lampa due in a year, and an archived appliance that expired.
        /// </summary>
        static string Soubor(string slozka, string nazev, string firma, params string[] jmena)
        {
            string cesta = Path.Combine(slozka, nazev);
            NovaDatabaze.Vytvorit(cesta);
            // SQL opens the file just created, and Close at the end releases it before frmMain or
            // the window opens it.
            SQL sql = new SQL(cesta, "");
            sql.UpdateZakaznik(new Zakaznik { Company = firma });
            // The location goes under parent 0, the customer.
            Umisteni u = PridatPolozku.AddUmisteni(sql, 0);
            foreach (string jmeno in jmena)
            {
                // With a 12-month interval, the next inspection falls on the last revision plus 12
                // months.
                Spotrebic s = sql.SelectSpotrebicId(PridatPolozku.AddSpotrebicZeSablony(sql, u.Id, new TSablona { Name = jmeno, Interval = 12, AutoRev = true }).Id);
                // Lampa, revised today, is due in a year; Bruska, revised 12 months before today
                // plus ten days, is due in ten days; every other name was revised 13 months ago
                // and expired a month ago.
                s.LastRev = jmeno == "Lampa" ? DateTime.Today : jmeno == "Bruska" ? DateTime.Today.AddDays(10).AddMonths(-12) : DateTime.Today.AddMonths(-13);
                // Archiv is expired too, but archived, and the searches leave it out.
                s.Archive = jmeno == "Archiv";
                sql.UpdateSpotrebic(s, false);
            }
            sql.Close();
            return cesta;
        }

        /// <summary>
        /// Runs akce in the window that otevrit opens (modal, from frmMain) once it is shown and, with
        /// poHledani, once its search has filled the grid; then closes it.
        /// </summary>
        static void VOkne(Action otevrit, Action<frmProsleZkousky> akce, bool poHledani = false)
        {
            // A failure inside the tick would escape through the modal message loop, so it is kept
            // here and rethrown after the window closes.
            Exception chyba = null;
            // The timer ticks on this thread while the modal window's message loop runs, which
            // lets the test act while otevrit blocks.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    frmProsleZkousky okno = Application.OpenForms.OfType<frmProsleZkousky>().FirstOrDefault(f => f.Visible);
                    // Polls every 50 ms until the window is visible and, with poHledani, until the
                    // search has set the grid's DataSource.
                    if (okno == null || (poHledani && Prvek<DataGridView>(okno, "dgvTabulka").DataSource == null)) return;
                    // Stopping first keeps akce from running twice when it opens a dialog with its
                    // own message loop.
                    timer.Stop();
                    try { akce(okno); } catch (Exception ex) { chyba = ex; }
                    // Closing even after a failure ends the modal call, so otevrit returns.
                    okno.Close();
                };
                timer.Start();
                otevrit();
            }
            Assert.Empty(Application.OpenForms.OfType<frmProsleZkousky>());
            // ExceptionDispatchInfo rethrows the failure with its original stack trace.
            if (chyba != null) ExceptionDispatchInfo.Capture(chyba).Throw();
        }

        /// <summary>Answers the next dialog (Mono's file or folder dialog) of this thread: a file name, or OK.</summary>
        static Timer Dialog(string soubor = null)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Mono shows file and folder dialogs as a form of type DialogForm, and its private
                // owner field holds the dialog object.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "DialogForm");
                if (f == null) return;
                timer.Stop();
                object dialog = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                // A file name goes into the private name box and the open/save button is clicked;
                // otherwise the accept button confirms the folder the dialog starts in.
                if (soubor != null)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = soubor;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                }
                else ((Button)f.AcceptButton).PerformClick();
            };
            timer.Start();
            // The caller disposes the timer, which stops it if no dialog came.
            return timer;
        }

        static DataTable Vysledek(frmProsleZkousky okno) => (DataTable)Prvek<DataGridView>(okno, "dgvTabulka").DataSource;

        /// <summary>
        /// Each cell is returned through ToString, so numbers compare as text.
        /// </summary>
        static string[] Sloupec(frmProsleZkousky okno, string nazev) => Vysledek(okno).Rows.Cast<DataRow>().Select(r => r[nazev].ToString()).ToArray();

        static void Hledat(frmProsleZkousky okno) => Prvek<Button>(okno, "btnVyhledatZkousky").PerformClick();

        /// <summary>Exports the grid through the form's button and returns the file's lines.</summary>
        static string[] Export(frmProsleZkousky okno, int radku)
        {
            string cesta = Path.Combine(Pomocnik.NovaSlozka(), "prosle.csv");
            // Dialog fills the save dialog with cesta, and the only message must be the export
            // notice with the row count.
            using (Zpravy zpravy = new Zpravy())
            using (Dialog(cesta))
            {
                Prvek<Button>(okno, "btnExportCSVRev").PerformClick();
                Assert.Equal(new[] { string.Format(Texty.MsgInfoExport, radku) }, zpravy.Texty);
            }
            return File.ReadAllLines(cesta);
        }

        [Fact]
        public void OpeningAFileSearchesItWhenTheProfileSaysSoAndTheExportWritesItsLines()
        {
            // Vrtačka and Bruska fall within 30 days; Lampa does not, and Archiv is archived.
            string cesta = Soubor(Pomocnik.NovaSlozka(), "a.isd", "Elektro Novák", "Vrtačka", "Lampa", "Archiv", "Bruska");
            XML profil = XML.NactiXMLProfil();
            // With AutomaticExpRev, opening a file opens the window and searches that file at
            // once, hence poHledani.
            profil.AutomaticExpRevDays = 30;
            profil.AutomaticExpRev = true;
            using (frmMain hlavni = new frmMain())
            {
                hlavni.Show();
                try
                {
                    VOkne(() => hlavni.OtevritSoubor(cesta), okno =>
                    {
                        Assert.True(Prvek<RadioButton>(okno, "rbAktualniSoubor").Checked);
                        Assert.Equal(new[] { "Vrtačka", "Bruska" }, Sloupec(okno, Texty.StrName));
                        Assert.Equal(new[] { "1", "2" }, Sloupec(okno, Texty.StrPoradi));
                        Assert.Equal(new[] { "Elektro Novák", "Elektro Novák" }, Sloupec(okno, Texty.StrCustomer));
                        // The file column stays hidden when only the open file is searched.
                        Assert.False(Prvek<DataGridView>(okno, "dgvTabulka").Columns[Texty.StrFile].Visible);
                        Assert.Equal(string.Format(Texty.StrDokoncenoZaznamyCnt, 2, 2), Prvek<Label>(okno, "lbPracujiPopis").Text);

                        string[] radky = Export(okno, 2);
                        // A header plus two rows.
                        Assert.Equal(3, radky.Length);
                        // Every column but the result image, Count unquoted.
                        Assert.Equal(14, radky[0].Split(';').Length);
                        Assert.StartsWith("\"" + Texty.StrPoradi + "\";", radky[0]);
                        string[] vrtacka = radky[1].Split(';');
                        // Columns 0, 2, 8, 12 and 13 hold the order number, name, location,
                        // customer and file name without its folder.
                        Assert.Equal(("1", "\"Vrtačka\"", "\"" + Texty.StrUmisteni + " 1\"", "\"Elektro Novák\"", "\"a.isd\""), (vrtacka[0], vrtacka[2], vrtacka[8], vrtacka[12], vrtacka[13]));
                        Assert.StartsWith("2;", radky[2]);

                        // The limit date today leaves out Bruska, due in ten days.
                        Prvek<DateTimePicker>(okno, "dtpOdData").Value = DateTime.Today;
                        Hledat(okno);
                        Assert.Equal(new[] { "Vrtačka" }, Sloupec(okno, Texty.StrName));
                    }, poHledani: true);
                }
                finally
                {
                    // The profile is shared, so automatic search is switched off again even when
                    // the checks fail.
                    profil.AutomaticExpRev = false;
                }
                // The file stays open in the main window after the other window closes.
                Assert.Equal(cesta, hlavni.SouborData.ISD_ISVFile);
                Assert.True(hlavni.ZavritSoubor());
            }
        }

        [Fact]
        public void ChosenFilesAndAFolderAreSearchedTogether()
        {
            string slozka = Pomocnik.NovaSlozka();
            string a = Soubor(slozka, "a.isd", "Elektro Novák", "Vrtačka", "Lampa", "Bruska");
            // b.isd holds an archived appliance and Pila, which expired a month ago.
            string b = Soubor(slozka, "b.isd", "Stavby Dvořák", "Archiv", "Pila");
            XML.NactiXMLProfil().AutomaticExpRevDays = 30;
            using (frmMain hlavni = new frmMain())
            {
                hlavni.Show();
                // The window opens from the main menu entry with no file open.
                ToolStripItem menu = hlavni.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(m => m.Text == "Prošlé revize");
                VOkne(menu.PerformClick, okno =>
                {
                    // No file is open, so the chosen files are searched.
                    Assert.False(Prvek<RadioButton>(okno, "rbAktualniSoubor").Enabled);
                    Assert.True(Prvek<RadioButton>(okno, "rbVybratSoubory").Checked);
                    ListBox seznam = Prvek<ListBox>(okno, "lboxSeznamSouboru");
                    // Files are searched in list order, b before a, and the numbering runs on
                    // across them.
                    seznam.Items.AddRange(new object[] { b, a });
                    Hledat(okno);
                    Assert.Equal(new[] { "Pila", "Vrtačka", "Bruska" }, Sloupec(okno, Texty.StrName));
                    Assert.Equal(new[] { "1", "2", "3" }, Sloupec(okno, Texty.StrPoradi));
                    Assert.Equal(new[] { "b.isd", "a.isd", "a.isd" }, Sloupec(okno, Texty.StrFile));
                    Assert.Equal(new[] { "Stavby Dvořák", "Elektro Novák", "Elektro Novák" }, Sloupec(okno, Texty.StrCustomer));
                    Assert.True(Prvek<DataGridView>(okno, "dgvTabulka").Columns[Texty.StrFile].Visible);

                    // The folder's .isd files, sorted by name.
                    Prvek<RadioButton>(okno, "rbVybratSlozku").Checked = true;
                    // A text file in the folder checks that only .isd files are listed.
                    File.WriteAllText(Path.Combine(slozka, "poznamka.txt"), "");
                    // The folder dialog starts at this path, so accepting it picks the folder.
                    Nastaveni.SetLastPathProsleRev(slozka);
                    using (Dialog()) Prvek<Button>(okno, "btnVybratSlozku").PerformClick();
                    Assert.Equal(new[] { a, b }, seznam.Items.Cast<string>().ToArray());
                    Hledat(okno);
                    Assert.Equal(new[] { "Vrtačka", "Bruska", "Pila" }, Sloupec(okno, Texty.StrName));

                    string[] radky = Export(okno, 3);
                    // The export numbers the rows 1 to 3 unquoted, with the quoted file name in
                    // column 13 and the customer in column 12.
                    Assert.Equal(new[] { "1", "2", "3" }, radky.Skip(1).Select(r => r.Split(';')[0]).ToArray());
                    Assert.Equal(new[] { "\"a.isd\"", "\"a.isd\"", "\"b.isd\"" }, radky.Skip(1).Select(r => r.Split(';')[13]).ToArray());
                    Assert.Equal("\"Stavby Dvořák\"", radky[3].Split(';')[12]);
                });
            }
        }
    }
}

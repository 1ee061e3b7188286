/*
 * Covers opening, creating, saving and closing data files through frmMain and the Soubor class it
 * uses. SouborSeSpotrebicem writes a file directly through SQL and PridatPolozku, and the tests
 * load it and compare the tree, the file paths and the change flag. Soubor keeps a working copy
 * named by TempFile, so changes reach the original path only through Ulozit. The tests check this
 * by opening the original with a new SQL connection.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using NortaTor;
using Xunit;

namespace Tests
{
    public class HlavniOknoTests
    {
        /// <summary>A data file with a customer and a location holding one appliance.</summary>
        static string SouborSeSpotrebicem(out Spotrebic s)
        {
            string cesta = Path.Combine(Pomocnik.NovaSlozka(), "zakaznik.isd");
            NovaDatabaze.Vytvorit(cesta);
            // The connection is closed before returning so that the tests can open the file
            // themselves.
            SQL sql = new SQL(cesta, "");
            sql.UpdateZakaznik(new Zakaznik { Company = "Elektro Novák" });
            // Both locations are added at the root with parent 0; only the first receives the
            // appliance, so the second node must stay empty.
            Umisteni u = PridatPolozku.AddUmisteni(sql, 0);
            PridatPolozku.AddUmisteni(sql, 0);
            s = PridatPolozku.AddSpotrebicZeSablony(sql, u.Id, new TSablona { Name = "Lampa" });
            sql.Close();
            return cesta;
        }

        [Fact]
        public void OpenedFileShowsItsCustomerLocationsAndWhatTheyHold()
        {
            string cesta = SouborSeSpotrebicem(out Spotrebic s);
            using (frmMain okno = new frmMain())
            {
                okno.OtevritSoubor(cesta);

                // ISD_ISVFile keeps the opened path, and the tree has the customer's company as
                // its only root.
                Assert.Equal(cesta, okno.SouborData.ISD_ISVFile);
                TreeNode zakaznik = Assert.Single(okno.treeView1.Nodes.Cast<TreeNode>());
                Assert.Equal("Elektro Novák", zakaznik.Text);
                Assert.Equal(new[] { Texty.StrUmisteni + " 1", Texty.StrUmisteni + " 2" }, zakaznik.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                // NodeText of the returned Spotrebic is the text its tree node must show.
                Assert.Equal(s.NodeText, Assert.Single(zakaznik.Nodes[0].Nodes.Cast<TreeNode>()).Text);
                Assert.Empty(zakaznik.Nodes[1].Nodes);
                Assert.True(okno.ZavritSoubor());
            }
        }

        [Fact]
        public void NewFileIsEmptyAndOpen()
        {
            string cesta = Path.Combine(Pomocnik.NovaSlozka(), "novy.isd");
            using (frmMain okno = new frmMain())
            {
                okno.NovySoubor(cesta);

                Assert.True(File.Exists(cesta));
                // A new file gets its working copy at once and starts with no changes.
                Assert.NotEqual("", okno.SouborData.TempFile);
                TreeNode zakaznik = Assert.Single(okno.treeView1.Nodes.Cast<TreeNode>());
                // The root node's Tag holds the customer as a Zakaznik with Id 0.
                Assert.Equal(0, ((Zakaznik)zakaznik.Tag).Id);
                Assert.Empty(zakaznik.Nodes);
                Assert.False(okno.SouborData.Zmeneno());
                Assert.True(okno.ZavritSoubor());
            }
        }

        [Fact]
        public void SaveWritesTheWorkingCopyBackButNotInDemoMode()
        {
            string cesta = SouborSeSpotrebicem(out _);
            Soubor soubor = new Soubor();
            // Soubor is used without the window here: Otevrit returns the SQL connection to the
            // working copy.
            SQL sql = soubor.Otevrit(cesta, new SQL());
            PridatPolozku.AddUmisteni(sql, 0);
            Assert.True(soubor.Zmeneno());
            // The save copies the working copy back and clears the change flag, so the original
            // then holds three locations: two from the helper and this one.
            soubor.Ulozit();
            Assert.False(soubor.Zmeneno());
            soubor.Zavrit(sql);
            Assert.Equal(3, new SQL(cesta, "").SelectUmisteni().Count());

            using (frmMain okno = new frmMain())
            {
                // The window built here runs in demo mode, in which UlozitSoubor returns false and
                // the original is not written.
                Assert.True(okno.IsDEMOVERSION);
                okno.OtevritSoubor(cesta);
                PridatPolozku.AddUmisteni(okno.Sql, 0);
                using (Zpravy zpravy = new Zpravy(DialogResult.Yes))
                {
                    Assert.False(okno.UlozitSoubor());
                    // Closing asks to save; the save is refused, so the file stays open.
                    Assert.False(okno.ZavritSoubor());
                    // MsgInfoDemoSave appears twice: once for the explicit save and once for the
                    // save that closing attempted.
                    Assert.Equal(new[] { Texty.MsgInfoDemoSave, Texty.MsgQueUlozitZmeny, Texty.MsgInfoDemoSave }, zpravy.Texty);
                }
                using (new Zpravy(DialogResult.No))
                {
                    Assert.True(okno.ZavritSoubor());
                }
            }
            // Still three, because the location added in demo mode never reached the original.
            Assert.Equal(3, new SQL(cesta, "").SelectUmisteni().Count());
        }

        [Fact]
        public void MissingOrBrokenFileLeavesNoWorkingCopy()
        {
            string slozka = Pomocnik.NovaSlozka();
            string poskozeny = Path.Combine(slozka, "poskozeny.isd");
            File.WriteAllText(poskozeny, "toto není datový soubor");
            Soubor soubor = new Soubor();
            // The same Soubor tries a missing path and then a file of plain text; each leaves both
            // paths empty and returns a SQL without a connection.
            foreach (string cesta in new[] { Path.Combine(slozka, "neni.isd"), poskozeny })
            {
                SQL sql = soubor.Otevrit(cesta, new SQL());
                Assert.Equal(("", ""), (soubor.TempFile, soubor.ISD_ISVFile));
                Assert.Null(sql.Pripojeni);
            }
        }
    }
}

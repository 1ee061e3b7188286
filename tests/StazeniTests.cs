using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;
using NortaTor;
using Xunit;

namespace Tests
{
    /// <summary>The download form as the main window opens it, against an instrument simulator.</summary>
    public class StazeniTests
    {
        static T Prvek<T>(Form okno, string nazev) where T : Control => (T)okno.Controls.Find(nazev, true).Single();

        static ToolStripItem Menu(Form okno, string nazev) => Prvek<MenuStrip>(okno, "menuStrip1").Items[nazev];

        /// <summary>Pumps the messages until the condition holds (the download runs on a thread of its own).</summary>
        public static void Pockat(Func<bool> podminka)
        {
            DateTime konec = DateTime.Now.AddSeconds(60);
            while (!podminka())
            {
                Assert.True(DateTime.Now < konec, "timeout");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>Downloads the records from a simulated MDtest over USB, as a user does in the form
        /// (with vse, also the records only stored in the instrument).</summary>
        public static frmDownloadData Stahnout(string zaznamy, bool vse = false)
        {
            // The form lists the profile's technicians; the test makes the list itself.
            XML.NactiXMLProfil().ResetProfil();
            XML profil = XML.NactiXMLProfil();
            profil.SeznamTechniku.Clear();
            profil.SeznamTechniku.Add(new TTechnik { Name = "Petr", Surname = "Revizní", Licence = "EV-9", Phone = "600", Email = "p@r.cz" });
            frmDownloadData stazeni = new frmDownloadData();
            stazeni.Show();
            Prvek<ComboBox>(stazeni, "cbVyberPristroje").Text = "MDtest";
            Prvek<RadioButton>(stazeni, "rbUSB").Checked = true;
            Prvek<ComboBox>(stazeni, "cbVyberTechnika").SelectedIndex = 0;
            Prvek<CheckBox>(stazeni, "chbDownloadAll").Checked = vse;
            using (new Simulator("mdtest", zaznamy))
            {
                Menu(stazeni, "MenuDownload").PerformClick();
                Pockat(() => Menu(stazeni, "MenuSloucitData").Enabled);
            }
            return stazeni;
        }

        [Fact]
        public void DownloadedRecordsShowWithDetailsAndGoToTheCsv()
        {
            using (frmDownloadData stazeni = Stahnout("V-001; 2024-05-11 10:01; 1 1 1; Rpe=0.12 RisoM_PE=25.5\nV-002; 2024-05-12 11:30; 0 1 0; Rpe=0.9\nV-003; -; 2 2 2;\n"))
            {
                DataGridView spotrebice = Prvek<DataGridView>(stazeni, "dgvSpotrebic");
                Assert.Equal(new[] { "V-001", "V-002" }, spotrebice.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["IdText"].Value).ToArray());
                Assert.Contains(Prvek<DataGridView>(stazeni, "dgvMereni").Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == "RisoM_PE" || r.Cells[1].Value.ToString().Contains("25"));

                Menu(stazeni, "MenuSloucitData").PerformClick();
                string[] csv = File.ReadAllLines(stazeni.TempCSV, Nastaveni.GetKodovani());
                Assert.Equal(3, csv.Length);
                Assert.StartsWith("\"IdText\";\"Tree1\";", csv[0]);
                string[] v2 = csv[2].Split(';');
                Assert.Equal(new[] { "\"V-002\"", "\"Failed\"", "\"Failed\"", "\"Passed\"" }, new[] { v2[0], v2[7], v2[8], v2[9] });
                Assert.Equal("\"Petr\"", v2[11]);
                Assert.Equal("\"MDtest\"", v2[16]);
            }
        }
    }
}

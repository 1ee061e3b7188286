/*
 * Exercises merging a downloaded CSV into an open data file and sending appliances to an
 * instrument. Each test starts from OknoSeSpotrebicem, which builds a main window with a new file,
 * one location and one appliance. The first test downloads records through frmDownloadData, merges
 * its temporary CSV, then checks the measurements, appliance results and a newly created default
 * location. The second test feeds a CSV without ResultTotal and expects only an error message. The
 * third sends appliances through frmSendData while a Simulator runs and reads them back from
 * MDtest, and every test closes the file with a Zpravy answering No.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Communication;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using NortaTor;
using Xunit;

namespace Tests
{
    /// <summary>Merging downloaded data into the open file, and sending appliances to an instrument.</summary>
    public class SlouceniTests
    {
        /// <summary>
        /// The root node is selected before PridatUmisteni, and the new location is then the
        /// selection that PridatSpotrebic uses. The tests below rely on this appliance having Id 1
        /// and matching record 0001.
        /// </summary>
        static frmMain OknoSeSpotrebicem()
        {
            frmMain okno = new frmMain();
            okno.NovySoubor(Path.Combine(Pomocnik.NovaSlozka(), "data.isd"));
            okno.treeView1.SelectNode(okno.treeView1.Nodes[0], true);
            okno.PridatUmisteni();
            okno.PridatSpotrebic(new TSablona { Name = "Vrtačka", Interval = 12, AutoRev = true });
            return okno;
        }

        [Fact]
        public void MergedRecordsBecomeMeasurementsAndNewAppliancesGoToTheDefaultLocation()
        {
            using (frmMain okno = OknoSeSpotrebicem())
            {
                string csv;
                // Three records: 0001 matches the existing appliance, N-7 has no appliance yet,
                // and N-8 has "-" for its date and an empty value list.
                using (frmDownloadData stazeni = StazeniTests.Stahnout("0001; 2024-05-11 10:01; 1 0 1; Rpe=0.12 RisoM_PE=25.5\nN-7; 2024-05-12 11:30; 1 1 1; Rpe=0.3\nN-8; -; 2 2 2;\n", true))
                {
                    stazeni.Controls.Find("menuStrip1", true).OfType<MenuStrip>().Single().Items["MenuSloucitData"].PerformClick();
                    // Only the path is kept past the using block; the file still exists after the
                    // form is disposed, as the read below shows.
                    csv = stazeni.TempCSV;
                }
                // The stored-only record writes its own total result, not the one of the record before.
                Assert.Equal("\"N/A\"", File.ReadAllLines(csv).Single(r => r.StartsWith("\"N-8\"")).Split(';')[7]);
                okno.SloucitData(csv);
                // SloucitData consumes the CSV, so the temporary file is gone once the merge is
                // done.
                Assert.False(File.Exists(csv));

                // The single measurement of appliance 1 comes from record 0001, with its date
                // split into Date and Time and with the technician and device filled in by the
                // download.
                Mereni m = okno.Sql.SelectMereniParent(1).Single();
                Assert.Equal((new DateTime(2024, 5, 11), "10:01", 0, 0, "Petr", "MDtest"), (m.Date, m.Time, m.ResultTotal, m.ResultFunct, m.TechName, m.DevName));
                Assert.Equal(0.12.ToString(), m.Rpe);
                // The appliance's Result and LastRev follow the merged measurement, so LastRev
                // becomes that measurement's date.
                Assert.Equal((0, new DateTime(2024, 5, 11)), (okno.Sql.SelectSpotrebicId(1).Result, okno.Sql.SelectSpotrebicId(1).LastRev));

                // No appliance had IdText N-7, so the merge creates one under a location named
                // Texty.StrVychoziUmisteni, which also shows up under the root tree node. Its
                // Sequence lists only Rpe, the one value in its record.
                Spotrebic novy = okno.Sql.SearchSpotrebic("N-7", "idtext");
                Assert.Equal(Texty.StrVychoziUmisteni, okno.Sql.SelectUmisteniId(novy.ParentId).Name);
                Assert.Equal((1, "Rpe"), (novy.Result, novy.Sequence));
                Assert.Contains(okno.treeView1.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == Texty.StrVychoziUmisteni);
                // Answering No to the prompt on closing keeps the test from blocking on a dialog.
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void ACsvWithoutAResultColumnIsRefused()
        {
            using (frmMain okno = OknoSeSpotrebicem())
            {
                string csv = Path.Combine(Pomocnik.NovaSlozka(), "bez.csv");
                // The header has only IdText, Date and Time, so the required ResultTotal column is
                // absent.
                File.WriteAllText(csv, "\"IdText\";\"Date\";\"Time\";\n\"0001\";\"1.1.2024\";\"10:00\";\n");
                using (Zpravy zpravy = new Zpravy())
                {
                    okno.SloucitData(csv);
                    // The refusal produces exactly one message, and the assertion after the block
                    // shows that no measurement was written.
                    Assert.Equal(new[] { string.Format(Texty.MsgErrChybiSloupec, "ResultTotal") }, zpravy.Texty);
                }
                Assert.Empty(okno.Sql.SelectMereniINT());
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void SentAppliancesComeBackFromTheInstrumentAndTheDemoSendsTwenty()
        {
            using (frmMain okno = OknoSeSpotrebicem())
            {
                // Ids 2 to 22 add 21 appliances, making 22 with appliance 1, yet the demo lets
                // only 20 be sent.
                for (int i = 2; i <= 22; i++)
                {
                    okno.Sql.InsertSpotrebic(new Spotrebic { Id = i, ParentId = 1, IdText = "S-" + i.ToString("00"), Name = "Lampa", Sequence = "Rpe,RisoM_PE" });
                }
                List<TreeNode> uzly = okno.Sql.SelectSpotrebic().Select(s => new TreeNode { Tag = s }).ToList();
                using (Simulator sim = new Simulator("mdtest", ""))
                using (frmSendData odeslani = new frmSendData { IsDEMO = okno.IsDEMOVERSION, VybraneUzly = uzly, Sql = okno.Sql, Zakaznik = "Elektro", Umisteni = Texty.StrVychoziUmisteni })
                using (Zpravy zpravy = new Zpravy())
                {
                    odeslani.Show();
                    ((ComboBox)odeslani.Controls.Find("cbVyberPristroje", true).Single()).Text = "MDtest";
                    ((RadioButton)odeslani.Controls.Find("rbUSB", true).Single()).Checked = true;
                    ((Button)odeslani.Controls.Find("btnOdeslat", true).Single()).PerformClick();
                    // The send completes asynchronously, so Pockat waits for the completion
                    // message that carries the count 20.
                    StazeniTests.Pockat(() => zpravy.Texty.Contains(string.Format(Texty.MsgInfoPrenosDokonceny, 20)));
                    // The demo-limit message is shown before any transfer message.
                    Assert.Equal(Texty.MsgInfoDemoOmezeni, zpravy.Texty[0]);

                    // Reading back takes connect, link and ReadDB, and decoding works after
                    // disconnecting; the lowest IdText is 0001, and S-02 keeps the sequence it was
                    // sent with.
                    MDtest pristroj = new MDtest();
                    Assert.True(pristroj.Pripojit(""));
                    Assert.True(pristroj.Link());
                    Assert.True(pristroj.ReadDB());
                    pristroj.Odpojit();
                    List<ZaznamDownl> zpet = pristroj.DatabazeDekodovani();
                    Assert.Equal(20, zpet.Count);
                    Assert.Equal(("0001", "Rpe,RisoM_PE"), (zpet.OrderBy(z => z.IdText).First().IdText, zpet.Single(z => z.IdText == "S-02").Sequence));
                }
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }
    }
}

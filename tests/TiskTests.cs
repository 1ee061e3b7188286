/*
 * Checks printing in two parts: the DataSetTisk that frmMain.DataTisku builds from a
 * VybranePolozky selection, and how frmTisk stores its options in Nastaveni and restores them. The
 * first test resets the XML profile, adds two technicians, builds 21 appliances with one
 * measurement each in demo mode and edits one measurement. It then compares the equipment,
 * measurement and technician tables; whether signatures appear depends on the last flag passed to
 * SetTiskFormulare. The second test writes two empty report files, sets the options, presses the
 * printer-and-preview button from a timer, and reopens the form to see them restored.
 */
using System.Collections.Generic;
using System.Data;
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
    /// <summary>Printing: the data that SpustitTisk hands to the report, and the options of frmTisk.</summary>
    public class TiskTests
    {
        [Fact]
        public void PrintDataHoldsTheSelectedMeasurementsWithinTheDemoCapAndTheTechnicians()
        {
            // The profile is shared state, so it is reset first. Only the first technician gets a
            // signature, which lets the test tell a null signature from a set one.
            XML.NactiXMLProfil().ResetProfil();
            XML.NactiXMLProfil().SeznamTechniku.Add(new TTechnik { Name = "Jan", Surname = "Novák", Licence = "E-1", Signature = new byte[] { 1, 2, 3 } });
            XML.NactiXMLProfil().SeznamTechniku.Add(new TTechnik { Name = "Petr", Surname = "Malý", Licence = "E-2" });
            using (frmMain okno = new frmMain())
            {
                Assert.True(okno.IsDEMOVERSION);
                okno.NovySoubor(Path.Combine(Pomocnik.NovaSlozka(), "data.isd"));
                okno.treeView1.SelectNode(okno.treeView1.Nodes[0], true);
                okno.PridatUmisteni();
                TreeNode umisteni = okno.treeView1.SelNode;
                // 21 spotrebicu s merenim: demoverze jich vybere 20.
                for (int i = 1; i <= 21; i++)
                {
                    // The location is selected again before every appliance so all 21 are added
                    // under it.
                    okno.treeView1.SelectNode(umisteni, true);
                    okno.PridatSpotrebic(new TSablona { Name = "Spotřebič " + i, Interval = 12, AutoRev = true });
                    okno.PridatMereni(false);
                }
                // Appliance 0001 is the first one added. Its measurement gets values that the
                // print data must carry unchanged, including a decimal written with a comma.
                Mereni m = okno.Sql.SelectMereniParent(okno.Sql.SelectSpotrebic().Single(s => s.IdText == "0001").Id).Single();
                m.Rpe = "0,12";
                m.ResultTotal = 0;
                m.MeasName1 = "Teplota";
                m.MeasValue1 = "21";
                okno.Sql.UpdateMereni(m);
                okno.treeView1.SelectNode(okno.treeView1.Nodes[0], true);

                VybranePolozky vybrPol;
                using (Zpravy zpravy = new Zpravy())
                {
                    // Selecting from the root would pick 21 appliances; the demo version cuts this
                    // to 20 and reports the limit exactly once.
                    vybrPol = new VybranePolozky(okno.VybraneUzly(), okno.Sql, true, false, false, okno.IsDEMOVERSION);
                    Assert.Equal(new[] { Texty.MsgInfoDemoOmezeni }, zpravy.Texty);
                }
                // With the last flag false, every TECHNICIAN signature is null; setting it true
                // below yields the first technician's bytes.
                Nastaveni.SetTiskFormulare("", true, false, false, false);
                DataSetTisk data = frmMain.DataTisku(vybrPol);

                DataTable spotrebice = data.Tables["EQUIPMENT"];
                // Equipment rows follow the order of the selection.
                Assert.Equal(vybrPol.SeznamSpotrebicu.Select(s => s.IdText), spotrebice.Rows.Cast<DataRow>().Select(r => (string)r["IdText"]));
                Assert.Equal(20, data.MEASUREMENT.Count);
                // Each measurement's ParentId lines up with the equipment row at the same index,
                // one measurement per appliance.
                Assert.Equal(spotrebice.Rows.Cast<DataRow>().Select(r => (int)r["Id"]), data.MEASUREMENT.Select(r => (int)r["ParentId"]));
                DataSetTisk.MEASUREMENTRow prvni = data.MEASUREMENT[0];
                Assert.Equal(("0001", "Spotřebič 1"), ((string)spotrebice.Rows[0]["IdText"], (string)spotrebice.Rows[0]["Name"]));
                Assert.Equal((m.Id, (short)0, m.Date), ((int)prvni["Id"], (short)prvni["ResultTotal"], (System.DateTime)prvni["Date"]));
                // RisoM_PE was never set and comes through as an empty string, not null.
                Assert.Equal(("0,12", "", "Teplota", "21"), ((string)prvni["Rpe"], (string)prvni["RisoM_PE"], (string)prvni["MeasName1"], (string)prvni["MeasValue1"]));

                // Technicians appear in the order they were added to the profile.
                Assert.Equal(new[] { "E-1", "E-2" }, data.TECHNICIAN.Select(t => t.Licence));
                Assert.True(data.TECHNICIAN.All(t => t.IsSignatureNull()));
                Nastaveni.SetTiskFormulare("", true, false, false, true);
                Assert.Equal(new byte[] { 1, 2, 3 }, frmMain.DataTisku(vybrPol).TECHNICIAN[0].Signature);
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void PrintOptionsAreKeptThroughTheSettings()
        {
            // KontrolaAdresaru runs first so the reports directory exists before the empty .rpt
            // files are written for cbSablona to select.
            ZakladniFce.KontrolaAdresaru();
            File.WriteAllText(ZakladniFce.GetReportsDirectory() + "Protokol.rpt", "");
            File.WriteAllText(ZakladniFce.GetReportsDirectory() + "Seznam.rpt", "");
            // Two rounds with opposite values prove that every option is stored, not left at a
            // default.
            foreach (bool volba in new[] { true, false })
            {
                string sablona = volba ? "Seznam.rpt" : "Protokol.rpt";
                using (frmTisk tisk = new frmTisk())
                {
                    tisk.cbSablona.SelectedItem = sablona;
                    tisk.chbMeasAll.Checked = volba;
                    tisk.chbArchive.Checked = !volba;
                    tisk.chbSortByTree.Checked = volba;
                    tisk.chbShowSignature.Checked = !volba;
                    // Tiskarna a nahled: Retry; volby se ulozi jako pri tisku.
                    Timer klik = new Timer { Interval = 50 };
                    klik.Tick += (s, e) => { klik.Stop(); ((Button)tisk.Controls["btnTiskarnaNahled"]).PerformClick(); };
                    klik.Start();
                    Assert.Equal(DialogResult.Retry, tisk.ShowDialog());
                    klik.Dispose();
                }
                // GetTiskLastPath holds the full path of the chosen template, while the reopened
                // form selects just its file name.
                Assert.Equal((ZakladniFce.GetReportsDirectory() + sablona, volba, !volba, volba, !volba),
                    (Nastaveni.GetTiskLastPath(), Nastaveni.GetTiskMeasAll(), Nastaveni.GetTiskArchive(), Nastaveni.GetTiskSortByTree(), Nastaveni.GetTiskShowSignature()));
                using (frmTisk tisk = new frmTisk())
                {
                    Assert.Equal((sablona, volba, !volba, volba, !volba),
                        ((string)tisk.cbSablona.SelectedItem, tisk.chbMeasAll.Checked, tisk.chbArchive.Checked, tisk.chbSortByTree.Checked, tisk.chbShowSignature.Checked));
                    // The accept and cancel buttons return OK and Cancel, unlike the Retry
                    // returned by the printer-and-preview button.
                    Assert.Equal((DialogResult.OK, DialogResult.Cancel), (((Button)tisk.AcceptButton).DialogResult, ((Button)tisk.CancelButton).DialogResult));
                }
            }
        }
    }
}

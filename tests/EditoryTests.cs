/*
 * Drives the main window's appliance and measurement editors end to end. OknoSeDvemaSpotrebici
 * builds a fresh data file with one location holding two appliances, the first with one
 * measurement. It leaves the second appliance selected, so that appliance's editor is the one
 * showing. Each test edits controls found by name inside the hosted editor and saves through the
 * editor's save handler. It then checks the row read back through okno.Sql and the tree node's
 * text or image. Every test ends by closing the file under Zpravy(DialogResult.No) before the
 * using block disposes the window.
 */
using System;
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
    /// <summary>The appliance and measurement editors as the main window hosts them.</summary>
    public class EditoryTests
    {
        /// <summary>
        /// Searches the editor's whole control tree for the name; Single throws if the name is
        /// missing or found twice, so a renamed designer control fails the test here.
        /// </summary>
        static T Prvek<T>(Control editor, string nazev) where T : Control => (T)editor.Controls.Find(nazev, true).Single();

        static frmMain OknoSeDvemaSpotrebici()
        {
            frmMain okno = new frmMain();
            // The window is shown because a control's Visible reads false while its form is
            // hidden, and the tests assert that the editors are visible.
            okno.Show();
            okno.NovySoubor(Path.Combine(Pomocnik.NovaSlozka(), "data.isd"));
            okno.treeView1.SelectNode(okno.treeView1.Nodes[0], true);
            okno.PridatUmisteni();
            // The location node is remembered because adding an appliance and a measurement moves
            // the selection; reselecting it below puts Lampa beside Vrtačka rather than under the
            // measurement.
            TreeNode umisteni = okno.treeView1.SelNode;
            okno.PridatSpotrebic(new TSablona { Name = "Vrtačka", Interval = 12, AutoRev = true });
            // Vrtačka gets the one measurement, which the measurement test reaches as customer →
            // location → Vrtačka → first child.
            okno.PridatMereni(false);
            okno.treeView1.SelectNode(umisteni, true);
            okno.PridatSpotrebic(new TSablona { Name = "Lampa", Interval = 12, AutoRev = true });
            return okno;
        }

        [Fact]
        public void ApplianceEditsAreSavedAndADuplicateIdTextIsRefused()
        {
            using (frmMain okno = OknoSeDvemaSpotrebici())
            {
                Assert.True(okno.spotrebicControl1.Visible);
                Assert.Equal("Lampa", okno.spotrebicControl1.Spotrebic.Name);
                // The Id is kept so the row can be reread from the database after the editor's
                // fields change.
                int id = okno.spotrebicControl1.Spotrebic.Id;
                SpotrebicControl(okno, out TextBox idText, out TextBox nazev);
                nazev.Text = "Stolní lampa";
                idText.Text = "L-7";
                // Called directly with a null sender; the save writes both fields and renames the
                // selected node in the form [IdText] Name.
                okno.spotrebicControl1.btnSave_Click(null, EventArgs.Empty);

                Spotrebic s = okno.Sql.SelectSpotrebicId(id);
                Assert.Equal(("L-7", "Stolní lampa"), (s.IdText, s.Name));
                Assert.Equal("[L-7] Stolní lampa", okno.treeView1.SelNode.Text);

                SpotrebicControl(okno, out idText, out nazev);
                // Vrtačka was added first and holds IdText 0001, so this second save must be
                // refused as a duplicate.
                idText.Text = "0001";
                nazev.Text = "Jiná";
                using (Zpravy zpravy = new Zpravy())
                {
                    // F12 saves and closes the editor; a refused save keeps it open with the edits.
                    object[] f12 = { new Message(), Keys.F12 };
                    // ProcessCmdKey is non-public, so it is invoked through reflection with an
                    // empty Message and F12 as the key data, as the editor would receive the
                    // keystroke.
                    typeof(UserControls.SpotrebicControl).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(okno.spotrebicControl1, f12);
                    Assert.Equal(new[] { Texty.MsgErrUnikatniID }, zpravy.Texty);
                }
                // The refused save leaves the editor open with the unsaved name, while the
                // database still holds the first save's values.
                Assert.Equal((true, "Jiná"), (okno.spotrebicControl1.Visible, nazev.Text));
                Assert.Equal(("L-7", "Stolní lampa"), (okno.Sql.SelectSpotrebicId(id).IdText, okno.Sql.SelectSpotrebicId(id).Name));
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        static void SpotrebicControl(frmMain okno, out TextBox idText, out TextBox nazev)
        {
            idText = Prvek<TextBox>(okno.spotrebicControl1, "tbIdText");
            nazev = Prvek<TextBox>(okno.spotrebicControl1, "tbName");
        }

        [Fact]
        public void MeasurementEditIsSavedAndTheApplianceResultFollows()
        {
            using (frmMain okno = OknoSeDvemaSpotrebici())
            {
                // Vrtačka is the first appliance of the first location, and its only child node is
                // its measurement.
                TreeNode vrtacka = okno.treeView1.Nodes[0].Nodes[0].Nodes[0];
                vrtacka.Parent.Expand();
                okno.treeView1.SelectNode(vrtacka.Nodes[0], true);
                Assert.True(okno.mereniControl1.Visible);
                // The overall result is chosen by setting the combo box text to the failing-result
                // string.
                Prvek<ComboBox>(okno.mereniControl1, "cbResultTotal").Text = Texty.StrNevyhovuje;
                Prvek<TextBox>(okno.mereniControl1, "tbRpe").Text = "0,52";
                okno.mereniControl1.btnSave_Click(null, EventArgs.Empty);

                // Vrtačka is the first appliance in the new file, so both its measurements and its
                // own row are read by Id 1.
                Mereni m = okno.Sql.SelectMereniParent(1).Single();
                Assert.Equal((0, "0,52"), (m.ResultTotal, m.Rpe));
                // The appliance's Result follows its measurement's ResultTotal of 0, and the
                // images of both tree nodes change with it.
                Assert.Equal(0, okno.Sql.SelectSpotrebicId(1).Result);
                Assert.Equal(7, okno.treeView1.SelNode.ImageIndex);
                Assert.Equal(0, okno.treeView1.SelNode.Parent.ImageIndex);
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void ASequenceIsAddedFromAProcedure()
        {
            TPostup postup = new TPostup("Základní");
            postup.ItemsList.AddRange(new[] { "Rpe", "RisoM_PE" });
            // The procedure is appended to the profile list that frmSequences shows, so its list
            // box index is found by name rather than assumed to be last.
            XML.NactiXMLProfil().SeznamPostupu.Add(postup);
            using (frmMain okno = OknoSeDvemaSpotrebici())
            using (frmSequences postupy = new frmSequences())
            {
                Prvek<ListBox>(postupy, "lboxSeznam").SelectedIndex = XML.NactiXMLProfil().SeznamPostupu.FindIndex(p => p.Name == "Základní");
                int id = okno.spotrebicControl1.Spotrebic.Id;
                // PridatPostup only fills the editor and marks it editable; the save then stores
                // Sequence as the item names joined with commas.
                okno.PridatPostup(postupy.VybranyPostup);
                Assert.True(okno.spotrebicControl1.UpravitEnable);
                okno.spotrebicControl1.btnSave_Click(null, EventArgs.Empty);
                Assert.Equal("Rpe,RisoM_PE", okno.Sql.SelectSpotrebicId(id).Sequence);
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }
    }
}

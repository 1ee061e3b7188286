/*
 * Exercises frmFilter as the main window opens it. OknoSeSpotrebici builds three appliances under
 * one location with fixed last-inspection dates, the third archived. Filtr opens the form, and the
 * tests press its buttons and read its controls through private fields. The form's work runs on
 * threads, so every click goes through Klik, whose Pockej pumps messages until the thread fields
 * have ended and all three tab controls are enabled again. Zavrit closes the filter, then the
 * file, then disposes the window, in that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using NortaTor;
using Xunit;

namespace Tests
{
    /// <summary>The filter form frmFilter as the main window opens it: loads, filters, bulk edits, deletes.</summary>
    public class FiltrTests
    {
        /// <summary>
        /// Customer → Umístění 1 → 0001 Vrtačka, 0002 Bruska, 0003 Vrtačka stará (archived), each with one
        /// measurement; last inspections 10 Jan 2020, 1 Jun 2023 and 1 Mar 2024, interval 12 months.
        /// </summary>
        static frmMain OknoSeSpotrebici()
        {
            frmMain okno = new frmMain();
            okno.NovySoubor(Path.Combine(Pomocnik.NovaSlozka(), "data.isd"));
            okno.treeView1.SelectNode(okno.treeView1.Nodes[0], true);
            okno.PridatUmisteni();
            TreeNode umisteni = okno.treeView1.SelNode;
            // Each appliance is added from the location node and gets one measurement; the IdText
            // values 0001 to 0003 follow the order of this list, and the loop below relies on
            // that.
            foreach (string nazev in new[] { "Vrtačka", "Bruska", "Vrtačka stará" })
            {
                okno.treeView1.SelectNode(umisteni, true);
                okno.PridatSpotrebic(new TSablona { Name = nazev, Category = "Nářadí", Interval = 12, AutoRev = true, Sequence = "Rpe" });
                okno.PridatMereni(false);
            }
            DateTime[] revize = { new DateTime(2020, 1, 10), new DateTime(2023, 6, 1), new DateTime(2024, 3, 1) };
            // ToList takes all rows first, so the updates run over a finished list.
            foreach (Spotrebic s in okno.Sql.SelectSpotrebic().ToList())
            {
                // IdText maps to an index, e.g. int.Parse("0003") − 1 = 2 picks the third date and
                // is the only index that sets Archive; a non-numeric IdText would throw here.
                int i = int.Parse(s.IdText) - 1;
                s.LastRev = revize[i];
                s.Archive = i == 2;
                okno.Sql.UpdateSpotrebic(s, false);
            }
            return okno;
        }

        static frmFilter Filtr(frmMain okno)
        {
            // The form is shown here, and Pockej waits for any work started on showing before a
            // test touches a control.
            frmFilter filtr = okno.OtevritFiltr();
            filtr.Show();
            Pockej(filtr);
            return filtr;
        }

        /// <summary>
        /// A misspelled or renamed field makes GetField return null, and the call then throws
        /// instead of returning a default.
        /// </summary>
        static T Prvek<T>(frmFilter filtr, string nazev) =>
            (T)typeof(frmFilter).GetField(nazev, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(filtr);

        /// <summary>Pumps the messages until both worker threads have ended and the form is idle again.</summary>
        static void Pockej(frmFilter filtr)
        {
            // The time limit turns a hang of the form's work into a failed assertion instead of a
            // test that never ends.
            Stopwatch cas = Stopwatch.StartNew();
            // klid counts consecutive idle checks; ten in a row are needed because a pumped
            // message can start new work after an idle check, and any busy check resets the count
            // to 0.
            int klid = 0;
            while (klid < 10)
            {
                Assert.True(cas.Elapsed < TimeSpan.FromSeconds(30), "frmFilter did not finish its work");
                Application.DoEvents();
                Thread t = Prvek<Thread>(filtr, "T"), u = Prvek<Thread>(filtr, "TUlozitMazat");
                // A null thread field counts as finished, so the form also counts as idle before
                // it has started any work.
                bool hotovo = (t == null || !t.IsAlive) && (u == null || !u.IsAlive)
                    && Prvek<TabControl>(filtr, "tabControlMain").Enabled
                    && Prvek<TabControl>(filtr, "tabControlSpotrebic").Enabled
                    && Prvek<TabControl>(filtr, "tabControlMereni").Enabled;
                klid = hotovo ? klid + 1 : 0;
                Thread.Sleep(10);
            }
        }

        static void Klik(frmFilter filtr, string tlacitko)
        {
            Prvek<Button>(filtr, tlacitko).PerformClick();
            Pockej(filtr);
        }

        /// <summary>
        /// Value.ToString throws on a null cell, so a column left without a value fails the test
        /// here.
        /// </summary>
        static string[] Radky(DataGridView dgv, string sloupec) =>
            dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[sloupec].Value.ToString()).ToArray();

        static void VybratVse(DataGridView dgv)
        {
            dgv.SelectAll();
            // Pumps the messages raised by the selection change before the next step reads the
            // selection.
            Application.DoEvents();
        }

        static void Zavrit(frmMain okno, frmFilter filtr)
        {
            filtr.Close();
            // Closing a form shown without a modal loop also disposes it, which this assertion
            // checks before the file is closed.
            Assert.True(filtr.IsDisposed);
            using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            okno.Dispose();
        }

        [Fact]
        public void LoadsAppliancesByArchiveModeTextAndDateFilter()
        {
            frmMain okno = OknoSeSpotrebici();
            frmFilter filtr = Filtr(okno);
            DataGridView dgv = Prvek<DataGridView>(filtr, "dgvSpotrebic");
            ComboBox zobrazit = Prvek<ComboBox>(filtr, "cbFiltrSpotrShow");
            // Three show modes: the initial one leaves out the archived 0003, index 1 shows only
            // archived rows and index 2 shows all, as the loads below check.
            Assert.Equal(3, zobrazit.Items.Count);
            Assert.False(Prvek<Panel>(filtr, "panelFiltrSpotrebic").Enabled);

            Klik(filtr, "btnNacistSpotr");
            Assert.Equal(new[] { "0001", "0002" }, Radky(dgv, "IdText"));
            Assert.Equal(new[] { "Vrtačka", "Bruska" }, Radky(dgv, "Name"));
            Assert.Equal(Texty.StrUmisteni + " 1", dgv.Rows[0].Cells["TreeTotal"].Value);
            // ResultText is the text for result 1, and ResultImg holds the image as bytes rather
            // than as an Image.
            Assert.Equal(ZakladniFce.VysledekZkouskyText(1), dgv.Rows[0].Cells["ResultText"].Value);
            Assert.IsType<byte[]>(dgv.Rows[0].Cells["ResultImg"].Value);

            zobrazit.SelectedIndex = 1;
            Klik(filtr, "btnNacistSpotr");
            Assert.Equal(new[] { "0003" }, Radky(dgv, "IdText"));
            zobrazit.SelectedIndex = 2;
            Klik(filtr, "btnNacistSpotr");
            Assert.Equal(new[] { "0001", "0002", "0003" }, Radky(dgv, "IdText"));

            // The filter panel works only while its check box is ticked.
            Prvek<TextBox>(filtr, "tbFiltrSpotrName").Text = "VRT";
            Klik(filtr, "btnNacistSpotr");
            Assert.Equal(3, dgv.Rows.Count);
            Prvek<CheckBox>(filtr, "cbPouzitFiltrSpotrebic").Checked = true;
            Assert.True(Prvek<Panel>(filtr, "panelFiltrSpotrebic").Enabled);
            Klik(filtr, "btnNacistSpotr");
            // VRT matches Vrtačka and Vrtačka stará but not Bruska, so the name filter ignores
            // case and matches part of a name.
            Assert.Equal(new[] { "0001", "0003" }, Radky(dgv, "IdText"));

            // The reset clears the name text, which would otherwise still exclude 0002; the panel
            // stays in use, as the single-row result below shows.
            Klik(filtr, "btnResetFiltrSpotrebic");
            DateTimePicker od = Prvek<DateTimePicker>(filtr, "dtpFiltrSpotrLastRevOd"), @do = Prvek<DateTimePicker>(filtr, "dtpFiltrSpotrLastRevDo");
            // Each end takes part only while Checked; the range set here holds only 0002's last
            // inspection, since 0001's is earlier and 0003's later.
            od.Value = new DateTime(2023, 1, 1);
            od.Checked = true;
            @do.Value = new DateTime(2023, 12, 31);
            @do.Checked = true;
            Klik(filtr, "btnNacistSpotr");
            Assert.Equal(new[] { "0002" }, Radky(dgv, "IdText"));
            Zavrit(okno, filtr);
        }

        [Fact]
        public void ExpiredRevisionButtonKeepsOnlyTheNextRevisionLimit()
        {
            frmMain okno = OknoSeSpotrebici();
            // The dates below are derived from the profile's day count, so the test holds for any
            // value it has.
            int dni = XML.NactiXMLProfil().AutomaticExpRevDays;
            // 0001 is long overdue, 0002 falls due within the profile's days, 0003 (no longer archived) later.
            DateTime[] revize = { DateTime.Today.AddYears(-2), DateTime.Today.AddMonths(-12).AddDays(dni / 2), DateTime.Today.AddMonths(-12).AddDays(dni + 20) };
            foreach (Spotrebic s in okno.Sql.SelectSpotrebic().ToList())
            {
                s.LastRev = revize[int.Parse(s.IdText) - 1];
                // Clearing Archive keeps the initial show mode from hiding 0003, so only the dates
                // decide.
                s.Archive = false;
                okno.Sql.UpdateSpotrebic(s, false);
            }
            frmFilter filtr = Filtr(okno);
            Prvek<CheckBox>(filtr, "cbPouzitFiltrSpotrebic").Checked = true;
            DateTimePicker lastOd = Prvek<DateTimePicker>(filtr, "dtpFiltrSpotrLastRevOd"), nextDo = Prvek<DateTimePicker>(filtr, "dtpFiltrSpotrNextRevDo");
            Assert.False(lastOd.Checked);
            Assert.False(nextDo.Checked);
            // The last-inspection start is ticked first so the test can show that the preset
            // unticks it.
            lastOd.Checked = true;

            // The preset replaces the date filter with a single upper bound on the next inspection
            // at today plus the profile days.
            Klik(filtr, "btnSetExpRev");
            Assert.False(lastOd.Checked);
            Assert.False(Prvek<DateTimePicker>(filtr, "dtpFiltrSpotrNextRevOd").Checked);
            Assert.True(nextDo.Checked);
            Assert.Equal(DateTime.Today.AddDays(dni), nextDo.Value.Date);
            Klik(filtr, "btnNacistSpotr");
            // It is an upper bound only, so the overdue 0001 is included along with 0002.
            Assert.Equal(new[] { "0001", "0002" }, Radky(Prvek<DataGridView>(filtr, "dgvSpotrebic"), "IdText"));
            Zavrit(okno, filtr);
        }

        [Fact]
        public void BulkEditWritesOnlyTheTickedFields()
        {
            frmMain okno = OknoSeSpotrebici();
            frmFilter filtr = Filtr(okno);
            // Show mode 2 includes the archived 0003, so the bulk edit covers all three
            // appliances.
            Prvek<ComboBox>(filtr, "cbFiltrSpotrShow").SelectedIndex = 2;
            Klik(filtr, "btnNacistSpotr");
            DataGridView dgv = Prvek<DataGridView>(filtr, "dgvSpotrebic");
            VybratVse(dgv);

            // Appliances: the panel shows what all share; the name differs, the category does not.
            Klik(filtr, "btnUpravitSpotr");
            Assert.True(Prvek<TabControl>(filtr, "tabControlSpotrebic").Visible);
            Assert.False(Prvek<TabControl>(filtr, "tabControlMain").Visible);
            // Opening the edit swaps the main tabs for the appliance tab control, and the status
            // label reports 3 and 3 through StrDokoncenoZaznamyCnt.
            Assert.Equal(string.Format(Texty.StrDokoncenoZaznamyCnt, 3, 3), Prvek<ToolStripStatusLabel>(filtr, "slbPopis").Text);
            Assert.Equal("", Prvek<TextBox>(filtr, "tbParSpotrName").Text);
            ComboBox kategorie = Prvek<ComboBox>(filtr, "cbParSpotrCategory");
            Assert.Equal("Nářadí", kategorie.Text);
            // A field stays disabled until its check box is ticked, and only ticked fields are
            // written; name and note get text but stay unticked.
            Assert.False(kategorie.Enabled);
            Prvek<CheckBox>(filtr, "chbSpotrCategory").Checked = true;
            Assert.True(kategorie.Enabled);
            kategorie.Text = "Spotřebiče";
            Prvek<CheckBox>(filtr, "chbSpotrInterval").Checked = true;
            Prvek<NumericUpDown>(filtr, "numParSpotrInterval").Value = 24;
            Prvek<TextBox>(filtr, "tbParSpotrName").Text = "Nepsat";
            Prvek<TextBox>(filtr, "tbParSpotrNote").Text = "Nepsat";
            Klik(filtr, "btnParSpotrUlozit");
            Assert.True(Prvek<TabControl>(filtr, "tabControlMain").Visible);
            List<Spotrebic> spotrebice = okno.Sql.SelectSpotrebic().OrderBy(s => s.IdText).ToList();
            // Interval compares as the decimal 24M; Note stays empty because its new text was
            // never ticked.
            Assert.All(spotrebice, s => Assert.Equal(("Spotřebiče", 24M, ""), (s.Category, s.Interval, s.Note)));
            Assert.Equal(new[] { "Vrtačka", "Bruska", "Vrtačka stará" }, spotrebice.Select(s => s.Name).ToArray());
            // The grid rows are refreshed by the save, not only the database.
            Assert.Equal(new[] { "Spotřebiče", "Spotřebiče", "Spotřebiče" }, Radky(dgv, "Category"));

            // Measurements of the selected appliances.
            VybratVse(dgv);
            TabControl zalozky = Prvek<TabControl>(filtr, "tabControlMain");
            // Switching to the measurement tab loads the measurements of the appliances selected
            // above; Pockej waits for that load.
            zalozky.SelectedTab = Prvek<TabPage>(filtr, "tabMereni");
            Pockej(filtr);
            DataGridView dgvMereni = Prvek<DataGridView>(filtr, "dgvMereni");
            Assert.Equal(new[] { "0001", "0002", "0003" }, Radky(dgvMereni, "EquipIdText"));
            VybratVse(dgvMereni);
            Klik(filtr, "btnUpravitMer");
            Assert.True(Prvek<TabControl>(filtr, "tabControlMereni").Visible);
            Assert.Equal(string.Format(Texty.StrDokoncenoZaznamyCnt, 3, 3), Prvek<ToolStripStatusLabel>(filtr, "slbPopis").Text);
            Prvek<CheckBox>(filtr, "chbMerTechnik").Checked = true;
            Assert.True(Prvek<GroupBox>(filtr, "gbParMerTech").Enabled);
            Prvek<TextBox>(filtr, "tbParMerTechSurname").Text = "Svoboda";
            Prvek<CheckBox>(filtr, "chbMerMeasValue").Checked = true;
            // The value type picked from the list, RisoM_PE, is the one that receives the text
            // 25,5.
            Prvek<ComboBox>(filtr, "cbParMerMeasValueSeznam").SelectedItem = "RisoM_PE";
            Prvek<TextBox>(filtr, "tbParMerMeasValue").Text = "25,5";
            Prvek<TextBox>(filtr, "tbParMerNote").Text = "Nepsat";
            Klik(filtr, "btnParMerUlozit");
            Assert.True(zalozky.Visible);
            // SelectMereniINT yields the measurement ids, and each measurement is read back by its
            // own id.
            List<Mereni> mereni = okno.Sql.SelectMereniINT().Select(id => okno.Sql.SelectMereniId(new List<int> { id }).Single()).ToList();
            Assert.Equal(3, mereni.Count);
            Assert.All(mereni, m => Assert.Equal(("Svoboda", "25,5", ""), (m.TechSurname, m.RisoM_PE, m.Note)));
            Assert.Equal(new[] { "Svoboda", "Svoboda", "Svoboda" }, Radky(dgvMereni, "TechSurname"));
            // Zmena is set by the bulk save, as the delete test also checks after its deletes.
            Assert.True(filtr.Zmena);
            Zavrit(okno, filtr);
        }

        [Fact]
        public void DeletesSelectedAppliancesAndMeasurements()
        {
            frmMain okno = OknoSeSpotrebici();
            frmFilter filtr = Filtr(okno);
            Klik(filtr, "btnNacistSpotr");
            DataGridView dgv = Prvek<DataGridView>(filtr, "dgvSpotrebic");
            dgv.ClearSelection();
            // Only 0002 is selected, and its database Id is kept to check that its measurements go
            // with it.
            dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["IdText"].Value == "0002").Selected = true;
            int bruska = okno.Sql.SelectSpotrebic().Single(s => s.IdText == "0002").Id;

            // With the No variant the delete asks MsgQueSmazatSpotrebic, and all three appliances
            // remain.
            using (Zpravy zpravy = new Zpravy(DialogResult.No))
            {
                Klik(filtr, "btnSmazatSpotr");
                Assert.Equal(new[] { Texty.MsgQueSmazatSpotrebic }, zpravy.Texty);
            }
            Assert.Equal(3, okno.Sql.SelectSpotrebic().Count());
            // After the delete the grid holds only 0001, because the initial show mode still hides
            // the archived 0003.
            using (new Zpravy(DialogResult.Yes)) Klik(filtr, "btnSmazatSpotr");
            Assert.Equal(new[] { "0001", "0003" }, okno.Sql.SelectSpotrebic().Select(s => s.IdText).OrderBy(t => t).ToArray());
            Assert.Empty(okno.Sql.SelectMereniParent(bruska));
            Assert.Equal(new[] { "0001" }, Radky(dgv, "IdText"));

            // The measurement of 0001, from the measurement tab.
            dgv.Rows[0].Selected = true;
            Prvek<TabControl>(filtr, "tabControlMain").SelectedTab = Prvek<TabPage>(filtr, "tabMereni");
            Pockej(filtr);
            DataGridView dgvMereni = Prvek<DataGridView>(filtr, "dgvMereni");
            Assert.Single(dgvMereni.Rows.Cast<DataGridViewRow>());
            VybratVse(dgvMereni);
            using (new Zpravy(DialogResult.Yes)) Klik(filtr, "btnSmazatMer");
            // There were three measurements: deleting 0002 removed one, this removes 0001's, and
            // 0003's remains.
            Assert.Single(okno.Sql.SelectMereniINT());
            Assert.Empty(dgvMereni.Rows.Cast<DataGridViewRow>());
            Assert.True(filtr.Zmena);
            filtr.Close();
            // The main window reloads its tree: the deleted appliance is gone.
            okno.treeView1.Nodes[0].ExpandAll();
            Assert.Equal(new[] { "[0001] Vrtačka", "[0003] Vrtačka stará" }, okno.treeView1.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Zavrit(okno, filtr);
        }
    }
}

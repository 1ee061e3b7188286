/*
 * Loads, filters, deletes and bulk-edits equipment records (Spotrebic) and their measurements
 * (Mereni) on the filter form. Loading filters the supplied list in memory, reloads the matching
 * ids through Sql, imports the rows into dsUpravy.EQUIPMENT and binds that table to dgvSpotrebic.
 * Delete and save actions follow one pattern: the click handler confirms or disables part of the
 * UI, starts TUlozitMazat, and a ...Vlakno method posts a ...Dokonceni method back to the UI
 * thread with BeginInvoke to reload grids and re-enable controls. The Zmena and SpotrebicReload
 * flags are shared state. Zmena marks that data has changed. SpotrebicReload defers an equipment
 * reload until the equipment tab is shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using MWControls;
using System.Linq;

namespace NortaTor
{
    public partial class frmFilter : Form
    {
        /// <summary>
        /// Builds the equipment grid from the loaded list. Items are filtered first, then the
        /// surviving ids are read again with Sql.SelectSpotrebicIdTREE, and the rows are imported
        /// with a result text and a result image. Columns are then ordered, labelled and scaled,
        /// and the first row is selected. The method ends by re-enabling tabControlMain, which the
        /// delete handlers disable while they work.
        /// </summary>
        private void NacistSpotrDokonceni(List<Spotrebic> seznamSpotrebicu)
        {
            List<byte[]> ByteVysledek;

            // Result images as byte arrays, already scaled for the form's DPI. The code reads the
            // entry at index Result for live items, and the entry three places further on for
            // archived ones.
            ByteVysledek = ZakladniFce.VysledekZkouskyByteNepruhledny(HighDpiHelper.AdjustControlGetDpiScale(this));


            // Index of the dsUpravy row last imported. Rows[i] reaches the new row only while the
            // table starts this loop empty.
            int i = 0;
            List<int> seznam = [];
            // Items are flagged as expiring when their next revision falls before this moment. For
            // example, with AutomaticExpRevDays = 30, an OK item whose revision is due in 10 days,
            // or is already overdue, gets the TimeOut image.
            DateTime konecVypoctu = DateTime.Now.AddDays(XML.NactiXMLProfil().AutomaticExpRevDays);
            bool pouzitAutomatickyExpirovanyPVR = XML.NactiXMLProfil().ShowExpRev;
            foreach (Spotrebic spotrebic in seznamSpotrebicu)
            {
                // do Id listu vložit pouze položky, co odpovídají filtru Archivu
                if (cbFiltrSpotrShow.SelectedIndex == 0)
                {
                    // Archive combo: index 0 keeps only live items, index 1 keeps only archived
                    // ones, and any other index keeps both.
                    if (spotrebic.Archive) continue;
                }
                else if (cbFiltrSpotrShow.SelectedIndex == 1)
                {
                    if (!spotrebic.Archive) continue;
                }
                // The field filters below apply only while this box is checked. Its CheckedChanged
                // handler also enables the filter panel.
                if (cbPouzitFiltrSpotrebic.Checked)
                {
                    // Text filters are case-insensitive substring tests, so an empty textbox
                    // matches everything. MeasClass and MeasGroup must match exactly, but only
                    // when their textbox is filled. The result filter is skipped when the last
                    // combo item is selected. Interval must be equal, and only when its checkbox
                    // is ticked.
                    if (!spotrebic.IdText.ToLower().Contains(tbFiltrSpotrIdText.Text.ToLower()) ||
                           !spotrebic.Name.ToLower().Contains(tbFiltrSpotrName.Text.ToLower()) ||
                           !spotrebic.SerialNumber.ToLower().Contains(tbFiltrSpotrSerialNumber.Text.ToLower()) ||
                           !spotrebic.Inventory.ToLower().Contains(tbFiltrSpotrInventory.Text.ToLower()) ||
                           !spotrebic.Category.ToLower().Contains(tbFiltrSpotrCategory.Text.ToLower()) ||
                           !spotrebic.EquipType.ToLower().Contains(tbFiltrSpotrEquipType.Text.ToLower()) ||
                           !spotrebic.Connection.ToLower().Contains(tbFiltrSpotrConnection.Text.ToLower()) ||
                           !spotrebic.SortingKey.ToLower().Contains(tbFiltrSpotrSortingKey.Text.ToLower()) ||
                           (tbFiltrSpotrMeasClass.Text != "" && spotrebic.MeasClass.ToLower() != tbFiltrSpotrMeasClass.Text.ToLower()) ||
                           (tbFiltrSpotrMeasGroup.Text != "" && spotrebic.MeasGroup.ToLower() != tbFiltrSpotrMeasGroup.Text.ToLower()) ||
                           (cbFiltrSpotrResult.SelectedIndex < cbFiltrSpotrResult.Items.Count - 1 && spotrebic.Result != ZakladniFce.VysledekZkouskyInt(cbFiltrSpotrResult.Text)) ||
                           (chbFiltrSpotrInterval.Checked && spotrebic.Interval != numFiltrSpotrInterval.Value))
                        continue;

                    // Date bounds compare only the date part and are inclusive. For example, a
                    // LastRev of 5 March passes a lower bound of 5 March.
                    if (dtpFiltrSpotrLastRevOd.Checked && (spotrebic.LastRev.Date < dtpFiltrSpotrLastRevOd.Value.Date))
                        continue;

                    if (dtpFiltrSpotrLastRevDo.Checked && (spotrebic.LastRev.Date > dtpFiltrSpotrLastRevDo.Value.Date))
                        continue;

                    if (dtpFiltrSpotrNextRevOd.Checked && (spotrebic.GetNextRevision().Date < dtpFiltrSpotrNextRevOd.Value.Date))
                        continue;

                    if (dtpFiltrSpotrNextRevDo.Checked && (spotrebic.GetNextRevision().Date > dtpFiltrSpotrNextRevDo.Value.Date))
                        continue;
                }
                // Only the Id is kept. Sql.SelectSpotrebicIdTREE reloads the full records for
                // these ids.
                seznam.Add(spotrebic.Id);
            }
            var list = Sql.SelectSpotrebicIdTREE(seznam);
            foreach (Spotrebic spotrebic in list)
            {
                dsUpravy.EQUIPMENT.ImportRow(spotrebic.OriginalniDataRow);
                dsUpravy.EQUIPMENT.Rows[i]["ResultText"] = ZakladniFce.VysledekZkouskyText(spotrebic.Result);
                // Archived items always get the archived image variant and are never flagged as
                // expiring.
                if (spotrebic.Archive) dsUpravy.EQUIPMENT.Rows[i]["ResultImg"] = ByteVysledek[spotrebic.Result + 3];
                else
                {
                    dsUpravy.EQUIPMENT.Rows[i]["ResultImg"] = ByteVysledek[spotrebic.Result];
                    // Only items with an OK result are replaced with the TimeOut image, and only
                    // when the profile's ShowExpRev option is on. The ResultText set above is left
                    // unchanged.
                    if (pouzitAutomatickyExpirovanyPVR && spotrebic.Result == (int)DataLayer.Funkce.ZakladniFce.TResult.OK && spotrebic.GetNextRevision() < konecVypoctu)
                        dsUpravy.EQUIPMENT.Rows[i]["ResultImg"] = ByteVysledek[(int)DataLayer.Funkce.ZakladniFce.TResult.TimeOut];
                }
                i++;
            }

            // SetOrdinal moves each column to the next position in turn, so the table, and the
            // grid columns generated from it, follow this order: IdText first, Name second, and so
            // on.
            int j = 0;
            dsUpravy.EQUIPMENT.IdTextColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.NameColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.TreeTotalColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.ResultImgColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.ResultTextColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.LastRevColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.NextRevColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.SerialNumberColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.InventoryColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CategoryColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.EquipTypeColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.ConnectionColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.MeasClassColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.MeasGroupColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.IntervalColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.AutoRevColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CableLenColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.SortingKeyColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CustName1Column.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CustValue1Column.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CustName2Column.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CustValue2Column.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CustName3Column.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CustValue3Column.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CustName4Column.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CustValue4Column.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CustName5Column.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.CustValue5Column.SetOrdinal(j++);            
            dsUpravy.EQUIPMENT.ArchiveColumn.SetOrdinal(j++);            
            dsUpravy.EQUIPMENT.SequenceColumn.SetOrdinal(j++);
            dsUpravy.EQUIPMENT.NoteColumn.SetOrdinal(j++);

            dgvSpotrebic.DataSource = dsUpravy.EQUIPMENT;

            // Columns 0 and 1 are IdText and Name after the reordering, so freezing them keeps
            // both visible while scrolling sideways.
            dgvSpotrebic.Columns[0].Frozen = true;
            dgvSpotrebic.Columns[1].Frozen = true;

            // Id, ParentId and Archive stay in the table for code use but are hidden in the grid.
            // The delete code reads Id from the grid cells.
            dgvSpotrebic.Columns["Id"].Visible = false;
            dgvSpotrebic.Columns["ParentId"].Visible = false;
            dgvSpotrebic.Columns["Archive"].Visible = false;

            dgvSpotrebic.Columns["IdText"].HeaderText = Texty.StrIdText;
            dgvSpotrebic.Columns["Name"].HeaderText = Texty.StrName;
            dgvSpotrebic.Columns["SerialNumber"].HeaderText = Texty.StrDevSerialNumber;
            dgvSpotrebic.Columns["Inventory"].HeaderText = Texty.StrInventory;
            dgvSpotrebic.Columns["Category"].HeaderText = Texty.StrCategory;
            dgvSpotrebic.Columns["EquipType"].HeaderText = Texty.StrEquipType;
            dgvSpotrebic.Columns["Connection"].HeaderText = Texty.StrConnection;
            dgvSpotrebic.Columns["MeasClass"].HeaderText = Texty.StrMeasClass;
            dgvSpotrebic.Columns["MeasGroup"].HeaderText = Texty.StrMeasGroup;
            dgvSpotrebic.Columns["LastRev"].HeaderText = Texty.StrLastRev;
            dgvSpotrebic.Columns["NextRev"].HeaderText = Texty.StrNextRev;
            dgvSpotrebic.Columns["Interval"].HeaderText = Texty.StrInterval;
            dgvSpotrebic.Columns["AutoRev"].HeaderText = Texty.StrAutoRev;
            dgvSpotrebic.Columns["AutoRev"].Width = 110;
            dgvSpotrebic.Columns["Note"].HeaderText = Texty.StrNote;
            dgvSpotrebic.Columns["CableLen"].HeaderText = Texty.StrCableLen;
            dgvSpotrebic.Columns["SortingKey"].HeaderText = Texty.StrSortingKey;
            dgvSpotrebic.Columns["CustName1"].HeaderText = string.Format(Texty.StrCustName, 1);
            dgvSpotrebic.Columns["CustName2"].HeaderText = string.Format(Texty.StrCustName, 2);
            dgvSpotrebic.Columns["CustName3"].HeaderText = string.Format(Texty.StrCustName, 3);
            dgvSpotrebic.Columns["CustName4"].HeaderText = string.Format(Texty.StrCustName, 4);
            dgvSpotrebic.Columns["CustName5"].HeaderText = string.Format(Texty.StrCustName, 5);
            dgvSpotrebic.Columns["CustValue1"].HeaderText = string.Format(Texty.StrCustValue, 1);
            dgvSpotrebic.Columns["CustValue2"].HeaderText = string.Format(Texty.StrCustValue, 2);
            dgvSpotrebic.Columns["CustValue3"].HeaderText = string.Format(Texty.StrCustValue, 3);
            dgvSpotrebic.Columns["CustValue4"].HeaderText = string.Format(Texty.StrCustValue, 4);
            dgvSpotrebic.Columns["CustValue5"].HeaderText = string.Format(Texty.StrCustValue, 5);
            dgvSpotrebic.Columns["Sequence"].HeaderText = Texty.StrSequence;

            dgvSpotrebic.Columns["ResultText"].HeaderText = Texty.StrResult;
            dgvSpotrebic.Columns["ResultImg"].HeaderText = "-";
            dgvSpotrebic.Columns["ResultImg"].Width = 20;
            dgvSpotrebic.Columns["TreeTotal"].HeaderText = Texty.StrUmisteni;


            // Sorting by IdText happens after binding. Selecting row 0 afterwards therefore picks
            // the first item in IdText order, not in import order.
            dgvSpotrebic.Sort(dgvSpotrebic.Columns["IdText"], ListSortDirection.Ascending);
            dgvSpotrebic.ClearSelection();
            // An empty result leaves no selection and no current cell. The measurement tab refuses
            // to open in that state.
            if (dgvSpotrebic.Rows.Count > 0)
            {
                dgvSpotrebic.Rows[0].Selected = true;
                dgvSpotrebic.CurrentCell = dgvSpotrebic[0, 0];
                dgvSpotrebic.FirstDisplayedScrollingRowIndex = 0;
            }

            float DPI = HighDpiHelper.AdjustControlGetDpiScale(this);
            // Widths are scaled only above 100 % with a small tolerance, so a scale of exactly 1
            // makes no change. For example, at 1.5 the 20 px ResultImg column becomes 30 px.
            if (DPI > 1.001)
            {
                foreach (DataGridViewColumn sloupec in dgvSpotrebic.Columns)
                {
                    sloupec.Width = (int)(sloupec.Width * DPI);
                }
            }

            ShowDokoncenoSpotrebiceCntVyber();

            tabControlMain.Enabled = true;

            dgvSpotrebic.Focus();
        }

        /// <summary>
        /// Asks for confirmation, showing the number of selected rows, and then deletes in the
        /// background. The main tabs stay disabled until SmazatSpotrDokonceni re-enables them.
        /// </summary>
        private void btnSmazatSpotr_Click(object sender, EventArgs e)
        {
            if (ZakladniFce.HlaseniMBoxQuestion(MessageBoxButtons.YesNo, Texty.MsgQueSmazatSpotrebic, dgvSpotrebic.SelectedRows.Count.ToString()) == DialogResult.Yes)
            {
                tabControlMain.Enabled = false;
                // The new thread gets the UI culture of the current thread, so localized Texty
                // strings used on it, such as the log text, come out in the same language.
                TUlozitMazat = new Thread(SmazatSpotrVlakno)
                {
                    CurrentUICulture = Thread.CurrentThread.CurrentUICulture
                };
                TUlozitMazat.Start();
                SetPopisText(Texty.StrMazuSpotrebic);
            }
        }

        /// <summary>
        /// Deletes each selected equipment row by its Id and logs their IdText values. It then
        /// deletes every measurement that Sql.SelectMereniParent returns for the deleted ids. The
        /// grid is reloaded on the UI thread afterwards.
        /// </summary>
        private void SmazatSpotrVlakno()
        {
            List<int> seznamIdSmazaneSpotrebice = [];
            List<string> seznamIdTextSmazaneSpotrebice = [];
            foreach (DataGridViewRow r in dgvSpotrebic.SelectedRows)
            {
                seznamIdSmazaneSpotrebice.Add((int)dgvSpotrebic.Rows[r.Index].Cells["Id"].Value);
                seznamIdTextSmazaneSpotrebice.Add(dgvSpotrebic.Rows[r.Index].Cells["IdText"].Value.ToString());
                Sql.DeleteSpotrebic((int)dgvSpotrebic.Rows[r.Index].Cells["Id"].Value);
            }
            DataLayer.Funkce.Logger.Inst().LogInfo(Texty.StrSmazanePolozky + ZakladniFce.VypisObjektu(seznamIdTextSmazaneSpotrebice, 20));
            //ušetřit rekurzivní volání a udělat to zde!
            List<Mereni> seznamPotomku = Sql.SelectMereniParent(seznamIdSmazaneSpotrebice, true).ToList();
            foreach (Mereni Potomek in seznamPotomku)
            {
                Sql.DeleteMereni(Potomek.Id);
            }
            // Grid and control updates must run on the UI thread, so completion is posted through
            // BeginInvoke.
            BeginInvoke(new Action(() =>
            {
                SmazatSpotrDokonceni();
            }));
        }

        /// <summary>
        /// Reloads the equipment grid, marks the data as changed and unlocks the main tabs.
        /// </summary>
        private void SmazatSpotrDokonceni()
        {
            btnNacistSpotr_Click(null, null);
            Zmena = true;
            tabControlMain.Enabled = true;
        }

        /// <summary>
        /// Same confirm-then-thread pattern as equipment deletion, applied to the selected
        /// measurement rows.
        /// </summary>
        private void btnSmazatMer_Click(object sender, EventArgs e)
        {
            if (ZakladniFce.HlaseniMBoxQuestion(MessageBoxButtons.YesNo, Texty.MsgQueSmazatMereni, dgvMereni.SelectedRows.Count.ToString()) == DialogResult.Yes)
            {
                tabControlMain.Enabled = false;
                TUlozitMazat = new Thread(SmazatMerVlakno)
                {
                    CurrentUICulture = Thread.CurrentThread.CurrentUICulture
                };
                TUlozitMazat.Start();
                SetPopisText(Texty.StrMazuMereni);
            }
        }

        /// <summary>
        /// For each selected measurement, records its date for the log, deletes it, and
        /// recalculates its parent equipment's result through ZmenaHodnoceniSpotrebicePodleMereni.
        /// When several rows share a parent, that parent is recalculated once per row.
        /// </summary>
        private void SmazatMerVlakno()
        {
            List<string> seznamIdTextSmazanaMereni = [];
            foreach (DataGridViewRow r in dgvMereni.SelectedRows)
            {
                seznamIdTextSmazanaMereni.Add(((DateTime)dgvMereni.Rows[r.Index].Cells["Date"].Value).ToShortDateString());
                Sql.DeleteMereni((int)dgvMereni.Rows[r.Index].Cells["Id"].Value);
                Sql.ZmenaHodnoceniSpotrebicePodleMereni((int)dgvMereni.Rows[r.Index].Cells["ParentId"].Value);
            }
            DataLayer.Funkce.Logger.Inst().LogInfo(Texty.StrSmazanePolozky + ZakladniFce.VypisObjektu(seznamIdTextSmazanaMereni, 20));
            BeginInvoke(new Action(() =>
            {
                SmazatMerDokonceni();
            }));
        }

        /// <summary>
        /// Parent results may have changed, so SpotrebicReload makes the equipment grid reload the
        /// next time its tab is selected.
        /// </summary>
        private void SmazatMerDokonceni()
        {
            tabControlMain.Enabled = true;
            btnNacistMer_Click(null, null);
            SpotrebicReload = true;
            Zmena = true;
        }


        /// <summary>
        /// Enabling the panel only unlocks the inputs. NacistSpotrDokonceni checks the same
        /// checkbox before applying any of them.
        /// </summary>
        private void cbPouzitFiltrSpotrebic_CheckedChanged(object sender, EventArgs e)
        {
            panelFiltrSpotrebic.Enabled = cbPouzitFiltrSpotrebic.Checked;
        }

        private void cbPouzitFiltrMereni_CheckedChanged(object sender, EventArgs e)
        {
            panelFiltrMereni.Enabled = cbPouzitFiltrMereni.Checked;
        }

        /// <summary>
        /// Opening the measurement tab needs a selected equipment row. Without one, the tab control
        /// is sent back to the equipment tab. That raises this handler again, which then takes the
        /// equipment branch.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab == tabMereni)
            {
                if (dgvSpotrebic.SelectedRows.Count == 0)
                {
                    tabControlMain.SelectedTab = tabSpotrebic;
                    ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadnySpotrebic);
                }
                else btnNacistMer_Click(null, null);
            }
            else if (tabControlMain.SelectedTab == tabSpotrebic)
            {
                // Reloads only when a measurement deletion has set the flag. Clearing the flag
                // here stops repeated reloads.
                if (SpotrebicReload)
                {
                    btnNacistSpotr_Click(null, null);
                    SpotrebicReload = false;
                }
                ShowDokoncenoSpotrebiceCntVyber();
            }
        }

        /// <summary>
        /// Fills the bulk-edit inputs from a template chosen in frmTemplates. It stops with a
        /// message when the profile has no templates. Serial number, inventory and note are not
        /// taken from the template.
        /// </summary>
        private void btnParSpotrSablona_Click(object sender, EventArgs e)
        {
            if (XML.NactiXMLProfil().SeznamSablon.Count == 0)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadneSablony);
                return;
            }

            TSablona sablona = new();
            using frmTemplates frmSablony = new();
            if (frmSablony.ShowDialog() == DialogResult.OK)
            {
                sablona = frmSablony.VybranaSablona;
                tbParSpotrName.Text = sablona.Name;
                cbParSpotrCategory.Text = sablona.Category;
                cbParSpotrEquipType.Text = sablona.EquipType;
                cbParSpotrConnection.Text = sablona.Connection;
                cbParSpotrMeasClass.Text = sablona.MeasClass;
                cbParSpotrMeasGroup.Text = sablona.MeasGroup;
                numParSpotrInterval.Value = sablona.Interval;
                numParSpotrCableLen.Value = sablona.CableLen;
                tbParSpotrSortingKey.Text = sablona.SortingKey;
                tbParSpotrCustName1.Text = sablona.CustName1;
                tbParSpotrCustName2.Text = sablona.CustName2;
                tbParSpotrCustName3.Text = sablona.CustName3;
                tbParSpotrCustName4.Text = sablona.CustName4;
                tbParSpotrCustName5.Text = sablona.CustName5;
                tbParSpotrCustValue1.Text = sablona.CustValue1;
                tbParSpotrCustValue2.Text = sablona.CustValue2;
                tbParSpotrCustValue3.Text = sablona.CustValue3;
                tbParSpotrCustValue4.Text = sablona.CustValue4;
                tbParSpotrCustValue5.Text = sablona.CustValue5;
                // Applying a template always selects the not-archived option.
                rbParSpotrArchiveNo.Checked = true;

                lboxParSpotrSequence.Items.Clear();
                // The template sequence is a comma-separated list with one list box item per
                // entry. An empty Sequence still yields one empty item, because splitting an empty
                // string returns a single element.
                string[] testy = sablona.Sequence.Split(',');
                foreach (string test in testy)
                {
                    lboxParSpotrSequence.Items.Add(test);
                }
            }
        }

        /// <summary>
        /// Disables the bulk-edit tabs and starts the save. ParSpotrUlozitDokonceni later
        /// re-enables them.
        /// </summary>
        private void btnParSpotrUlozit_Click(object sender, EventArgs e)
        {
            tabControlSpotrebic.Enabled = false;
            SetPopisText(Texty.StrUkladamSpotrebic);
            TUlozitMazat = new Thread(ParSpotrUlozitVlakno)
            {
                CurrentUICulture = Thread.CurrentThread.CurrentUICulture
            };
            TUlozitMazat.Start();
        }

        /// <summary>
        /// Posts the whole save back to the UI thread at once, so the update loop runs there and
        /// can read the form's controls.
        /// </summary>
        private void ParSpotrUlozitVlakno()
        {
            BeginInvoke(new Action(() =>
            {
                ParSpotrUlozitDokonceni();
            }));
        }

        /// <summary>
        /// Applies the bulk edit to every selected equipment row. The records are reloaded by Id,
        /// and only the fields whose checkbox is ticked are overwritten, before each record is
        /// written back with Sql.UpdateSpotrebic. The edit panel is then closed and the grid
        /// reloaded.
        /// </summary>
        private void ParSpotrUlozitDokonceni()
        {
            List<int> seznamIdSpotrebice = [];
            foreach (DataGridViewRow r in dgvSpotrebic.SelectedRows)
            {
                seznamIdSpotrebice.Add((int)dgvSpotrebic.Rows[r.Index].Cells["Id"].Value);
            }
            int i = 0;

            foreach (Spotrebic dataSpotrebic in Sql.SelectSpotrebicId(seznamIdSpotrebice))
            {

                // Counted before the update, so the progress test below sees 1, 2, 3 and so on.
                i++;
                if (chbSpotrName.Checked)
                {
                    dataSpotrebic.Name = tbParSpotrName.Text;
                }
                if (chbSpotrSerialNumber.Checked)
                {
                    dataSpotrebic.SerialNumber = tbParSpotrSerialNumber.Text;
                }
                if (chbSpotrInventory.Checked)
                {
                    dataSpotrebic.Inventory = tbParSpotrInventory.Text;
                }
                if (chbSpotrCategory.Checked)
                {
                    dataSpotrebic.Category = cbParSpotrCategory.Text;
                }
                if (chbSpotrEquipType.Checked)
                {
                    dataSpotrebic.EquipType = cbParSpotrEquipType.Text;
                }
                if (chbSpotrConnection.Checked)
                {
                    dataSpotrebic.Connection = cbParSpotrConnection.Text;
                }
                if (chbSpotrMeasClass.Checked)
                {
                    dataSpotrebic.MeasClass = cbParSpotrMeasClass.Text;
                }
                if (chbSpotrMeasGroup.Checked)
                {
                    dataSpotrebic.MeasGroup = cbParSpotrMeasGroup.Text;
                }
                if (chbSpotrInterval.Checked)
                {
                    dataSpotrebic.Interval = numParSpotrInterval.Value;
                }
                if (chbSpotrNote.Checked)
                {
                    dataSpotrebic.Note = tbParSpotrNote.Text;
                }
                if (chbSpotrSortingKey.Checked)
                {
                    dataSpotrebic.SortingKey = tbParSpotrSortingKey.Text;
                }
                if (chbSpotrCableLen.Checked)
                {
                    dataSpotrebic.CableLen = numParSpotrCableLen.Value;
                }
                if (chbSpotrCustName1.Checked)
                {
                    dataSpotrebic.CustName1 = tbParSpotrCustName1.Text;
                }
                if (chbSpotrCustName2.Checked)
                {
                    dataSpotrebic.CustName2 = tbParSpotrCustName2.Text;
                }
                if (chbSpotrCustName3.Checked)
                {
                    dataSpotrebic.CustName3 = tbParSpotrCustName3.Text;
                }
                if (chbSpotrCustName4.Checked)
                {
                    dataSpotrebic.CustName4 = tbParSpotrCustName4.Text;
                }
                if (chbSpotrCustName5.Checked)
                {
                    dataSpotrebic.CustName5 = tbParSpotrCustName5.Text;
                }
                if (chbSpotrCustValue1.Checked)
                {
                    dataSpotrebic.CustValue1 = tbParSpotrCustValue1.Text;
                }
                if (chbSpotrCustValue2.Checked)
                {
                    dataSpotrebic.CustValue2 = tbParSpotrCustValue2.Text;
                }
                if (chbSpotrCustValue3.Checked)
                {
                    dataSpotrebic.CustValue3 = tbParSpotrCustValue3.Text;
                }
                if (chbSpotrCustValue4.Checked)
                {
                    dataSpotrebic.CustValue4 = tbParSpotrCustValue4.Text;
                }
                if (chbSpotrCustValue5.Checked)
                {
                    dataSpotrebic.CustValue5 = tbParSpotrCustValue5.Text;
                }
                if (chbSpotrArchive.Checked)
                {
                    // With the archive checkbox ticked, any state other than Yes, including
                    // neither radio button being checked, sets the record to not archived.
                    if (rbParSpotrArchiveYes.Checked)
                        dataSpotrebic.Archive = true;
                    else
                        dataSpotrebic.Archive = false;
                }
                if (chbSpotrSequence.Checked)
                {
                    // The list box items are converted back to the stored sequence format through
                    // SequenceListToString, in their display order.
                    List<string> listTestu = [];
                    foreach (var test in lboxParSpotrSequence.Items)
                        listTestu.Add(test.ToString());
                    dataSpotrebic.Sequence = dataSpotrebic.SequenceListToString(listTestu);
                }
                Sql.UpdateSpotrebic(dataSpotrebic, false);
                // Progress is reported every tenth record. With 25 selected, updates appear at 10
                // and 20, and none for the last 5.
                if (i % 10 == 0)
                {
                    SetPopisText(i, seznamIdSpotrebice.Count, string.Format(Texty.StrUkladamZaznamCnt, i, seznamIdSpotrebice.Count));
                }
            }
            // Closing the edit panel comes first, and the equipment grid is then reloaded to show
            // the saved values.
            this.btnParSpotrZrusit_Click(this, new EventArgs());

            this.btnNacistSpotr_Click(this, new EventArgs());
            Zmena = true;

            tabControlSpotrebic.Enabled = true;
        }

        /// <summary>
        /// Swaps the views back: the main tabs are shown, the bulk-edit tabs hidden, and the
        /// selection count refreshed.
        /// </summary>
        private void btnParSpotrZrusit_Click(object sender, EventArgs e)
        {
            tabControlMain.Visible = true;
            tabControlSpotrebic.Visible = false;
            ShowDokoncenoSpotrebiceCntVyber();
        }

        /// <summary>
        /// Saves the measurement bulk edit using the same pattern as equipment: the measurement
        /// edit tabs are disabled, a status text is set and a thread is started.
        /// </summary>
        private void btnParMerUlozit_Click(object sender, EventArgs e)
        {
            tabControlMereni.Enabled = false;
            SetPopisText(Texty.StrUkladamMereni);
            TUlozitMazat = new Thread(ParMerUlozitVlakno)
            {
                CurrentUICulture = Thread.CurrentThread.CurrentUICulture
            };
            TUlozitMazat.Start();
        }

        /// <summary>
        /// Posts ParMerUlozitDokonceni to the UI thread straight away, so all of its work runs
        /// there.
        /// </summary>
        private void ParMerUlozitVlakno()
        {
            BeginInvoke(new Action(() =>
            {
                ParMerUlozitDokonceni();
            }));
        }
    }
}

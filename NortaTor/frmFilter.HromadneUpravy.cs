/*
 * Bulk editing of the rows selected in the appliance grid (dgvSpotrebic) and the measurement grid
 * (dgvMereni). Each edit button checks that rows are selected, unticks the check boxes on its edit
 * tab and starts a thread in T. That thread's only work is to post the matching loading method
 * back to the UI thread with BeginInvoke. The loading method reads the Id column of every selected
 * row, loads those records through Sql and fills the edit controls with the values the records
 * share, blanking or defaulting the ones that differ. A field's check box enables its input
 * through a Tag-keyed handler, and for measurements it also decides whether saving writes that
 * field to every selected record before the grid is reloaded.
 */
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Font = System.Drawing.Font;

namespace NortaTor
{
    public partial class frmFilter : Form
    {
        #region Úprava

        /// <summary>
        /// Uložení úprav měření
        /// </summary>
        private void ParMerUlozitDokonceni()
        {
            // Collects the Id of every selected measurement row, reloads those records through
            // Sql.SelectMereniId and overwrites only the fields whose check box is ticked. Each
            // record is written back with its own Sql.UpdateMereni call. Unticked fields keep the
            // value just loaded from the database, not what the edit controls show. Afterwards the
            // method leaves the edit tab, reloads the measurement grid and sets Zmena.
            List<int> tempIds = new List<int>();
            // přímý seznam ID
            foreach (DataGridViewRow row in dgvMereni.SelectedRows)
            {
                // The cast needs the Id cell to hold a boxed int. The row's index is used to look
                // the same row up again in dgvMereni.Rows.
                tempIds.Add((int)dgvMereni.Rows[row.Index].Cells["Id"].Value);
            }
            // donačtení kompletního řádku s předáním přímého seznamu
            int count = 0;
            // ToList reads all selected records into a list before the first UpdateMereni call
            // inside the loop. count numbers the records from 1 for the progress text.
            foreach (Mereni mereni in Sql.SelectMereniId(tempIds).ToList())
            {
                count++;

                // Each ticked field is applied to every selected record alike. The date is taken
                // from the date picker's Value and the time is copied as text.
                if (chbMerDate.Checked) { mereni.Date = dtpParMerDate.Value; } // Date
                if (chbMerTime.Checked) { mereni.Time = tbParMerTime.Text; } // Time
                // The result combos hold text, which the VysledekZkouskyInt string extension turns
                // into the integer stored on the record. Loading fills these combos from the
                // integers through ZakladniFce.VysledekZkouskyText.
                if (chbMerResultTotal.Checked) { mereni.ResultTotal = cbParMerResultTotal.Text.VysledekZkouskyInt(); } // ResultTotal
                if (chbMerResultVisual.Checked) { mereni.ResultVisual = cbParMerResultVisual.Text.VysledekZkouskyInt(); } // ResultVisual
                if (chbMerResultFunct.Checked) { mereni.ResultFunct = cbParMerResultFunct.Text.VysledekZkouskyInt(); } // ResultFunct
                if (chbMerResultMeas.Checked) { mereni.ResultMeas = cbParMerResultMeas.Text.VysledekZkouskyInt(); } // ResultMeas
                if (chbMerSortingKey.Checked) { mereni.SortingKey = tbParMerSortingKey.Text; } // SortingKey
                if (chbMerNote.Checked) { mereni.Note = tbParMerNote.Text; } // Note

                // One check box covers all five technician fields, so they are overwritten
                // together, including any left empty. For example, an empty phone box writes an
                // empty string to the phone of every selected record.
                if (chbMerTechnik.Checked)
                {
                    mereni.TechName = tbParMerTechName.Text; // TechName
                    mereni.TechSurname = tbParMerTechSurname.Text; // TechSurname
                    mereni.TechLicence = tbParMerTechLicence.Text; // TechLicence
                    mereni.TechPhone = tbParMerTechPhone.Text; // TechPhone
                    mereni.TechEmail = tbParMerTechEmail.Text; // TechEmail
                }

                // The four device fields are likewise written as one group under a single check
                // box, empty boxes included.
                if (chbMerDevice.Checked)
                {
                    mereni.DevName = tbParMerDevName.Text; // DevName
                    mereni.DevSerialNumber = tbParMerDevSerialNumber.Text; // DevSerialNumber
                    mereni.DevCalibration = tbParMerDevCalibration.Text; // DevCalibration
                    mereni.DevValidity = tbParMerDevValidity.Text; // DevValidity
                }

                // DevNext has its own check box, so it can be changed without touching the other
                // device fields.
                if (chbMerDeviceNext.Checked)
                {
                    mereni.DevNext = tbParMerDevNext.Text; // DevNext
                }

                if (chbMerMeasValue.Checked)
                {
                    // Only one measured value is written per save: the field named by the
                    // selector's text. For example, choosing "RisoM_PE" copies the value box text
                    // into RisoM_PE of each record. The value is stored exactly as typed, with no
                    // conversion, and a selector text that matches no case writes nothing.
                    switch (cbParMerMeasValueSeznam.Text)
                    {
                        case "Rpe":
                            mereni.Rpe = tbParMerMeasValue.Text;
                            break;
                        case "Rpe10A":
                            mereni.Rpe10A = tbParMerMeasValue.Text;
                            break;
                        case "U10A":
                            mereni.U10A = tbParMerMeasValue.Text;
                            break;

                        case "IdifEq":
                            mereni.IdifEq = tbParMerMeasValue.Text;
                            break;
                        case "IdifEqR":
                            mereni.IdifEqR = tbParMerMeasValue.Text;
                            break;
                        case "IdifEqPE":
                            mereni.IdifEqPE = tbParMerMeasValue.Text;
                            break;
                        case "IdifEqPER":
                            mereni.IdifEqPER = tbParMerMeasValue.Text;
                            break;
                        case "IdifExt":
                            mereni.IdifExt = tbParMerMeasValue.Text;
                            break;
                        case "IdifTouch":
                            mereni.IdifTouch = tbParMerMeasValue.Text;
                            break;
                        case "IdifTouchR":
                            mereni.IdifTouchR = tbParMerMeasValue.Text;
                            break;

                        case "IdirEq":
                            mereni.IdirEq = tbParMerMeasValue.Text;
                            break;
                        case "IdirEqR":
                            mereni.IdirEqR = tbParMerMeasValue.Text;
                            break;
                        case "IdirEqPE":
                            mereni.IdirEqPE = tbParMerMeasValue.Text;
                            break;
                        case "IdirEqPER":
                            mereni.IdirEqPER = tbParMerMeasValue.Text;
                            break;
                        case "IdirExt":
                            mereni.IdirExt = tbParMerMeasValue.Text;
                            break;
                        case "IdirTouch":
                            mereni.IdirTouch = tbParMerMeasValue.Text;
                            break;
                        case "IdirTouchR":
                            mereni.IdirTouchR = tbParMerMeasValue.Text;
                            break;
                        case "IdirPat":
                            mereni.IdirPat = tbParMerMeasValue.Text;
                            break;
                        case "IdirPatR":
                            mereni.IdirPatR = tbParMerMeasValue.Text;
                            break;
                        case "IdirPatB":
                            mereni.IdirPatB = tbParMerMeasValue.Text;
                            break;
                        case "IdirW":
                            mereni.IdirW = tbParMerMeasValue.Text;
                            break;
                        case "IdirWR":
                            mereni.IdirWR = tbParMerMeasValue.Text;
                            break;

                        case "IaltEq":
                            mereni.IaltEq = tbParMerMeasValue.Text;
                            break;
                        case "IaltEqPE":
                            mereni.IaltEqPE = tbParMerMeasValue.Text;
                            break;
                        case "IaltPat":
                            mereni.IaltPat = tbParMerMeasValue.Text;
                            break;

                        case "RisoM_PE":
                            mereni.RisoM_PE = tbParMerMeasValue.Text;
                            break;
                        case "RisoAP_PE":
                            mereni.RisoAP_PE = tbParMerMeasValue.Text;
                            break;
                        case "RisoM_AP":
                            mereni.RisoM_AP = tbParMerMeasValue.Text;
                            break;
                        case "RisoM_PE250":
                            mereni.RisoM_PE250 = tbParMerMeasValue.Text;
                            break;
                        case "RisoAP_PE250":
                            mereni.RisoAP_PE250 = tbParMerMeasValue.Text;
                            break;
                        case "RisoM_AP250":
                            mereni.RisoM_AP250 = tbParMerMeasValue.Text;
                            break;
                        case "RisoM_PE100":
                            mereni.RisoM_PE100 = tbParMerMeasValue.Text;
                            break;
                        case "RisoM_W":
                            mereni.RisoM_W = tbParMerMeasValue.Text;
                            break;
                        case "RisoW_PE":
                            mereni.RisoW_PE = tbParMerMeasValue.Text;
                            break;

                        case "IEq":
                            mereni.IEq = tbParMerMeasValue.Text;
                            break;
                        case "IEqExt":
                            mereni.IEqExt = tbParMerMeasValue.Text;
                            break;
                        case "Uline":
                            mereni.Uline = tbParMerMeasValue.Text;
                            break;
                        case "P":
                            mereni.P = tbParMerMeasValue.Text;
                            break;
                        case "PExt":
                            mereni.PExt = tbParMerMeasValue.Text;
                            break;
                        case "S":
                            mereni.S = tbParMerMeasValue.Text;
                            break;
                        case "SExt":
                            mereni.SExt = tbParMerMeasValue.Text;
                            break;

                        case "U":
                            mereni.U = tbParMerMeasValue.Text;
                            break;
                        case "Uo_Vrms":
                            mereni.Uo_Vrms = tbParMerMeasValue.Text;
                            break;
                        case "Uo_Vpp":
                            mereni.Uo_Vpp = tbParMerMeasValue.Text;
                            break;

                        case "I60601Earth":
                            mereni.I60601Earth = tbParMerMeasValue.Text;
                            break;
                        case "I60601EarthR":
                            mereni.I60601EarthR = tbParMerMeasValue.Text;
                            break;
                        case "I60601EarthN":
                            mereni.I60601EarthN = tbParMerMeasValue.Text;
                            break;
                        case "I60601EarthNR":
                            mereni.I60601EarthNR = tbParMerMeasValue.Text;
                            break;
                        case "I60601Touch":
                            mereni.I60601Touch = tbParMerMeasValue.Text;
                            break;
                        case "I60601TouchR":
                            mereni.I60601TouchR = tbParMerMeasValue.Text;
                            break;
                        case "I60601TouchN":
                            mereni.I60601TouchN = tbParMerMeasValue.Text;
                            break;
                        case "I60601TouchNR":
                            mereni.I60601TouchNR = tbParMerMeasValue.Text;
                            break;
                        case "I60601TouchPE":
                            mereni.I60601TouchPE = tbParMerMeasValue.Text;
                            break;
                        case "I60601TouchPER":
                            mereni.I60601TouchPER = tbParMerMeasValue.Text;
                            break;
                        case "I60601Pat":
                            mereni.I60601Pat = tbParMerMeasValue.Text;
                            break;
                        case "I60601PatR":
                            mereni.I60601PatR = tbParMerMeasValue.Text;
                            break;
                        case "I60601PatN":
                            mereni.I60601PatN = tbParMerMeasValue.Text;
                            break;
                        case "I60601PatNR":
                            mereni.I60601PatNR = tbParMerMeasValue.Text;
                            break;
                        case "I60601PatPE":
                            mereni.I60601PatPE = tbParMerMeasValue.Text;
                            break;
                        case "I60601PatPER":
                            mereni.I60601PatPER = tbParMerMeasValue.Text;
                            break;
                        case "I60601MAP1":
                            mereni.I60601MAP1 = tbParMerMeasValue.Text;
                            break;
                        case "I60601MAP1R":
                            mereni.I60601MAP1R = tbParMerMeasValue.Text;
                            break;
                        case "I60601MAP2":
                            mereni.I60601MAP2 = tbParMerMeasValue.Text;
                            break;
                        case "I60601MAP2R":
                            mereni.I60601MAP2R = tbParMerMeasValue.Text;
                            break;

                        case "MeasName1":
                            mereni.MeasName1 = tbParMerMeasValue.Text;
                            break;
                        case "MeasName2":
                            mereni.MeasName2 = tbParMerMeasValue.Text;
                            break;
                        case "MeasName3":
                            mereni.MeasName3 = tbParMerMeasValue.Text;
                            break;
                        case "MeasName4":
                            mereni.MeasName4 = tbParMerMeasValue.Text;
                            break;
                        case "MeasName5":
                            mereni.MeasName5 = tbParMerMeasValue.Text;
                            break;
                        case "MeasValue1":
                            mereni.MeasValue1 = tbParMerMeasValue.Text;
                            break;
                        case "MeasValue2":
                            mereni.MeasValue2 = tbParMerMeasValue.Text;
                            break;
                        case "MeasValue3":
                            mereni.MeasValue3 = tbParMerMeasValue.Text;
                            break;
                        case "MeasValue4":
                            mereni.MeasValue4 = tbParMerMeasValue.Text;
                            break;
                        case "MeasValue5":
                            mereni.MeasValue5 = tbParMerMeasValue.Text;
                            break;
                    }
                }

                // The record is saved before the parent step below, so that step is called after
                // this record's new date or result has been written.
                Sql.UpdateMereni(mereni);

                // Only a change of date or total result triggers this call with the record's
                // ParentId. It runs once per record, so a parent with three selected measurements
                // is passed three times. SpotrebicReload marks the appliance data for reloading
                // after the form closes.
                if (chbMerDate.Checked || chbMerResultTotal.Checked)
                {
                    Sql.ZmenaHodnoceniSpotrebicePodleMereni(mereni.ParentId);
                    SpotrebicReload = true; // ať se načtou po zavření
                }

                // Progress is reported every tenth record. With 25 selected, the text updates at
                // 10 and 20, and nothing is shown for the final 5.
                if (count % 10 == 0)
                    SetPopisText(count, tempIds.Count, string.Format(Texty.StrUkladamZaznamCnt, count, tempIds.Count));
            }

            // Both handlers are called directly. The first hides the edit tab and shows the main
            // one. The second clears the measurement table and starts NacistMerDokonceni so the
            // grid is refilled with the saved values.
            btnParMerZrusit_Click(this, new EventArgs()); // návrat zpět
            btnNacistMer_Click(this, new EventArgs()); // načtení nových úprav
            Zmena = true; // ať se uloží při closing

            // Re-enables the measurement edit tab, which is now hidden, so its controls are usable
            // the next time it is shown.
            tabControlMereni.Enabled = true;
        }

        private void btnParMerZrusit_Click(object sender, EventArgs e)
        {
            // Leaves the measurement edit tab without writing anything. ParMerUlozitDokonceni also
            // calls this after saving to return to the main tab.
            tabControlMain.Visible = true;
            tabControlMereni.Visible = false;
            ShowDokoncenoMereniCntVyber();
        }

        private void btnUpravitSpotr_Click(object sender, EventArgs e)
        {
            // With nothing selected there is nothing to load, so the user is told and no thread is
            // started.
            if (dgvSpotrebic.SelectedRows.Count == 0)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadnySpotrebic);
                return;
            }

            // The main tab stays disabled until UpravitSpotrDokonceni re-enables it. The sequence
            // group starts disabled, like every field input whose check box is unticked.
            tabControlMain.Enabled = false;
            gbParSpotrSequence.Enabled = false;

            // Only direct children of the tab page are visited: their check boxes are cleared and
            // their text boxes disabled, so no field starts out marked for change. Controls inside
            // group boxes or panels are not reached by this loop.
            foreach (Control control in tabPageUprSpotrebic.Controls)
            {
                if (control is CheckBox)
                    ((CheckBox)control).Checked = false;

                if (control is TextBox)
                    ((TextBox)control).Enabled = false;
            }

            SetPopisText(Texty.StrNacitamData);
            // Processes pending messages so the status text is painted before loading starts.
            Application.DoEvents();

            // The thread is stored in the shared field T, which the measurement buttons reuse in
            // the same way.
            T = new Thread(UpravitSpotrVlakno);
            // The new thread is given the same UI culture as the current one.
            T.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            T.Start();
        }

        /// <summary>
        /// Zahájení načítání spotřebičů k úpravě
        /// </summary>
        private void UpravitSpotrVlakno()
        {
            // BeginInvoke queues the work onto the UI thread and returns at once.
            // UpravitSpotrDokonceni, which reads the grid and sets controls, therefore runs on the
            // thread that owns them.
            this.BeginInvoke((Action)(() =>
            {
                UpravitSpotrDokonceni();
            }));
        }

        private void UpravitSpotrDokonceni()
        {
            // Builds one combined appliance from all selected records. The first record is the
            // template, and every later record blanks each text field where it differs and resets
            // Interval to 12 and CableLen to 0 when those differ. The result fills the edit
            // controls, so a control shows a value only when all selected appliances share it. The
            // appliance edit tab then replaces the main tab.
            List<int> tempIds = new List<int>();
            // přímý seznam ID
            foreach (DataGridViewRow row in dgvSpotrebic.SelectedRows)
            {
                tempIds.Add((int)dgvSpotrebic.Rows[row.Index].Cells["Id"].Value);
            }

            bool first = true;
            int count = 0;
            // This is replaced by the first loaded record. If Sql.SelectSpotrebicId returns no
            // record, the controls are filled from this newly constructed object instead.
            Spotrebic spotr = new Spotrebic();

            foreach (Spotrebic spotrAll in Sql.SelectSpotrebicId(tempIds))
            {
                count++;

                if (first)
                {
                    // The template is the first loaded object itself, so the blanking below
                    // modifies that object rather than a copy.
                    spotr = spotrAll;
                    first = false;
                }
                else
                {
                    // Each comparison is against the template as blanked so far. Names "A", "A",
                    // "B" leave "A" after the second record and an empty string after the third.
                    // Once a field is empty, any later non-empty value keeps it empty.
                    if (spotrAll.IdText != spotr.IdText)
                        spotr.IdText = "";

                    if (spotrAll.Name != spotr.Name)
                        spotr.Name = "";

                    if (spotrAll.SerialNumber != spotr.SerialNumber)
                        spotr.SerialNumber = "";

                    if (spotrAll.Inventory != spotr.Inventory)
                        spotr.Inventory = "";

                    if (spotrAll.Category != spotr.Category)
                        spotr.Category = "";

                    if (spotrAll.EquipType != spotr.EquipType)
                        spotr.EquipType = "";

                    if (spotrAll.Connection != spotr.Connection)
                        spotr.Connection = "";

                    if (spotrAll.MeasClass != spotr.MeasClass)
                        spotr.MeasClass = "";

                    if (spotrAll.MeasGroup != spotr.MeasGroup)
                        spotr.MeasGroup = "";

                    if (spotrAll.Note != spotr.Note)
                        spotr.Note = "";

                    if (spotrAll.SortingKey != spotr.SortingKey)
                        spotr.SortingKey = "";

                    if (spotrAll.CustName1 != spotr.CustName1)
                        spotr.CustName1 = "";

                    if (spotrAll.CustName2 != spotr.CustName2)
                        spotr.CustName2 = "";

                    if (spotrAll.CustName3 != spotr.CustName3)
                        spotr.CustName3 = "";

                    if (spotrAll.CustName4 != spotr.CustName4)
                        spotr.CustName4 = "";

                    if (spotrAll.CustName5 != spotr.CustName5)
                        spotr.CustName5 = "";

                    if (spotrAll.CustValue1 != spotr.CustValue1)
                        spotr.CustValue1 = "";

                    if (spotrAll.CustValue2 != spotr.CustValue2)
                        spotr.CustValue2 = "";

                    if (spotrAll.CustValue3 != spotr.CustValue3)
                        spotr.CustValue3 = "";

                    if (spotrAll.CustValue4 != spotr.CustValue4)
                        spotr.CustValue4 = "";

                    if (spotrAll.CustValue5 != spotr.CustValue5)
                        spotr.CustValue5 = "";

                    if (spotrAll.Archive != spotr.Archive)
                        rbParSpotrArchiveNo.Checked = true;

                    if (spotrAll.Sequence != spotr.Sequence)
                        spotr.Sequence = "";

                    // Differing intervals are shown as 12. With intervals 6 and 24, the template's
                    // 6 becomes 12, so 12 appears both when all records hold 12 and when they
                    // disagree.
                    if (spotrAll.Interval != spotr.Interval)
                        spotr.Interval = 12;

                    // Differing cable lengths are shown as 0, which is also what appears when all
                    // records hold 0.
                    if (spotrAll.CableLen != spotr.CableLen)
                        spotr.CableLen = 0;

                    // Progress is reported every 100th record, measured against the number of
                    // selected grid rows. That is the same number as the collected Ids.
                    if (count % 100 == 0)
                        SetPopisText(count, dgvSpotrebic.SelectedRows.Count,
                            string.Format(Texty.StrNacitamZaznamCnt, count, dgvSpotrebic.SelectedRows.Count));
                }
            }

            // IdText
            tbParSpotrIdText.Text = spotr.IdText;
            // Name
            tbParSpotrName.Text = spotr.Name;
            // SerialNumber
            tbParSpotrSerialNumber.Text = spotr.SerialNumber;
            // Inventory
            tbParSpotrInventory.Text = spotr.Inventory;
            // Category
            cbParSpotrCategory.Text = spotr.Category;
            // EquipType
            cbParSpotrEquipType.Text = spotr.EquipType;
            // Connection
            cbParSpotrConnection.Text = spotr.Connection;
            // MeasClass
            cbParSpotrMeasClass.Text = spotr.MeasClass;
            // MeasGroup
            cbParSpotrMeasGroup.Text = spotr.MeasGroup;
            // Note
            tbParSpotrNote.Text = spotr.Note;
            // SortingKey
            tbParSpotrSortingKey.Text = spotr.SortingKey;
            // Interval
            if (spotr.Interval < 0)
            {
                spotr.Interval = 0;
            }
            else if (spotr.Interval > 99)
            {
                spotr.Interval = 99;
            }
            // The clamp above keeps the value between 0 and 99 before it reaches the
            // NumericUpDown, whose Value setter throws outside its Minimum and Maximum. An
            // interval of 120 is shown as 99 and -3 as 0.
            numParSpotrInterval.Value = spotr.Interval;
            // CableLen
            if (spotr.CableLen < 0)
            {
                spotr.CableLen = 0;
            }
            else if (spotr.CableLen > 99)
            {
                spotr.CableLen = 99;
            }
            // CableLen is clamped to the same 0 to 99 range, so a length of 150 is shown as 99.
            numParSpotrCableLen.Value = spotr.CableLen;
            // Archive
            if (spotr.Archive)
            {
                rbParSpotrArchiveYes.Checked = true;
            }
            else
            {
                rbParSpotrArchiveNo.Checked = true;
            }
            // CustName1 až 5
            tbParSpotrCustName1.Text = spotr.CustName1;
            tbParSpotrCustName2.Text = spotr.CustName2;
            tbParSpotrCustName3.Text = spotr.CustName3;
            tbParSpotrCustName4.Text = spotr.CustName4;
            tbParSpotrCustName5.Text = spotr.CustName5;
            // CustValue1 až 5
            tbParSpotrCustValue1.Text = spotr.CustValue1;
            tbParSpotrCustValue2.Text = spotr.CustValue2;
            tbParSpotrCustValue3.Text = spotr.CustValue3;
            tbParSpotrCustValue4.Text = spotr.CustValue4;
            tbParSpotrCustValue5.Text = spotr.CustValue5;
            // Archive
            if (spotr.Archive)
            {
                rbParSpotrArchiveYes.Checked = true;
            }
            else
            {
                rbParSpotrArchiveNo.Checked = true;
            }
            // Sequence
            lboxParSpotrSequence.Items.Clear();
            // The sequence is stored as comma-separated text and shown one item per list entry, so
            // "A,B,C" gives three entries. An empty sequence, such as one left after merging
            // differing records, gives a single empty entry.
            foreach (string item in spotr.Sequence.Split(','))
                lboxParSpotrSequence.Items.Add(item);

            // zobrazení úprav
            tabControlMain.Enabled = true;
            // The main tab is re-enabled because the click handler disabled it, but it is hidden
            // as the appliance edit tab is shown.
            tabControlMain.Visible = false;
            tabControlSpotrebic.Visible = true;
            // count is the number of records actually loaded and tempIds.Count the number of Ids
            // requested. The two differ only if Sql returned a different number of records than
            // Ids.
            SetPopisTextDokonceno(string.Format(Texty.StrDokoncenoZaznamyCnt, count, tempIds.Count));

            // naplnění AutoCompleteStringCollection
            AutoCompleteStringCollection autoSource = new AutoCompleteStringCollection();

            // The name box gets autocomplete suggestions from the list Sql.SelectSeznamPolozek
            // returns, built fresh each time the edit tab is opened.
            foreach (string item in Sql.SelectSeznamPolozek())
                autoSource.Add(item);

            tbParSpotrName.AutoCompleteCustomSource = autoSource;
        }

        private void btnUpravitMer_Click(object sender, EventArgs e)
        {
            // Same guard as for appliances: with no selection the user is told and nothing else
            // changes.
            if (dgvMereni.SelectedRows.Count == 0)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadneMereni);
                return;
            }

            // Unlike the appliance edit, the main tab is hidden at once and the measurement tab is
            // shown disabled while the records load. UpravitMerDokonceni enables it afterwards.
            tabControlMain.Visible = false;
            tabControlMereni.Visible = true;
            tabControlMereni.Enabled = false;

            // Only direct children of the tab page are visited, and every check box found there is
            // unticked so no field starts marked for saving.
            foreach (Control control in tabPageUprMereni.Controls)
            {
                if (control is CheckBox)
                    ((CheckBox)control).Checked = false;

                if (control is TextBox)
                    ((TextBox)control).Enabled = false;
            }

            // The measured-value selector starts on its first entry with an empty value, because
            // loading fills no measured value.
            cbParMerMeasValueSeznam.SelectedIndex = 0;
            tbParMerMeasValue.Text = "";

            SetPopisText(Texty.StrNacitamData);
            Application.DoEvents();

            // Same pattern as for appliances: T is reused, and the thread only posts
            // UpravitMerDokonceni to the UI thread.
            T = new Thread(UpravitMerVlakno);
            T.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            T.Start();
        }

        /// <summary>
        /// Zahájení načítání měření k úpravě
        /// </summary>
        private void UpravitMerVlakno()
        {
            // The work is queued onto the UI thread, which owns dgvMereni and the edit controls
            // that UpravitMerDokonceni uses.
            this.BeginInvoke((Action)(() =>
            {
                UpravitMerDokonceni();
            }));
        }

        /// <summary>
        /// Merges the selected measurements the same way as the appliance edit: the first record is
        /// the template, and each later record blanks the text fields where it differs. Date and
        /// the four result values are not compared, so the controls show those of the first loaded
        /// record. Ticking their check boxes then writes those values to every selected record.
        /// </summary>
        private void UpravitMerDokonceni()
        {
            List<int> tempIds = new List<int>();
            // přímý seznam ID
            foreach (DataGridViewRow row in dgvMereni.SelectedRows)
            {
                tempIds.Add((int)dgvMereni.Rows[row.Index].Cells["Id"].Value);
            }

            bool first = true;
            int count = 0;
            // This is replaced by the first loaded record. With no records, the controls show the
            // values of this newly constructed object.
            Mereni mereni = new Mereni();

            foreach (Mereni measAll in Sql.SelectMereniId(tempIds))
            {
                count++;

                if (first)
                {
                    mereni = measAll;
                    first = false;
                }
                else
                {
                    // As with appliances, a blanked field stays blank. Times "8:00", "8:00",
                    // "9:00" leave "8:00" after the second record and an empty string after the
                    // third.
                    if (measAll.Time != mereni.Time)
                        mereni.Time = "";

                    if (measAll.SortingKey != mereni.SortingKey)
                        mereni.SortingKey = "";

                    if (measAll.Note != mereni.Note)
                        mereni.Note = "";

                    if (measAll.TechName != mereni.TechName)
                        mereni.TechName = "";

                    if (measAll.TechSurname != mereni.TechSurname)
                        mereni.TechSurname = "";

                    if (measAll.TechLicence != mereni.TechLicence)
                        mereni.TechLicence = "";

                    if (measAll.TechPhone != mereni.TechPhone)
                        mereni.TechPhone = "";

                    if (measAll.TechEmail != mereni.TechEmail)
                        mereni.TechEmail = "";

                    if (measAll.DevName != mereni.DevName)
                        mereni.DevName = "";

                    if (measAll.DevSerialNumber != mereni.DevSerialNumber)
                        mereni.DevSerialNumber = "";

                    if (measAll.DevCalibration != mereni.DevCalibration)
                        mereni.DevCalibration = "";

                    if (measAll.DevValidity != mereni.DevValidity)
                        mereni.DevValidity = "";

                    if (measAll.DevNext != mereni.DevNext)
                        mereni.DevNext = "";

                    // Progress is reported every 100th record, measured against the number of
                    // selected measurement rows.
                    if (count % 100 == 0)
                        SetPopisText(count, dgvMereni.SelectedRows.Count,
                            string.Format(Texty.StrNacitamZaznamCnt, count, dgvMereni.SelectedRows.Count));
                }
            }

            // Date
            dtpParMerDate.Value = mereni.Date;
            // Time
            tbParMerTime.Text = mereni.Time;
            // ResultTotal
            cbParMerResultTotal.Text = ZakladniFce.VysledekZkouskyText(mereni.ResultTotal);
            // ResultVisual
            cbParMerResultVisual.Text = ZakladniFce.VysledekZkouskyText(mereni.ResultVisual);
            // ResultFunct
            cbParMerResultFunct.Text = ZakladniFce.VysledekZkouskyText(mereni.ResultFunct);
            // ResultMeas
            cbParMerResultMeas.Text = ZakladniFce.VysledekZkouskyText(mereni.ResultMeas);
            // SortingKey
            tbParMerSortingKey.Text = mereni.SortingKey;
            // Note
            tbParMerNote.Text = mereni.Note;
            // TechName
            tbParMerTechName.Text = mereni.TechName;
            // TechSurname
            tbParMerTechSurname.Text = mereni.TechSurname;
            // TechLicence
            tbParMerTechLicence.Text = mereni.TechLicence;
            // TechPhone
            tbParMerTechPhone.Text = mereni.TechPhone;
            // TechEmail
            tbParMerTechEmail.Text = mereni.TechEmail;
            // DevName
            tbParMerDevName.Text = mereni.DevName;
            // DevSerialNumber
            tbParMerDevSerialNumber.Text = mereni.DevSerialNumber;
            // DevCalibration
            tbParMerDevCalibration.Text = mereni.DevCalibration;
            // DevValidity
            tbParMerDevValidity.Text = mereni.DevValidity;
            // DevNext
            tbParMerDevNext.Text = mereni.DevNext;


            // zobrazení úprav
            tabControlMereni.Enabled = true;
            // Only the measurement tab is enabled here, because the click handler hid the main tab
            // rather than disabling it.
            SetPopisTextDokonceno(string.Format(Texty.StrDokoncenoZaznamyCnt, count, tempIds.Count));
        }

        private void ParSpotr_ZmenaStavu(object sender, EventArgs e)
        {
            // Shared handler for the appliance check boxes. The sender's Tag names the field, and
            // the box's checked state enables or disables that field's input.
            CheckBox checkBox = (CheckBox)sender;

            // Every check box using this handler needs a Tag, since ToString on a null Tag throws.
            // A Tag that matches no case changes nothing.
            switch (checkBox.Tag.ToString())
            {
                case "Name":
                    tbParSpotrName.Enabled = checkBox.Checked;
                    break;

                case "SerialNumber":
                    tbParSpotrSerialNumber.Enabled = checkBox.Checked;
                    break;

                case "Inventory":
                    tbParSpotrInventory.Enabled = checkBox.Checked;
                    break;

                case "Category":
                    cbParSpotrCategory.Enabled = checkBox.Checked;
                    break;

                case "EquipType":
                    cbParSpotrEquipType.Enabled = checkBox.Checked;
                    break;

                case "Connection":
                    cbParSpotrConnection.Enabled = checkBox.Checked;
                    break;

                case "MeasClass":
                    cbParSpotrMeasClass.Enabled = checkBox.Checked;
                    break;

                case "MeasGroup":
                    cbParSpotrMeasGroup.Enabled = checkBox.Checked;
                    break;

                case "SortingKey":
                    tbParSpotrSortingKey.Enabled = checkBox.Checked;
                    break;

                case "Note":
                    tbParSpotrNote.Enabled = checkBox.Checked;
                    break;

                case "Interval":
                    numParSpotrInterval.Enabled = checkBox.Checked;
                    break;

                case "CableLen":
                    numParSpotrCableLen.Enabled = checkBox.Checked;
                    break;

                case "CustName1":
                    tbParSpotrCustName1.Enabled = checkBox.Checked;
                    break;

                case "CustName2":
                    tbParSpotrCustName2.Enabled = checkBox.Checked;
                    break;

                case "CustName3":
                    tbParSpotrCustName3.Enabled = checkBox.Checked;
                    break;

                case "CustName4":
                    tbParSpotrCustName4.Enabled = checkBox.Checked;
                    break;

                case "CustName5":
                    tbParSpotrCustName5.Enabled = checkBox.Checked;
                    break;

                case "CustValue1":
                    tbParSpotrCustValue1.Enabled = checkBox.Checked;
                    break;

                case "CustValue2":
                    tbParSpotrCustValue2.Enabled = checkBox.Checked;
                    break;

                case "CustValue3":
                    tbParSpotrCustValue3.Enabled = checkBox.Checked;
                    break;

                case "CustValue4":
                    tbParSpotrCustValue4.Enabled = checkBox.Checked;
                    break;

                case "CustValue5":
                    tbParSpotrCustValue5.Enabled = checkBox.Checked;
                    break;

                // Archive is edited through a panel, so enabling or disabling the panel affects
                // both radio buttons inside it.
                case "Archive":
                    panelParSpotrArchive.Enabled = checkBox.Checked;
                    break;

                // The sequence is edited as a whole through its group box, which
                // btnUpravitSpotr_Click disabled when the edit started.
                case "Sequence":
                    gbParSpotrSequence.Enabled = checkBox.Checked;
                    break;
            }
        }

        private void ParMer_ZmenaStavu(object sender, EventArgs e)
        {
            // Same Tag-keyed scheme for the measurement check boxes: a null Tag throws and an
            // unknown one does nothing.
            CheckBox checkBox = (CheckBox)sender;

            switch (checkBox.Tag.ToString())
            {
                case "Date":
                    dtpParMerDate.Enabled = checkBox.Checked;
                    break;

                case "Time":
                    tbParMerTime.Enabled = checkBox.Checked;
                    break;

                case "ResultTotal":
                    cbParMerResultTotal.Enabled = checkBox.Checked;
                    break;

                case "ResultVisual":
                    cbParMerResultVisual.Enabled = checkBox.Checked;
                    break;

                case "ResultFunct":
                    cbParMerResultFunct.Enabled = checkBox.Checked;
                    break;

                case "ResultMeas":
                    cbParMerResultMeas.Enabled = checkBox.Checked;
                    break;

                // A single check box enables the whole measured-value group. This matches the
                // save, which writes only the one value chosen in that group.
                case "MeasValue":
                    gbParMerMeasValue.Enabled = checkBox.Checked;
                    break;

                case "SortingKey":
                    tbParMerSortingKey.Enabled = checkBox.Checked;
                    break;

                case "Note":
                    tbParMerNote.Enabled = checkBox.Checked;
                    break;

                // Technician and device fields are enabled as groups. This matches the save, which
                // writes each group in full under one check box.
                case "Tech":
                    gbParMerTech.Enabled = checkBox.Checked;
                    break;

                case "Dev":
                    gbParMerDev.Enabled = checkBox.Checked;
                    break;

                case "DevNext":
                    gbParMerDevNext.Enabled = checkBox.Checked;
                    break;
            }
        }
        #endregion

        #region Načtení
        private void btnNacistMer_Click(object sender, EventArgs e)
        {
            // Starts a full reload of the measurement grid. The main tab is disabled and the
            // current data dropped before the thread posts NacistMerDokonceni.
            SetPopisText(Texty.StrNacitamData);
            tabControlMain.Enabled = false;

            // The grid is detached from its data source before the MEASUREMENT table is cleared
            // and disposed. DoEvents lets pending messages run between these steps.
            dgvMereni.DataSource = null;
            dsUpravy.MEASUREMENT.Clear();
            Application.DoEvents();
            dsUpravy.MEASUREMENT.Dispose();
            Application.DoEvents();

            // As elsewhere, the thread in T only posts the loading method back to the UI thread.
            T = new Thread(NacistMerVlakno);
            T.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            T.Start();
        }

        /// <summary>
        /// Pomocné vlákno pro donačtení kompletní databáze
        /// </summary>
        private void NacistMerVlakno()
        {
            // BeginInvoke returns at once. NacistMerDokonceni runs when the UI thread next
            // processes messages, not while btnNacistMer_Click is still running.
            this.BeginInvoke((Action)(() =>
            {
                NacistMerDokonceni();
            }));
        }
        #endregion
    }
}

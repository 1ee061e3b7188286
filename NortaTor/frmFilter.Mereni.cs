/*
 * Loads the measurements of the selected appliances into the measurement grid and handles the
 * parameter, maintenance and export tabs of the filter form. NacistMerDokonceni takes the selected
 * appliance rows and fetches their measurements through Sql. It applies the optional measurement
 * filter and imports the matching rows into dsUpravy.MEASUREMENT with result texts and images,
 * then orders, labels and prunes the grid columns by profile flags. Printing and sending both turn
 * selected grid rows into TreeNode carriers with the reloaded object in Tag. SelectCnt remembers
 * the last shown selection count, and tabControlMain.Enabled doubles as a busy flag that mutes the
 * appliance selection handler.
 */
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NortaTor
{
    public partial class frmFilter : Form
    {
        // Metoda pro načtení dat do Datagridview Měření
        private void NacistMerDokonceni()
        {
            // spotrIds and spotrNames are filled in step from the same selected appliance rows, so
            // the same index in both lists refers to one appliance; the name lookup further down
            // relies on this pairing.
            List<Int32> spotrIds = new List<int>();
            List<string> spotrNames = new List<string>();
            foreach (DataGridViewRow r in dgvSpotrebic.SelectedRows)
            {
                spotrIds.Add((int)dgvSpotrebic.Rows[r.Index].Cells["Id"].Value);
                spotrNames.Add(dgvSpotrebic.Rows[r.Index].Cells["IdText"].Value.ToString());
            }

            Int32 idx = 0;
            // Result images are scaled for the form's DPI, and a measurement's result code is used
            // directly as an index into this list, so result code 2 picks the third image.
            List<byte[]> imgResult = new List<byte[]>(ZakladniFce.VysledekZkouskyByteNepruhledny(HighDpiHelper.AdjustControlGetDpiScale(this)));
            // Each returned measurement is either skipped by the filter or imported as one new row
            // of dsUpravy.MEASUREMENT.
            foreach (Mereni mrn in Sql.SelectMereniParent(spotrIds, true))
            {
                // With the checkbox off every measurement of the selected appliances is imported.
                // Text criteria compare lowercased values with Contains, so an empty box matches
                // every row and "abc" matches "xABCy". In each result combobox the last item means
                // no restriction: with four items, index 3 skips that check, while index 0 keeps
                // only rows whose code equals VysledekZkouskyInt of the shown text.
                if (cbPouzitFiltrMereni.Checked)
                {
                    // Posouzení filtru pro zobrazení rádků
                    // Technik
                    if (!mrn.TechSurname.ToLower().Contains(tbFiltrMerTechSurname.Text.ToLower()) ||
                        !mrn.TechLicence.ToLower().Contains(tbFiltrMerTechLicence.Text.ToLower()) ||
                        !mrn.DevName.ToLower().Contains(tbFiltrMerDevName.Text.ToLower()) ||
                        !mrn.DevCalibration.ToLower().Contains(tbFiltrMerDevCalibration.Text.ToLower()) ||
                        !mrn.SortingKey.ToLower().Contains(tbFiltrMerSortingKey.Text.ToLower()) ||
                        (cbFiltrMerResultTotal.SelectedIndex < cbFiltrMerResultTotal.Items.Count - 1 && mrn.ResultTotal != ZakladniFce.VysledekZkouskyInt(cbFiltrMerResultTotal.Text)) ||
                        (cbFiltrMerResultVisual.SelectedIndex < cbFiltrMerResultVisual.Items.Count - 1 && mrn.ResultVisual != ZakladniFce.VysledekZkouskyInt(cbFiltrMerResultVisual.Text)) ||
                        (cbFiltrMerResultFunct.SelectedIndex < cbFiltrMerResultFunct.Items.Count - 1 && mrn.ResultFunct != ZakladniFce.VysledekZkouskyInt(cbFiltrMerResultFunct.Text)) ||
                        (cbFiltrMerResultMeas.SelectedIndex < cbFiltrMerResultMeas.Items.Count - 1 && mrn.ResultMeas != ZakladniFce.VysledekZkouskyInt(cbFiltrMerResultMeas.Text)))
                        continue;
                    //Date
                    if (dtpFiltrMerDateOd.Checked)
                    {
                        // Only the date parts are compared, so the bound is inclusive: with the
                        // lower bound set to a day, a measurement at 23:59 on that same day still
                        // passes; an unchecked picker leaves this side open.
                        if (mrn.Date.Date < dtpFiltrMerDateOd.Value.Date)
                        {
                            continue;
                        }
                    }
                    if (dtpFiltrMerDateDo.Checked)
                    {
                        // The upper bound works the same way, so a measurement made at any time on
                        // the chosen last day is kept.
                        if (mrn.Date.Date > dtpFiltrMerDateDo.Value.Date)
                        {
                            continue;
                        }
                    }
                }

                // ImportRow copies the measurement's source row into the table; idx counts only
                // imported rows, so Rows[idx] is the row just added provided MEASUREMENT held no
                // rows when the loop began.
                dsUpravy.MEASUREMENT.ImportRow(mrn.OriginalniDataRow);

                // The appliance name is found by locating mrn.ParentId in spotrIds and taking the
                // name at the same position; if no id matches, EquipIdText keeps its imported
                // value.
                int i = 0;
                foreach (int spotrId in spotrIds)
                {
                    if (spotrId == mrn.ParentId)
                    {
                        dsUpravy.MEASUREMENT.Rows[idx]["EquipIdText"] = spotrNames[i];
                        break;
                    }
                    i++;
                }

                // Each of the four result codes gets both a readable text and an image in extra
                // columns, so the grid can show the icon next to its text.
                dsUpravy.MEASUREMENT.Rows[idx]["ResultTotalText"] = ZakladniFce.VysledekZkouskyText(mrn.ResultTotal);
                dsUpravy.MEASUREMENT.Rows[idx]["ResultVisualText"] = ZakladniFce.VysledekZkouskyText(mrn.ResultVisual);
                dsUpravy.MEASUREMENT.Rows[idx]["ResultFunctText"] = ZakladniFce.VysledekZkouskyText(mrn.ResultFunct);
                dsUpravy.MEASUREMENT.Rows[idx]["ResultMeasText"] = ZakladniFce.VysledekZkouskyText(mrn.ResultMeas);
                dsUpravy.MEASUREMENT.Rows[idx]["ResultTotalImg"] = imgResult[mrn.ResultTotal];
                dsUpravy.MEASUREMENT.Rows[idx]["ResultVisualImg"] = imgResult[mrn.ResultVisual];
                dsUpravy.MEASUREMENT.Rows[idx]["ResultFunctImg"] = imgResult[mrn.ResultFunct];
                dsUpravy.MEASUREMENT.Rows[idx]["ResultMeasImg"] = imgResult[mrn.ResultMeas];

                idx++;
            }


            // Each SetOrdinal moves one column to the next position, so the order of these calls
            // is the left-to-right order in the grid: EquipIdText goes to 0, Date to 1, Time to 2
            // and so on. Columns not named here, such as Id and ParentId, are pushed behind them.
            // The order is set before the table is bound below, so the generated grid columns
            // follow it.
            Int32 namePosition = 0;
            dsUpravy.MEASUREMENT.EquipIdTextColumn.SetOrdinal(namePosition++);   //posunout příslušný sloupec 'Název spotřebiče na 1. místo
            dsUpravy.MEASUREMENT.DateColumn.SetOrdinal(namePosition++);          //posunout příslušný sloupec 'Datum' na 2. místo
            dsUpravy.MEASUREMENT.TimeColumn.SetOrdinal(namePosition++);

            dsUpravy.MEASUREMENT.ResultTotalImgColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.ResultTotalTextColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.ResultVisualImgColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.ResultVisualTextColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.ResultFunctImgColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.ResultFunctTextColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.ResultMeasImgColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.ResultMeasTextColumn.SetOrdinal(namePosition++);

            dsUpravy.MEASUREMENT.TechNameColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.TechSurnameColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.TechLicenceColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.TechPhoneColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.TechEmailColumn.SetOrdinal(namePosition++);

            dsUpravy.MEASUREMENT.DevNameColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.DevSerialNumberColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.DevCalibrationColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.DevValidityColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.DevNextColumn.SetOrdinal(namePosition++);

            dsUpravy.MEASUREMENT.SortingKeyColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.NoteColumn.SetOrdinal(namePosition++);



            // Measured values follow the descriptive columns, grouped by kind; inserting a column
            // anywhere in this chain shifts every later position by one.
            dsUpravy.MEASUREMENT.RpeColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.Rpe10AColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.U10AColumn.SetOrdinal(namePosition++);

            dsUpravy.MEASUREMENT.IdifEqColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdifEqRColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdifEqPEColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdifEqPERColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdifExtColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdifTouchColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdifTouchRColumn.SetOrdinal(namePosition++);

            dsUpravy.MEASUREMENT.IdirEqColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirEqRColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirEqPEColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirEqPERColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirExtColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirTouchColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirTouchRColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirPatColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirPatRColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirPatBColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirWColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IdirWRColumn.SetOrdinal(namePosition++);

            dsUpravy.MEASUREMENT.IaltEqColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IaltEqPEColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IaltPatColumn.SetOrdinal(namePosition++);

            dsUpravy.MEASUREMENT.RisoM_PEColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.RisoAP_PEColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.RisoM_APColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.RisoM_PE250Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.RisoAP_PE250Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.RisoM_AP250Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.RisoM_PE100Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.RisoM_WColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.RisoW_PEColumn.SetOrdinal(namePosition++);

            dsUpravy.MEASUREMENT.IEqColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.IEqExtColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.UlineColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.PColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.PExtColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.SColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.SExtColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.UColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.Uo_VrmsColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.Uo_VppColumn.SetOrdinal(namePosition++);

            dsUpravy.MEASUREMENT.I60601EarthColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601EarthRColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601EarthNColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601EarthNRColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601TouchColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601TouchRColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601TouchNColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601TouchNRColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601TouchPEColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601TouchPERColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601PatColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601PatRColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601PatNColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601PatNRColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601PatPEColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601PatPERColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601MAP1Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601MAP1RColumn.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601MAP2Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.I60601MAP2RColumn.SetOrdinal(namePosition++);

            // Name and value columns alternate, so each user-defined measurement's name sits
            // directly left of its value.
            dsUpravy.MEASUREMENT.MeasName1Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.MeasValue1Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.MeasName2Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.MeasValue2Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.MeasName3Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.MeasValue3Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.MeasName4Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.MeasValue4Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.MeasName5Column.SetOrdinal(namePosition++);
            dsUpravy.MEASUREMENT.MeasValue5Column.SetOrdinal(namePosition++);

            // Binding generates one grid column per table column, named after it, which the
            // lookups by name below depend on. Id and ParentId stay in the grid but hidden,
            // because the print handler reads the Id cell of selected rows.
            dgvMereni.DataSource = dsUpravy.MEASUREMENT;
            dgvMereni.Columns["Id"].Visible = false;
            dgvMereni.Columns["ParentId"].Visible = false;
            // Frozen columns stay at the left while scrolling sideways, keeping the appliance name
            // and date visible next to any measured value.
            dgvMereni.Columns["EquipIdText"].Frozen = true;
            dgvMereni.Columns["Date"].Frozen = true;
            dgvMereni.Columns["EquipIdText"].HeaderText = Texty.StrIdText;
            dgvMereni.Columns["Date"].HeaderText = Texty.StrDate;
            dgvMereni.Columns["Time"].HeaderText = Texty.StrTime;
            // Widths set here are in unscaled pixels; the DPI step at the end of the method
            // multiplies them.
            dgvMereni.Columns["Time"].Width = 40;

            // Image columns get a dash as header and a narrow width, since they only carry the
            // result icon beside its text column.
            dgvMereni.Columns["ResultTotalImg"].HeaderText = "-";
            dgvMereni.Columns["ResultVisualImg"].HeaderText = "-";
            dgvMereni.Columns["ResultFunctImg"].HeaderText = "-";
            dgvMereni.Columns["ResultMeasImg"].HeaderText = "-";
            dgvMereni.Columns["ResultTotalImg"].Width = 20;
            dgvMereni.Columns["ResultVisualImg"].Width = 20;
            dgvMereni.Columns["ResultFunctImg"].Width = 20;
            dgvMereni.Columns["ResultMeasImg"].Width = 20;

            dgvMereni.Columns["ResultTotalText"].HeaderText = Texty.StrResultTotal;
            dgvMereni.Columns["ResultVisualText"].HeaderText = Texty.StrResultVisual;
            dgvMereni.Columns["ResultFunctText"].HeaderText = Texty.StrResultFunct;
            dgvMereni.Columns["ResultMeasText"].HeaderText = Texty.StrResultMeas;
            dgvMereni.Columns["SortingKey"].HeaderText = Texty.StrSortingKey;
            dgvMereni.Columns["Note"].HeaderText = Texty.StrNote;
            dgvMereni.Columns["TechName"].HeaderText = Texty.StrTechName;
            dgvMereni.Columns["TechName"].Width = 110;
            dgvMereni.Columns["TechSurname"].HeaderText = Texty.StrTechSurname;
            dgvMereni.Columns["TechSurname"].Width = 110;
            dgvMereni.Columns["TechLicence"].HeaderText = Texty.StrTechLicence;
            dgvMereni.Columns["TechPhone"].HeaderText = Texty.StrPhone;
            dgvMereni.Columns["TechEmail"].HeaderText = "Email";
            dgvMereni.Columns["DevName"].HeaderText = Texty.StrDevName;
            dgvMereni.Columns["DevSerialNumber"].HeaderText = Texty.StrDevSerialNumber;
            dgvMereni.Columns["DevCalibration"].HeaderText = Texty.StrDevCalibration;
            dgvMereni.Columns["DevValidity"].HeaderText = Texty.StrDevValidity;
            dgvMereni.Columns["DevNext"].HeaderText = Texty.StrDevNext;

            dgvMereni.Columns["U10A"].HeaderText = "ΔU10A";

            // Columns.Remove takes a column out of the grid only; its data stay in
            // dsUpravy.MEASUREMENT. Each group of columns is removed when its profile flag is off,
            // so one profile setting hides the whole group.
            if (!XML.NactiXMLProfil().FilterWeld)
            {
                dgvMereni.Columns.Remove("RisoM_W");
                dgvMereni.Columns.Remove("RisoW_PE");
                dgvMereni.Columns.Remove("IdirW");
                dgvMereni.Columns.Remove("IdirWR");
                dgvMereni.Columns.Remove("Uo_Vrms");
                dgvMereni.Columns.Remove("Uo_Vpp");
            }
            // When this profile flag is off, the grid drops the group of columns listed below.
            if (!XML.NactiXMLProfil().FilterMedi)
            {
                dgvMereni.Columns.Remove("RisoAP_PE");
                dgvMereni.Columns.Remove("RisoAP_PE250");
                dgvMereni.Columns.Remove("RisoM_AP");
                dgvMereni.Columns.Remove("RisoM_AP250");
                dgvMereni.Columns.Remove("IaltEqPE");
                dgvMereni.Columns.Remove("IaltPat");
                dgvMereni.Columns.Remove("IdirEqPE");
                dgvMereni.Columns.Remove("IdirEqPER");
                dgvMereni.Columns.Remove("IdirPat");
                dgvMereni.Columns.Remove("IdirPatR");
                dgvMereni.Columns.Remove("IdirPatB");
                dgvMereni.Columns.Remove("IdifEqPE");
                dgvMereni.Columns.Remove("IdifEqPER");
            }
            // All twenty I60601 columns, values and their R variants, are dropped together when
            // this profile flag is off.
            if (!XML.NactiXMLProfil().FilterMedi60601)
            {
                dgvMereni.Columns.Remove("I60601Earth");
                dgvMereni.Columns.Remove("I60601EarthR");
                dgvMereni.Columns.Remove("I60601EarthN");
                dgvMereni.Columns.Remove("I60601EarthNR");
                dgvMereni.Columns.Remove("I60601Touch");
                dgvMereni.Columns.Remove("I60601TouchR");
                dgvMereni.Columns.Remove("I60601TouchN");
                dgvMereni.Columns.Remove("I60601TouchNR");
                dgvMereni.Columns.Remove("I60601TouchPE");
                dgvMereni.Columns.Remove("I60601TouchPER");
                dgvMereni.Columns.Remove("I60601Pat");
                dgvMereni.Columns.Remove("I60601PatR");
                dgvMereni.Columns.Remove("I60601PatN");
                dgvMereni.Columns.Remove("I60601PatNR");
                dgvMereni.Columns.Remove("I60601PatPE");
                dgvMereni.Columns.Remove("I60601PatPER");
                dgvMereni.Columns.Remove("I60601MAP1");
                dgvMereni.Columns.Remove("I60601MAP1R");
                dgvMereni.Columns.Remove("I60601MAP2");
                dgvMereni.Columns.Remove("I60601MAP2R");
            }
            // The five user measurement name and value pairs are dropped together when user
            // measurements are off in the profile.
            if (!XML.NactiXMLProfil().FilterUserMeas)
            {
                dgvMereni.Columns.Remove("MeasName1");
                dgvMereni.Columns.Remove("MeasName2");
                dgvMereni.Columns.Remove("MeasName3");
                dgvMereni.Columns.Remove("MeasName4");
                dgvMereni.Columns.Remove("MeasName5");
                dgvMereni.Columns.Remove("MeasValue1");
                dgvMereni.Columns.Remove("MeasValue2");
                dgvMereni.Columns.Remove("MeasValue3");
                dgvMereni.Columns.Remove("MeasValue4");
                dgvMereni.Columns.Remove("MeasValue5");
            }

            // Sorting by appliance name groups each appliance's measurements together, whatever
            // order they were imported in.
            dgvMereni.Sort(dgvMereni.Columns["EquipIdText"], ListSortDirection.Ascending);

            // After the sort the selection is cleared and the first row is selected and scrolled
            // into view, so the status shows one selected row; with no rows nothing is selected
            // and the count is zero.
            dgvMereni.ClearSelection();
            if (dgvMereni.Rows.Count > 0)
            {
                dgvMereni.Rows[0].Selected = true;
                dgvMereni.CurrentCell = dgvMereni[0, 0];
                dgvMereni.FirstDisplayedScrollingRowIndex = 0;
            }

            // Column widths are scaled once by the DPI factor, and the 1.001 threshold skips the
            // loop at a factor of 1. At 1.5 the 20-pixel image columns become 30 and the 110-pixel
            // technician columns 165.
            float dpi = HighDpiHelper.AdjustControlGetDpiScale(this);
            if (dpi > 1.001)
            {
                foreach (DataGridViewColumn column in dgvMereni.Columns)
                {
                    column.Width = (int)(column.Width * dpi);
                }
            }

            // The status count and SelectCnt are refreshed before the tabs are enabled; while
            // tabControlMain is disabled, dgvSpotrebic_SelectionChanged ignores selection changes.
            ShowDokoncenoMereniCntVyber();
            tabControlMain.Enabled = true;
            dgvMereni.Focus();
        }

        // Metody pro záložku Parametry spotřebiče
        #region Parametry spotřebiče

        private void cbParMerTechSeznam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combobox index counts only technicians without NotShow, so the list is rebuilt
            // with the same filter to map it back. This holds only if the combobox was filled from
            // the profile list in the same order and with the same filter. Example: A (NotShow), B
            // and C show as B and C, and index 0 picks B.
            List<TTechnik> seznamTechniku = new List<TTechnik>();
            if (cbParMerTechSeznam.SelectedIndex > -1)
            {
                foreach (TTechnik techTemp in XML.NactiXMLProfil().SeznamTechniku)
                {
                    if (!techTemp.NotShow)
                        seznamTechniku.Add(techTemp);
                }

                tbParMerTechName.Text = seznamTechniku[cbParMerTechSeznam.SelectedIndex].Name;
                tbParMerTechSurname.Text = seznamTechniku[cbParMerTechSeznam.SelectedIndex].Surname;
                tbParMerTechLicence.Text = seznamTechniku[cbParMerTechSeznam.SelectedIndex].Licence;
                tbParMerTechPhone.Text = seznamTechniku[cbParMerTechSeznam.SelectedIndex].Phone;
                tbParMerTechEmail.Text = seznamTechniku[cbParMerTechSeznam.SelectedIndex].Email;
                // Resetting to -1 lets the same technician be picked again and still raise
                // SelectedIndexChanged; the reset raises the event once more, which the check for
                // > -1 ignores.
                cbParMerTechSeznam.SelectedIndex = -1;
            }
        }

        private void cbParMerDevSeznam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the technician list, the index points straight into SeznamPristroju with no
            // filtering; the reset to -1 below lets the same device be chosen again.
            if (cbParMerDevSeznam.SelectedIndex > -1)
            {
                tbParMerDevName.Text = XML.NactiXMLProfil().SeznamPristroju[cbParMerDevSeznam.SelectedIndex].Name;
                tbParMerDevSerialNumber.Text = XML.NactiXMLProfil().SeznamPristroju[cbParMerDevSeznam.SelectedIndex].SerialNumber;
                tbParMerDevCalibration.Text = XML.NactiXMLProfil().SeznamPristroju[cbParMerDevSeznam.SelectedIndex].Calibration;
                tbParMerDevValidity.Text = XML.NactiXMLProfil().SeznamPristroju[cbParMerDevSeznam.SelectedIndex].Validity;
                cbParMerDevSeznam.SelectedIndex = -1;
            }
        }

        private void cbParMerDevNextSeznam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbParMerDevNextSeznam.SelectedIndex > -1)
            {
                // Each added device goes on its own line; the newline is left out when the box is
                // empty, so the text does not start with a blank line.
                if (tbParMerDevNext.Text != "")
                {
                    tbParMerDevNext.Text += Environment.NewLine;
                }
                // One entry is appended as the name, a space, then serial number, calibration and
                // validity separated by "; ".
                tbParMerDevNext.Text += XML.NactiXMLProfil().SeznamPristroju[cbParMerDevNextSeznam.SelectedIndex].Name + " "
                                            + XML.NactiXMLProfil().SeznamPristroju[cbParMerDevNextSeznam.SelectedIndex].SerialNumber + "; "
                                            + XML.NactiXMLProfil().SeznamPristroju[cbParMerDevNextSeznam.SelectedIndex].Calibration + "; "
                                            + XML.NactiXMLProfil().SeznamPristroju[cbParMerDevNextSeznam.SelectedIndex].Validity;
                // Setting Text in code is not limited by MaxLength, which only restricts typing,
                // so the length is checked here. With MaxLength 200 and 230 characters, the text
                // is cut to its first 200 and an error names the limit.
                if (tbParMerDevNext.TextLength > tbParMerDevNext.MaxLength)
                {
                    tbParMerDevNext.Text = tbParMerDevNext.Text.Remove(tbParMerDevNext.MaxLength);
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrPrekroceniPoctuZnaku, tbParMerDevNext.MaxLength.ToString());
                }
                cbParMerDevNextSeznam.SelectedIndex = -1;
            }
        }

        private void btnParSpotrSeqAdd_Click(object sender, EventArgs e)
        {
            // The sequence dialog is not opened when the profile holds no sequences; an info
            // message is shown instead.
            if (XML.NactiXMLProfil().SeznamPostupu.Count == 0)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadnePostupy);
                return;
            }
            frmSequences postupy = new frmSequences();
            // Only OK changes the list: it is cleared first so it holds exactly the items of the
            // chosen sequence, while Cancel leaves the current items in place.
            if (postupy.ShowDialog() == DialogResult.OK)
            {
                TPostup vybranyPostup = postupy.VybranyPostup;
                lboxParSpotrSequence.Items.Clear();
                foreach (string vSequence in vybranyPostup.ItemsList)
                {
                    lboxParSpotrSequence.Items.Add(vSequence);
                }
            }
        }

        private void btnParSpotrSeqClear_Click(object sender, EventArgs e)
        {
            lboxParSpotrSequence.Items.Clear();
        }
        #endregion


        // Metody pro záložku Údržba & export 
        #region Údržba & export

        private void tabPageUprSpotrebic_Click(object sender, EventArgs e)
        {
            // Clicking the page area moves focus to the page itself.
            tabPageUprSpotrebic.Select();
        }

        private void tabPageUprMereni_Click(object sender, EventArgs e)
        {
            tabPageUprMereni.Select();
        }

        private void TiskSpotrebicMereni_Click(object sender, EventArgs e)
        {
            // One handler serves two buttons, told apart by their Tag, "spotrebic" for appliances
            // and "mereni" for measurements. Each needs at least one selected row in its own grid
            // before the print dialog opens.
            Button btn = (Button)sender;
            if (btn.Tag.ToString() == "spotrebic" && dgvSpotrebic.SelectedRows.Count == 0)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadnySpotrebic);
                return;
            }
            else if (btn.Tag.ToString() == "mereni" && dgvMereni.SelectedRows.Count == 0)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadneMereni);
                return;
            }

            try
            {
                using frmTisk frmTisk = new frmTisk();
                // The print dialog is shown again after each print run, and the loop ends only on
                // Cancel or an exception; the using declaration disposes the form when the method
                // leaves. A result other than Cancel or Retry prints without fastTemplateFind.
                while (true)
                {
                    bool fastTemplateFind = false;
                    DialogResult ret = frmTisk.ShowDialog();
                    if (ret == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (ret == DialogResult.Retry)
                    {
                        fastTemplateFind = true; // Okamžité zobrazení tiskárny a preview
                    }

                    // Tabs are disabled while data are loaded and printed, which also mutes the
                    // appliance selection handler; they are enabled again once SpustitTisk
                    // returns.
                    tabControlMain.Enabled = false;
                    SetPopisText(Texty.StrNacitamData);

                    //hledání vybraných prvků a vytvoření TreeNode
                    List<TreeNode> vybraneUzly = new List<TreeNode>();
                    // Only ids are taken from the grid. The full objects are reloaded through Sql,
                    // and each is wrapped in a TreeNode whose Tag holds the object and whose Name
                    // holds its node text, the form VybranePolozky takes.
                    List<Int32> idVyber = new List<int>();
                    if (btn.Tag.ToString() == "spotrebic")
                    {
                        foreach (DataGridViewRow r in dgvSpotrebic.SelectedRows)
                        {
                            idVyber.Add((int)dgvSpotrebic.Rows[r.Index].Cells["Id"].Value);
                        }
                        foreach (Spotrebic spotrTemp in Sql.SelectSpotrebicId(idVyber))
                        {
                            TreeNode tempTreeNode = new TreeNode();
                            tempTreeNode.Tag = spotrTemp;
                            tempTreeNode.Name = spotrTemp.NodeText;
                            vybraneUzly.Add(tempTreeNode);
                        }
                    }
                    else if (btn.Tag.ToString() == "mereni")
                    {
                        foreach (DataGridViewRow r in dgvMereni.SelectedRows)
                        {
                            idVyber.Add((int)dgvMereni.Rows[r.Index].Cells["Id"].Value);
                        }
                        foreach (Mereni mrnTemp in Sql.SelectMereniId(idVyber))
                        {
                            TreeNode tempTreeNode = new TreeNode
                            {
                                Tag = mrnTemp,
                                Name = mrnTemp.NodeText
                            };
                            vybraneUzly.Add(tempTreeNode);
                        }
                    }

                    // Print settings are read from Nastaveni on every pass and handed over
                    // together with the nodes, Sql and the demo flag.
                    VybranePolozky vybrPol = new VybranePolozky(vybraneUzly,
                                                                Sql,
                                                                Nastaveni.GetTiskMeasAll(),
                                                                Nastaveni.GetTiskArchive(),
                                                                Nastaveni.GetTiskSortByTree(),
                                                                IsDEMOVERSION);

                    SetPopisTextDokonceno("");
                    // The data file name is passed without its extension, together with the temp
                    // file supplier.
                    frmMain.SpustitTisk(Sql, vybrPol, fastTemplateFind, SouborData.TempFileSupplier, Path.GetFileNameWithoutExtension(SouborData.ISD_ISVFile));
                    tabControlMain.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading or printing ends the loop, shows its message and
                // enables the tabs again, so the form can still be closed.
                tabControlMain.Enabled = true;
                MessageBox.Show(ex.Message);
            }
        }

        private void panelFiltrSpotrebic_Click(object sender, EventArgs e)
        {
            // Clicking the empty panel area puts the cursor into the first appliance filter box.
            tbFiltrSpotrIdText.Select();
        }

        private void panelFiltrMereni_Click(object sender, EventArgs e)
        {
            // The same applies to the measurement filter panel, whose first box is the technician
            // surname.
            tbFiltrMerTechSurname.Select();
        }

        /// <summary>
        /// The same TreeNode list as for printing is built from the selected appliances and handed
        /// to the send dialog together with Sql and the customer's company.
        /// </summary>
        private void btnOdeslatSpotr_Click(object sender, EventArgs e)
        {
            //hledání vybraných prvků a vytvoření TreeNode
            List<TreeNode> vybraneUzly = new List<TreeNode>();
            List<Int32> idVyber = new List<int>();
            foreach (DataGridViewRow r in dgvSpotrebic.SelectedRows)
            {
                idVyber.Add((int)dgvSpotrebic.Rows[r.Index].Cells["Id"].Value);
            }
            foreach (Spotrebic spotrTemp in Sql.SelectSpotrebicId(idVyber))
            {
                TreeNode tempTreeNode = new TreeNode();
                tempTreeNode.Tag = spotrTemp;
                tempTreeNode.Name = spotrTemp.NodeText;
                vybraneUzly.Add(tempTreeNode);
            }

            frmSendData sendForm = new frmSendData();
            sendForm.IsDEMO = IsDEMOVERSION;
            sendForm.VybraneUzly = vybraneUzly;
            sendForm.Sql = Sql;
            sendForm.Zakaznik = Sql.SelectZakaznik().Company;
            sendForm.Umisteni = Texty.StrVychoziUmisteni;
            sendForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            sendForm.Dispose();
        }

        #endregion Údržba & export

        private void btnSetExpRev_Click(object sender, EventArgs e)
        {
            // Clears both last-revision bounds and the next-revision lower bound, then sets the
            // upper bound to now plus AutomaticExpRevDays. With 30 days, every appliance whose
            // next revision falls before that date matches, overdue ones included; only the
            // controls are set here.
            dtpFiltrSpotrLastRevOd.Checked = false;
            dtpFiltrSpotrLastRevDo.Checked = false;
            dtpFiltrSpotrNextRevOd.Checked = false;
            dtpFiltrSpotrNextRevDo.Checked = true;
            dtpFiltrSpotrNextRevDo.Value = DateTime.Now.AddDays(XML.NactiXMLProfil().AutomaticExpRevDays);
        }

        /// <summary>
        /// Metoda pro zobrazení počtu vybraných a všech záznamů spotřebičů
        /// </summary>
        private void ShowDokoncenoSpotrebiceCntVyber()
        {
            // The status shows selected and total rows, for example 3 of 120, and SelectCnt keeps
            // the selected count for the change check in dgvSpotrebic_SelectionChanged.
            SetPopisTextDokonceno(string.Format(Texty.StrDokoncenoZaznamyCntVyber, dgvSpotrebic.SelectedRows.Count, dgvSpotrebic.Rows.Count));
            SelectCnt = dgvSpotrebic.SelectedRows.Count;
        }

        /// <summary>
        /// Metoda pro zobrazení počtu vybraných a všech záznamů měření
        /// </summary>
        private void ShowDokoncenoMereniCntVyber()
        {
            SetPopisTextDokonceno(string.Format(Texty.StrDokoncenoZaznamyCntVyber, dgvMereni.SelectedRows.Count, dgvMereni.Rows.Count));
            // SelectCnt is shared with the appliance counter, so it holds whichever grid's count
            // was shown last.
            SelectCnt = dgvMereni.SelectedRows.Count;
        }

        private void dgvSpotrebic_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes raised while the tabs are disabled, such as during loading or
            // printing, are ignored.
            if (!tabControlMain.Enabled)
            {
                return;
            }
            // The status is only rewritten when the count differs from the one last shown, so
            // moving a single selected row from one row to another leaves it alone.
            if (SelectCnt != dgvSpotrebic.SelectedRows.Count)
                ShowDokoncenoSpotrebiceCntVyber();
        }
    }
}

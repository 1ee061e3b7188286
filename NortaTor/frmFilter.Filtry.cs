/*
 * Handles the filter form's events: grid selection changes, resets of the appliance and
 * measurement filter controls, and the checkbox that gates the interval input. Selection changes
 * call ShowDokoncenoMereniCntVyber only while tabControlMain is enabled and the selected row count
 * differs from SelectCnt. Dispose releases the designer's components before the base form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataLayer;

namespace NortaTor
{
    public partial class frmFilter : Form
    {
        private void dgvMereni_SelectionChanged(object sender, EventArgs e)
        {
            if (!tabControlMain.Enabled) return;

            // Comparing against the stored SelectCnt skips the refresh when the row count is
            // unchanged, for example when 3 rows are selected both before and after the event.
            if (SelectCnt != dgvMereni.SelectedRows.Count)
            {
                ShowDokoncenoMereniCntVyber();
            }
        }

        private void btnResetFiltrSpotrebic_Click(object sender, EventArgs e)
        {
            tbFiltrSpotrIdText.Text = "";
            tbFiltrSpotrName.Text = "";
            tbFiltrSpotrSerialNumber.Text = "";
            tbFiltrSpotrInventory.Text = "";
            tbFiltrSpotrCategory.Text = "";
            tbFiltrSpotrEquipType.Text = "";
            tbFiltrSpotrConnection.Text = "";
            tbFiltrSpotrMeasClass.Text = "";
            tbFiltrSpotrMeasGroup.Text = "";
            tbFiltrSpotrSortingKey.Text = "";

            dtpFiltrSpotrLastRevOd.Value = DateTime.Now;
            dtpFiltrSpotrLastRevOd.Checked = false;
            dtpFiltrSpotrLastRevDo.Value = DateTime.Now;
            dtpFiltrSpotrLastRevDo.Checked = false;

            dtpFiltrSpotrNextRevOd.Value = DateTime.Now;
            dtpFiltrSpotrNextRevOd.Checked = false;
            dtpFiltrSpotrNextRevDo.Value = DateTime.Now;
            dtpFiltrSpotrNextRevDo.Checked = false;

            // If the box was checked, unchecking it raises chbFiltrSpotrInterval_CheckedChanged,
            // which disables the interval input.
            chbFiltrSpotrInterval.Checked = false;
            // The value 12 must lie within the control's Minimum and Maximum, or the NumericUpDown
            // setter throws.
            numFiltrSpotrInterval.Value = 12;

            // Count - 1 selects the last item. With an empty list it is -1, which clears the
            // selection instead of failing.
            cbFiltrSpotrResult.SelectedIndex = cbFiltrSpotrResult.Items.Count - 1;
        }

        private void btnResetFiltrMereni_Click(object sender, EventArgs e)
        {
            tbFiltrMerTechSurname.Text = "";
            tbFiltrMerTechLicence.Text = "";
            tbFiltrMerDevName.Text = "";
            tbFiltrMerDevCalibration.Text = "";
            tbFiltrMerSortingKey.Text = "";

            dtpFiltrMerDateOd.Value = DateTime.Now;
            dtpFiltrMerDateOd.Checked = false;
            dtpFiltrMerDateDo.Value = DateTime.Now;
            dtpFiltrMerDateDo.Checked = false;

            cbFiltrMerResultTotal.SelectedIndex = cbFiltrMerResultTotal.Items.Count - 1;
            cbFiltrMerResultVisual.SelectedIndex = cbFiltrMerResultVisual.Items.Count - 1;
            cbFiltrMerResultFunct.SelectedIndex = cbFiltrMerResultFunct.Items.Count - 1;
            cbFiltrMerResultMeas.SelectedIndex = cbFiltrMerResultMeas.Items.Count - 1;
        }

        private void chbFiltrSpotrInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (chbFiltrSpotrInterval.Checked)
            {
                numFiltrSpotrInterval.Enabled = true;
            }
            else
            {
                numFiltrSpotrInterval.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The managed components are released only on an explicit Dispose, not on a finalizer
            // call where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

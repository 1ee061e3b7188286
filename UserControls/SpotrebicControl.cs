/*
 * A WinForms editor that shows one Spotrebic item, lets the user edit it, and hands the result to
 * its host through events. Setting the Spotrebic property fills the controls via ReloadData. Every
 * edit passes through element_TextChanged, which enables Save and notifies the host. Saving first
 * asks the host through SpotrebicUnikatniIdText whether to proceed, then DownloadData writes the
 * controls back into that same item object before SpotrebicSaveClicked is raised. The combo box
 * choices come from an XML profile loaded in the constructor and refilled whenever the profile
 * raises PropertyChanged.
 */
using System;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Polozky;
using System.Text.RegularExpressions;

namespace UserControls
{

    public partial class SpotrebicControl : UserControl
    {
        /// <summary>
        /// Raised after DownloadData, carrying the item already updated from the controls.
        /// </summary>
        public event SpotrebicSaveClickedDelegate SpotrebicSaveClicked;
        public event SpotrebicEscapeClickedDelegate SpotrebicEscapeClicked;
        public event SpotrebicReturnSqlDelegate SpotrebicReturnSql;
        /// <summary>
        /// The host's veto on saving: a false return stops the save and leaves Save enabled, and
        /// with no handler the save always proceeds.
        /// </summary>
        public event SpotrebicUnikatniIdTextDelegate SpotrebicUnikatniIdText;
        public event EventHandler SpotrebicAddSequenceClicked;
        public event EventHandler SpotrebicElementChanged;
        private Spotrebic spotrebic = null;
        private XML XMLProfil = null;
        #region properties

        public Spotrebic Spotrebic
        {
            get
            {
                return spotrebic;
            }
            set
            {
                // Assigning an item reloads every control and leaves Save disabled, so unsaved
                // edits to the previous item are dropped from the screen.
                spotrebic = value;
                ReloadData();
            }
        }
        /// <summary>
        /// Write-only; btnSave_Click later adds each newly saved name to this suggestion list.
        /// </summary>
        public AutoCompleteStringCollection Naseptavac {
            set {
                tbName.AutoCompleteCustomSource = value;
            }
        }
        public bool UpravitEnable
        {
            get
            {
                return btnSave.Enabled;
            }
            set {
                btnSave.Enabled = value;
            }
        }

        #endregion
        public SpotrebicControl()
        {
            InitializeComponent();
            spotrebic = new Spotrebic();
            XMLProfil = XML.NactiXMLProfil();
            // Subscribing before the first fill means later profile changes also refresh the combo
            // lists.
            XMLProfil.PropertyChanged += ReloadXMLData;
            ReloadXMLData();
        }
        #region reload, download data 
        private void ReloadData()
        {
            tbIdText.Text = Spotrebic.IdText;
            tbName.Text = Spotrebic.Name;
            tbSerialNumber.Text = Spotrebic.SerialNumber;
            tbInventory.Text = Spotrebic.Inventory;
            cbCategory.Text = Spotrebic.Category;
            cbEquipType.Text = Spotrebic.EquipType;
            cbConnection.Text = Spotrebic.Connection;
            cbMeasClass.Text = Spotrebic.MeasClass;
            cbMeasGroup.Text = Spotrebic.MeasGroup;
            dtpLastRev.Value = Spotrebic.LastRev.Date;
            dtpNextRev.Value = Spotrebic.GetNextRevision().Date;
            chbAutoRev.Checked = Spotrebic.AutoRev;
            // NumericUpDown throws if Value falls outside its 0..99 range, so Interval and
            // CableLen are clamped first, and the clamped value is written back into the item
            // itself, e.g. Interval 120 becomes 99.
            if (spotrebic.Interval < 0)
            {
                spotrebic.Interval = 0;
            }
            else if (spotrebic.Interval > 99)
            {
                spotrebic.Interval = 99;
            }
            
            if(spotrebic.CableLen < 0)
            {
                spotrebic.CableLen = 0;
            }
            else if(spotrebic.CableLen > 99)
            {
                spotrebic.CableLen = 99;
            }
            
            // Setting the interval runs numInterval_ValueChanged, and because AutoRev was already
            // set above, with AutoRev on the shown next date is recomputed as LastRev plus
            // Interval months, replacing the value taken from GetNextRevision.
            numInterval.Value = Spotrebic.Interval;
            numCableLen.Value = Spotrebic.CableLen;
            tbSortingKey.Text = Spotrebic.SortingKey;
            tbNote.Text = Spotrebic.Note;

            // custom
            tbCustName1.Text = Spotrebic.CustName1;
            tbCustName2.Text = Spotrebic.CustName2;
            tbCustName3.Text = Spotrebic.CustName3;
            tbCustName4.Text = Spotrebic.CustName4;
            tbCustName5.Text = Spotrebic.CustName5;

            tbCustValue1.Text = Spotrebic.CustValue1;
            tbCustValue2.Text = Spotrebic.CustValue2;
            tbCustValue3.Text = Spotrebic.CustValue3;
            tbCustValue4.Text = Spotrebic.CustValue4;
            tbCustValue5.Text = Spotrebic.CustValue5;
            // custom konec
            chbArchive.Checked = Spotrebic.Archive;
            lboxSequence.Items.Clear();
            // Sequence is stored comma-separated; empty pieces are skipped, so "" gives an empty
            // list and "a,,b" gives a and b.
            foreach (string item in Spotrebic.Sequence.Split(','))
            {
                if(item != "")
                    lboxSequence.Items.Add(item);
            }
            // Each control assignment above fired element_TextChanged and enabled Save, so it is
            // disabled only after all of them.
            btnSave.Enabled = false;
        }
        private void DownloadData()
        {
            // Save is disabled first; ProcessCmdKey reads this disabled state to tell that an F12
            // save actually went through.
            btnSave.Enabled = false;
            Spotrebic.IdText = tbIdText.Text;
            Spotrebic.Name = tbName.Text;
            Spotrebic.SerialNumber = tbSerialNumber.Text;
            Spotrebic.Inventory = tbInventory.Text;
            Spotrebic.Category = cbCategory.Text;
            Spotrebic.EquipType = cbEquipType.Text;
            Spotrebic.Connection = cbConnection.Text;
            Spotrebic.MeasClass = cbMeasClass.Text;
            Spotrebic.MeasGroup = cbMeasGroup.Text;
            Spotrebic.LastRev = dtpLastRev.Value.Date;
            // Unlike LastRev, the next-revision value is passed on without taking .Date.
            Spotrebic.SetNextRevision(dtpNextRev.Value);
            Spotrebic.AutoRev = chbAutoRev.Checked;
            Spotrebic.Interval = numInterval.Value;
            Spotrebic.CableLen = numCableLen.Value;
            Spotrebic.SortingKey = tbSortingKey.Text;
            Spotrebic.Note = tbNote.Text;
            
            // custom
            Spotrebic.CustName1 = tbCustName1.Text;
            Spotrebic.CustName2 = tbCustName2.Text;
            Spotrebic.CustName3 = tbCustName3.Text;
            Spotrebic.CustName4 = tbCustName4.Text;
            Spotrebic.CustName5 = tbCustName5.Text;

            Spotrebic.CustValue1 = tbCustValue1.Text;
            Spotrebic.CustValue2 = tbCustValue2.Text;
            Spotrebic.CustValue3 = tbCustValue3.Text;
            Spotrebic.CustValue4 = tbCustValue4.Text;
            Spotrebic.CustValue5 = tbCustValue5.Text;
            // custom konec

            Spotrebic.Archive = chbArchive.Checked;
            System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
            foreach (var item in lboxSequence.Items)
            {
                items.Add(item.ToString());
            }
            // Turned back into the stored string form that ReloadData later splits on commas.
            Spotrebic.Sequence = Spotrebic.SequenceListToString(items);
        }
        #endregion
        #region save button pressed
        public void btnSave_Click(object sender, EventArgs e)
        {
            bool uloz = true;
            if (SpotrebicUnikatniIdText != null)
            {
                uloz = SpotrebicUnikatniIdText(tbIdText.Text, spotrebic.Id);
            }
            if (uloz)
            {
                DownloadData();
                if (SpotrebicSaveClicked != null)
                {
                    SpotrebicSaveClicked(this, Spotrebic);
                }
                // Remembers a new name so it is suggested the next time one is typed.
                if (!tbName.AutoCompleteCustomSource.Contains(tbName.Text))
                {
                    tbName.AutoCompleteCustomSource.Add(tbName.Text);
                }
            }
        }
        #endregion
        #region XMLProfil
        private void ReloadXMLData()
        {
            // Clearing first keeps a repeated reload from duplicating entries.
            cbCategory.Items.Clear();
            cbEquipType.Items.Clear();
            cbConnection.Items.Clear();
            cbMeasClass.Items.Clear();
            cbMeasGroup.Items.Clear();

            // "@#@" contains no regex metacharacters, so it splits on that literal text: "A@#@B"
            // gives A and B, and an empty profile value gives one empty entry.
            foreach (string item in Regex.Split(XMLProfil.Category, "@#@"))
            {
                cbCategory.Items.Add(item);
            }

            foreach (string item in Regex.Split(XMLProfil.EquipType, "@#@"))
            {
                cbEquipType.Items.Add(item);
            }

            foreach (string item in Regex.Split(XMLProfil.Connection, "@#@"))
            {
                cbConnection.Items.Add(item);
            }

            foreach (string item in Regex.Split(XMLProfil.MeasClass, "@#@"))
            {
                cbMeasClass.Items.Add(item);
            }

            foreach (string item in Regex.Split(XMLProfil.MeasGroup, "@#@"))
            {
                cbMeasGroup.Items.Add(item);
            }
        }
        #endregion

        /// <summary>
        /// Shared change handler for nearly every input, wired up in the designer.
        /// </summary>
        private void element_TextChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
            // An empty id text keeps Save disabled regardless of other edits.
            if (tbIdText.Text == "")
            {
                btnSave.Enabled = false;
            }
            if (SpotrebicElementChanged != null)
            {
                SpotrebicElementChanged(sender, e);
            }
        }

        private void chbAutoRev_CheckedChanged(object sender, EventArgs e)
        {
            // With AutoRev on, the interval drives the next date and the date picker is locked;
            // with it off, the next date is entered by hand and the interval is locked.
            if (chbAutoRev.Checked)
            {
                numInterval.Enabled = true;
                dtpNextRev.Enabled = false;
            }
            else
            {
                numInterval.Enabled = false;
                dtpNextRev.Enabled = true;
            }
            element_TextChanged(sender, e);
        }

        private void numInterval_ValueChanged(object sender, EventArgs e)
        {
            // Also wired to dtpLastRev, so changing either the last date or the interval
            // recomputes the next date, e.g. last 1 Dec with interval 12 gives 1 Dec of the
            // following year.
            if(chbAutoRev.Checked)
            {
                dtpNextRev.Value = dtpLastRev.Value.AddMonths((int)numInterval.Value);
                element_TextChanged(sender, e);
            }
        }

        #region sekvence
        /// <summary>
        /// Only notifies the host; the host supplies the actual entries through SequenceItemsAdd.
        /// </summary>
        private void btnSeqAdd_Click(object sender, EventArgs e)
        {
            if (SpotrebicAddSequenceClicked != null)
            {
                SpotrebicAddSequenceClicked(this, e);
            }
        }

        private void btnSeqClear_Click(object sender, EventArgs e)
        {
            // Marks the control as changed even when the list was already empty.
            element_TextChanged(sender, e);
            lboxSequence.Items.Clear();
        }
        /// <summary>
        /// Does not go through element_TextChanged, so adding entries alone does not enable Save.
        /// </summary>
        public void SequenceItemsAdd(string nazev)
        {
            lboxSequence.Items.Add(nazev);
        }
        public void SequenceItemsClear()
        {
            lboxSequence.Items.Clear();
            // Unlike SequenceItemsAdd, clearing from the host marks the item as changed.
            element_TextChanged(this, new EventArgs());
        }
        #endregion

        #region klavesnice
        private void SpotrebicControl_Click(object sender, EventArgs e)
        {
            // A click on empty space of the control moves focus to the id text box.
            tbIdText.Select();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F12 is ignored while Save is disabled. Otherwise it saves and, once the save has gone
            // through (it disables Save), asks the host to close.
            if (keyData == Keys.F12)
            {
                if (btnSave.Enabled == true)
                {
                    btnSave_Click(null, new EventArgs());
                    if (SpotrebicEscapeClicked != null && !btnSave.Enabled)
                    {
                        SpotrebicEscapeClicked();
                    }
                }
            }
            else if (keyData == Keys.Escape)
            {
                if (SpotrebicEscapeClicked != null)
                {
                    SpotrebicEscapeClicked();
                }
            }
            // F12 and Escape are not reported as handled, so the base class still processes them.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}

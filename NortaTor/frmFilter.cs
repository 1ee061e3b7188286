/*
 * Provides a form for filtering and bulk-editing appliance records ("Spotrebic") and their
 * measurements ("Mereni"), with a tree of customer and locations as the selection source. On load
 * it restores the saved window placement, fills the filter and edit combo boxes from result lists
 * and the XML profile, and builds the tree from a flat location list while reporting progress in
 * the status strip. Appliance loading runs on a worker thread that reads the tree selection and
 * posts the result back to the UI thread with BeginInvoke. The tab controls' Enabled flags and the
 * two thread fields form shared state that FormClosing checks, so the form cannot close during a
 * load or save.
 */
using DataLayer;
using DataLayer.Funkce;
using NortaTor.Properties;
using DataLayer.Polozky;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using MWControls;
using UserControls;

namespace NortaTor
{
    public partial class frmFilter : Form
    {
        public bool Zmena;
        /// <summary>
        /// Data access object used for all queries here; it must be assigned before the form loads,
        /// because Load calls it to build the tree.
        /// </summary>
        public SQL Sql;
        public bool IsDEMOVERSION;
        /// <summary>
        /// Counts location nodes added while the tree is built; NacteniStromuRekurzivne uses it to
        /// update the progress bar.
        /// </summary>
        private int ProgressValue;
        private int SelectCnt;
        /// <summary>
        /// Worker thread for loading appliances. Load creates it without starting it, so
        /// FormClosing can test IsAlive without a null check.
        /// </summary>
        private Thread T;
        /// <summary>
        /// Worker thread running ParSpotrUlozitVlakno. It is created unstarted in Load for the same
        /// IsAlive check on closing.
        /// </summary>
        private Thread TUlozitMazat;
        private bool SpotrebicReload;
        public Soubor SouborData;

        private IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel slbPopis;
        private ToolStripProgressBar tsProgressBar;
        private TabPage tabMereni;
        private Button btnUpravitMer;
        private Button btnSmazatMer;
        private Button btnNacistMer;
        private CheckBox cbPouzitFiltrMereni;
        private Panel panelFiltrMereni;
        private DateTimePicker dtpFiltrMerDateDo;
        private Label lbFiltrMerDateOd;
        private Label lbFiltrMerDateDo;
        private DateTimePicker dtpFiltrMerDateOd;
        private ComboBox cbFiltrMerResultMeas;
        private ComboBox cbFiltrMerResultFunct;
        private Label lbFiltrMerResultMeas;
        private Label lbFiltrMerResultFunct;
        private Label lbFiltrMerResultVisual;
        private Label lbFiltrMerResultTotal;
        private ComboBox cbFiltrMerResultVisual;
        private ComboBox cbFiltrMerResultTotal;
        private GroupBox gbFiltrMerDevice;
        private TextBox tbFiltrMerDevName;
        private TextBox tbFiltrMerDevCalibration;
        private Label lbFiltrMerDevName;
        private Label lbFiltrMerDevCalibration;
        private GroupBox gbFiltrMerTechnik;
        private TextBox tbFiltrMerTechSurname;
        private TextBox tbFiltrMerTechLicence;
        private Label lbFiltrMerTechSurname;
        private Label lbFiltrMerTechLicence;
        private DataGridView dgvMereni;
        private TabPage tabSpotrebic;
        private Button btnUpravitSpotr;
        private CheckBox cbPouzitFiltrSpotrebic;
        private Panel panelFiltrSpotrebic;
        private ComboBox cbFiltrSpotrResult;
        private TextBox tbFiltrSpotrSortingKey;
        private TextBox tbFiltrSpotrMeasGroup;
        private TextBox tbFiltrSpotrEquipType;
        private TextBox tbFiltrSpotrConnection;
        private TextBox tbFiltrSpotrMeasClass;
        private TextBox tbFiltrSpotrInventory;
        private TextBox tbFiltrSpotrSerialNumber;
        private TextBox tbFiltrSpotrCategory;
        private TextBox tbFiltrSpotrName;
        private TextBox tbFiltrSpotrIdText;
        private Label lbFiltrSpotrResult;
        private Label lbFiltrSpotrSortingKey;
        private Label lbFiltrSpotrMeasGroup;
        private Label lbFiltrSpotrEquipType;
        private Label lbFiltrSpotrConnection;
        private Label lbFiltrSpotrMeasClass;
        private Label lbFiltrSpotrInventory;
        private Label lbFiltrSpotrSerialNumber;
        private Label lbFiltrSpotrCategory;
        private Label lbFiltrSpotrName;
        private Label lbFiltrSpotrIdText;
        private DateTimePicker dtpFiltrSpotrLastRevDo;
        private Label lbFiltrSpotrNextRevOd;
        private Label lbFiltrSpotrNextRev;
        private Label lbFiltrSpotrLastRev;
        private DateTimePicker dtpFiltrSpotrNextRevDo;
        private Label lbFiltrSpotrNextRevDo;
        private Label lbFiltrSpotrLastRevOd;
        private Label lbFiltrSpotrLastRevDo;
        private DateTimePicker dtpFiltrSpotrLastRevOd;
        private DateTimePicker dtpFiltrSpotrNextRevOd;
        private Button btnSmazatSpotr;
        private MWTreeView treeView2;
        private Button btnNacistSpotr;
        private DataGridView dgvSpotrebic;
        private TabControl tabControlMain;
        private TabPage tabPageUprSpotrebic;
        private ComboBox cbParSpotrMeasGroup;
        private ComboBox cbParSpotrMeasClass;
        private ComboBox cbParSpotrConnection;
        private ComboBox cbParSpotrEquipType;
        private ComboBox cbParSpotrCategory;
        private TextBox tbParSpotrCustValue1;
        private TextBox tbParSpotrCustName5;
        private TextBox tbParSpotrCustName4;
        private TextBox tbParSpotrCustValue5;
        private TextBox tbParSpotrCustName3;
        private TextBox tbParSpotrCustValue4;
        private TextBox tbParSpotrCustValue3;
        private TextBox tbParSpotrCustValue2;
        private TextBox tbParSpotrCustName2;
        private TextBox tbParSpotrCustName1;
        private TextBox tbParSpotrIdText;
        private TextBox tbParSpotrName;
        private TextBox tbParSpotrSerialNumber;
        private TextBox tbParSpotrSortingKey;
        private TextBox tbParSpotrNote;
        private TextBox tbParSpotrInventory;
        private NumericUpDown numParSpotrInterval;
        private NumericUpDown numParSpotrCableLen;
        private Label lbParMerMesic;
        private Label lbParMerMetr;
        private Label lbParSpotrCustItems;
        private Label lbParSpotrIdText;
        private Button btnParSpotrUlozit;
        private CheckBox chbSpotrSerialNumber;
        private Button btnParSpotrZrusit;
        private CheckBox chbSpotrNote;
        private CheckBox chbSpotrMeasClass;
        private CheckBox chbSpotrMeasGroup;
        private CheckBox chbSpotrCableLen;
        private CheckBox chbSpotrInterval;
        private CheckBox chbSpotrCustName5;
        private CheckBox chbSpotrCustName4;
        private CheckBox chbSpotrCustName3;
        private CheckBox chbSpotrCustName2;
        private CheckBox chbSpotrCustValue5;
        private CheckBox chbSpotrCustValue4;
        private CheckBox chbSpotrCustValue3;
        private CheckBox chbSpotrCustValue2;
        private CheckBox chbSpotrCustValue1;
        private CheckBox chbSpotrCustName1;
        private CheckBox chbSpotrSortingKey;
        private CheckBox chbSpotrConnection;
        private CheckBox chbSpotrEquipType;
        private CheckBox chbSpotrCategory;
        private CheckBox chbSpotrInventory;
        private CheckBox chbSpotrName;
        private TabControl tabControlSpotrebic;
        private TabPage tabPageUprMereni;
        private TextBox tbParMerNote;
        private GroupBox gbParMerDevNext;
        private Label lbParMerDevNextSeznam;
        private TextBox tbParMerDevNext;
        private ComboBox cbParMerDevNextSeznam;
        private GroupBox gbParMerDev;
        private Label lbParMerDevSeznam;
        private Label lbParMerDevName;
        private Label lbParMerDevValidity;
        private Label lbParMerDevCalibration;
        private Label lbParMerDevSerialNumber;
        private TextBox tbParMerDevValidity;
        private TextBox tbParMerDevCalibration;
        private TextBox tbParMerDevSerialNumber;
        private TextBox tbParMerDevName;
        private ComboBox cbParMerDevSeznam;
        private GroupBox gbParMerTech;
        private Label lbParMerTechSeznam;
        private Label lbParMerTechName;
        private Label lbParMerTechEmail;
        private Label lbParMerTechPhone;
        private Label lbParMerTechLicence;
        private Label lbParMerTechSurname;
        private TextBox tbParMerTechEmail;
        private TextBox tbParMerTechPhone;
        private TextBox tbParMerTechLicence;
        private TextBox tbParMerTechSurname;
        private TextBox tbParMerTechName;
        private ComboBox cbParMerTechSeznam;
        private DateTimePicker dtpParMerDate;
        private ComboBox cbParMerResultFunct;
        private ComboBox cbParMerResultVisual;
        private ComboBox cbParMerResultTotal;
        private ComboBox cbParMerResultMeas;
        private Button btnParMerUlozit;
        private CheckBox chbMerResultVisual;
        private Button btnParMerZrusit;
        private CheckBox chbMerTechnik;
        private CheckBox chbMerDeviceNext;
        private CheckBox chbMerDevice;
        private CheckBox chbMerNote;
        private CheckBox chbMerResultMeas;
        private CheckBox chbMerResultFunct;
        private CheckBox chbMerDate;
        private CheckBox chbMerResultTotal;
        private TabControl tabControlMereni;
        private GroupBox gbParSpotrSequence;
        private ListBox lboxParSpotrSequence;
        private Button btnParSpotrSeqClear;
        private Button btnParSpotrSeqAdd;
        private CheckBox chbSpotrSequence;
        private Button btnParSpotrSablona;
        private ImageList imageList1;
        private Button btnTiskSpotr;
        private Button btnTiskMer;
        private Button btnOdeslatSpotr;
        private CheckBox chbSpotrArchive;
        private NumericUpDown numFiltrSpotrInterval;
        private CheckBox chbFiltrSpotrInterval;
        private CheckBox chbMerMeasValue;
        private GroupBox gbParMerMeasValue;
        private ComboBox cbParMerMeasValueSeznam;
        private TextBox tbParMerMeasValue;
        private DataSetUpravy dsUpravy;
        private Label lbFiltrMerSortingKey;
        private TextBox tbFiltrMerSortingKey;
        private TextBox tbParMerSortingKey;
        private CheckBox chbMerSortingKey;
        private Button btnSetExpRev;
        private Label lbFiltrSpotrShow;
        private ComboBox cbFiltrSpotrShow;
        private Button btnResetFiltrSpotrebic;
        private Button btnResetFiltrMereni;
        private CheckBox chbMerTime;
        private TextBox tbParMerTime;
        private Panel panelParSpotrArchive;
        private RadioButton rbParSpotrArchiveNo;
        private RadioButton rbParSpotrArchiveYes;

        public frmFilter()
        {
            InitializeComponent();
            // Uses the system icon-title font so the form follows the user's font setting; the
            // UserPreferenceChanged handler reapplies it.
            Font = System.Drawing.SystemFonts.IconTitleFont;
            SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
            FormClosing += OdpojitSystemEvents_FormClosing;
            // Scales control images, image-list icons and the tree indent by the current DPI
            // factor, so icons and indentation keep their size relative to the text.
            HighDpiHelper.AdjustControlImagesDpiScale(this);
            HighDpiHelper.AdjustControlImagesDpiScale(this, imageList1);
            treeView2.Indent = (int)(treeView2.Indent * HighDpiHelper.AdjustControlGetDpiScale(this));
            dgvSpotrebic.DoubleBuffered(true);
            dgvMereni.DoubleBuffered(true);
        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            // Only window-category preference changes reapply the font; other categories are
            // ignored.
            if (e.Category == UserPreferenceCategory.Window)
            {
                Font = System.Drawing.SystemFonts.IconTitleFont;
            }
        }

        private void OdpojitSystemEvents_FormClosing(object sender, FormClosingEventArgs e)
        {
            // SystemEvents is static and holds a reference to this handler, so it is removed once
            // the form really closes, to let it be released.
            if (!e.Cancel)
                SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
        }

        private void SettingsLoad()
        {
            this.Location = Settings.Default.FilterWindowLocation;
            // A saved X coordinate more than 1500 pixels either side of zero moves the window to
            // (10, 10); the Y coordinate is not checked.
            if (Math.Abs(this.Location.X) > 1500)
            {
                this.Location = new Point(10, 10);
            }
            // A saved Minimized state is not restored, so the form keeps its default state instead
            // of opening minimized.
            if (Settings.Default.FilterWindowState != FormWindowState.Minimized)
            {
                this.WindowState = Settings.Default.FilterWindowState;
            }
            this.Size = Settings.Default.FilterWindowSize;
        }

        private void SettingsSave()
        {
            Settings.Default.FilterWindowState = this.WindowState;
            // A minimized or maximized window stores its normal bounds.
            Rectangle okno = this.WindowState == FormWindowState.Normal ? this.Bounds : this.RestoreBounds;
            Settings.Default.FilterWindowLocation = okno.Location;
            Settings.Default.FilterWindowSize = okno.Size;
            Settings.Default.Save();
        }

        private void frmFilter_Load(object sender, EventArgs e)
        {
            SettingsLoad();
            // Both threads get the UI thread's culture, so resource texts used on them come out in
            // the same language as the form.
            T = new Thread(NacistSpotrVlakno) { CurrentUICulture = Thread.CurrentThread.CurrentUICulture };
            TUlozitMazat = new Thread(ParSpotrUlozitVlakno) { CurrentUICulture = Thread.CurrentThread.CurrentUICulture };
            slbPopis.Text = "";

            // The first entry of the show combo is the starting choice.
            cbFiltrSpotrShow.SelectedIndex = 0;

            // Each filter result combo gets the standard items plus a trailing empty entry; the
            // edit combos below get no empty entry.
            cbFiltrSpotrResult.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbFiltrSpotrResult.Items.Add("");

            cbFiltrMerResultTotal.Items.AddRange(ZakladniFce.PolozkyResultTotal());
            cbFiltrMerResultTotal.Items.Add("");
            cbFiltrMerResultVisual.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbFiltrMerResultVisual.Items.Add("");
            cbFiltrMerResultFunct.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbFiltrMerResultFunct.Items.Add("");
            cbFiltrMerResultMeas.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbFiltrMerResultMeas.Items.Add("");

            cbParMerResultTotal.Items.AddRange(ZakladniFce.PolozkyResultTotal());
            cbParMerResultVisual.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbParMerResultFunct.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbParMerResultMeas.Items.AddRange(ZakladniFce.PolozkyResultOther());

            // Selecting the last index picks the empty entry appended above, so every result
            // filter starts blank. With, for example, three standard items the count is 4 and
            // index 3 is the blank.
            cbFiltrSpotrResult.SelectedIndex = cbFiltrSpotrResult.Items.Count - 1;

            cbFiltrMerResultTotal.SelectedIndex = cbFiltrMerResultTotal.Items.Count - 1;
            cbFiltrMerResultVisual.SelectedIndex = cbFiltrMerResultVisual.Items.Count - 1;
            cbFiltrMerResultFunct.SelectedIndex = cbFiltrMerResultFunct.Items.Count - 1;
            cbFiltrMerResultMeas.SelectedIndex = cbFiltrMerResultMeas.Items.Count - 1;

            //Pro upravy v detailu
            foreach (string sPol in Regex.Split(XML.NactiXMLProfil().Category, "@#@"))
            {
                cbParSpotrCategory.Items.Add(sPol);
            }
            foreach (string sPol in Regex.Split(XML.NactiXMLProfil().EquipType, "@#@"))
            {
                cbParSpotrEquipType.Items.Add(sPol);
            }
            foreach (string sPol in Regex.Split(XML.NactiXMLProfil().Connection, "@#@"))
            {
                cbParSpotrConnection.Items.Add(sPol);
            }
            foreach (string sPol in Regex.Split(XML.NactiXMLProfil().MeasClass, "@#@"))
            {
                cbParSpotrMeasClass.Items.Add(sPol);
            }
            foreach (string sPol in Regex.Split(XML.NactiXMLProfil().MeasGroup, "@#@"))
            {
                cbParSpotrMeasGroup.Items.Add(sPol);
            }

            foreach (TTechnik technik in XML.NactiXMLProfil().SeznamTechniku)
            {
                // Technicians flagged NotShow are left out of the selection list; the others are
                // shown as surname then first name.
                if (!technik.NotShow)
                {
                    cbParMerTechSeznam.Items.Add(technik.Surname + " " + technik.Name);
                }
            }
            foreach (TPristroj pristroj in XML.NactiXMLProfil().SeznamPristroju)
            {
                // Each device is added to both the device combo and the next-device combo in the
                // same order, so the two lists line up index for index.
                cbParMerDevSeznam.Items.Add(pristroj.Name + " " + pristroj.SerialNumber);
                cbParMerDevNextSeznam.Items.Add(pristroj.Name + " " + pristroj.SerialNumber);
            }

           
            // The form is shown and DoEvents is called before the tree is built, so the user sees
            // the window and the progress. Disabling tabControlMain also makes FormClosing refuse
            // to close until loading ends.
            Show();
            tabControlMain.Enabled = false;

            Application.DoEvents();
            treeView2.BeginUpdate();
            ProgressValue = 0;

            var zak = Sql.SelectZakaznik();
            // The customer is the single root node and uses image 0; its Tag holds the customer
            // object, which NacistSpotrVlakno checks through INode.NodeType.
            var tempZakaznik = new TreeNode() { Name = zak.NodeId.ToString(), Text = zak.NodeText, Tag = zak, ImageIndex = 0, SelectedImageIndex = 0 };
            treeView2.Nodes.Add(tempZakaznik);

            var seznam = Sql.SelectUmisteni().ToList();
            // Top-level locations are those whose ParentId is 0; they are placed under the
            // customer root.
            NacteniStromuRekurzivne(treeView2.Nodes[0].Nodes, 0, seznam);

            treeView2.EndUpdate();
            tabControlMain.Enabled = true;
            treeView2.Nodes[0].Expand();
            // Selecting the root makes a later appliance load take the customer branch in
            // NacistSpotrVlakno, which loads every appliance.
            treeView2.SelectNode(treeView2.Nodes[0], true);
            SetPopisTextDokonceno("");
            treeView2.Focus();
        }

        protected void NacteniStromuRekurzivne(TreeNodeCollection parentNode, int ParentId, List<Umisteni> seznam)
        {
            // Each call scans the whole list for direct children of ParentId and recurses into
            // each child it adds. For rows (1, parent 0), (2, parent 1) and (3, parent 0), node 1
            // goes under the root, its recursion puts 2 under 1, and then 3 goes under the root.
            // Rows whose parent never appears are never added.
            foreach (Umisteni row in seznam)
            {
                if (row.ParentId == ParentId)
                {
                    TreeNode treeNode = new TreeNode()
                    { Name = row.NodeId.ToString(), Text = row.NodeText, Tag = row, ImageIndex = 1, SelectedImageIndex = 1 };
                    parentNode.Add(treeNode);

                    // The new node is found again by its key, the NodeId string, so its Nodes
                    // collection can receive the children.
                    TreeNodeCollection tnc = parentNode[row.NodeId.ToString()].Nodes;
                    NacteniStromuRekurzivne(tnc, row.NodeId, seznam);

                    ProgressValue++;
                    // The status strip is refreshed only on every tenth node. The bar's Maximum
                    // becomes the total number of locations.
                    if (ProgressValue % 10 == 0)
                    {
                        slbPopis.Text = Texty.StrNacitamUmisteni;
                        tsProgressBar.Value = ProgressValue;
                        tsProgressBar.Maximum = seznam.Count;
                        statusStrip1.Update();
                    }
                }
            }
        }


        private void frmFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while any tab control is disabled, meaning a load or save is in
            // progress, or while either worker thread is still running.
            if (!tabControlMain.Enabled || !tabControlSpotrebic.Enabled || !tabControlMereni.Enabled || T.IsAlive || TUlozitMazat.IsAlive)
            {
                e.Cancel = true;
                return;
            }
            // While an edit panel is visible, a close request cancels that edit instead and the
            // form stays open.
            if (tabControlSpotrebic.Visible)
            {
                e.Cancel = true;
                btnParSpotrZrusit_Click(null, null);
            }
            else if (tabControlMereni.Visible)
            {
                btnParMerZrusit_Click(null, null);
                e.Cancel = true;
            }
            else
            {
                // Both grids are detached before the dataset is cleared and disposed, so they are
                // no longer bound to its tables. A fresh DataSetUpravy replaces it for the next
                // use of the form.
                dgvSpotrebic.DataSource = null;
                dgvMereni.DataSource = null;
                dsUpravy.Clear();
                Application.DoEvents();
                dsUpravy.Dispose();
                Application.DoEvents();
                dsUpravy = new DataSetUpravy();
                Application.DoEvents();
            }
            // This also runs when the close was cancelled for an open edit panel, so window state,
            // position and size are stored each time.
            SettingsSave();
        }

        private void SetPopisText(string s)
        {
            slbPopis.Text = s;
            // The marquee style is for work of unknown length; the value and maximum are left as
            // they are.
            tsProgressBar.Style = ProgressBarStyle.Marquee;
            statusStrip1.Update();
        }
        private void SetPopisText(int value, int maximum, string s)
        {
            slbPopis.Text = s;
            tsProgressBar.Style = ProgressBarStyle.Blocks;
            // Maximum is set before Value, so a value above the old maximum is accepted as long as
            // it fits the new one.
            tsProgressBar.Maximum = maximum;
            tsProgressBar.Value = value;
            statusStrip1.Update();
        }
        private void SetPopisTextDokonceno(string s)
        {
            slbPopis.Text = s;
            // Resets the bar to empty in block style, which ends any marquee started by
            // SetPopisText.
            tsProgressBar.Value = 0;
            tsProgressBar.Style = ProgressBarStyle.Blocks;
            statusStrip1.Update();
        }

        
        private void btnNacistSpotr_Click(object sender, EventArgs e)
        {
            // The tabs stay disabled until the load finishes, which also blocks closing through
            // the check in frmFilter_FormClosing.
            tabControlMain.Enabled = false;
            // The grid is detached before the EQUIPMENT table is cleared and disposed, so it no
            // longer shows that table's rows.
            dgvSpotrebic.DataSource = null;
            dsUpravy.EQUIPMENT.Clear();
            Application.DoEvents();
            dsUpravy.EQUIPMENT.Dispose();
            Application.DoEvents();
            SetPopisText(Texty.StrNacitamData);
            // A new Thread is created on each click because a finished thread cannot be started
            // again. The field is reassigned so FormClosing checks the current one.
            T = new Thread(NacistSpotrVlakno) { CurrentUICulture = Thread.CurrentThread.CurrentUICulture };
            T.Start();
        }

        private void NacistSpotrVlakno()
        {
            var vybrInv = new List<TreeNode>();
            var selPolozky = new VybranePolozky();
            
            // If the selected node is the customer root, every appliance from the database is
            // taken. Otherwise the selected location nodes (multi-selection) are passed to
            // VybranePolozky together with Sql to collect their appliances.
            if (((INode)treeView2.SelNode.Tag).NodeType == NodeType.Zakaznik)
            {
                foreach (Spotrebic pol in Sql.SelectSpotrebic())
                {
                    selPolozky.SeznamSpotrebicu.Add(pol);
                }
            }
            else
            {
                foreach (MWTreeNodeWrapper node in treeView2.SelNodes.Values)
                {
                    vybrInv.Add(node.Node);
                }
                selPolozky = new VybranePolozky(vybrInv, Sql);
            }

            // BeginInvoke posts the completion to the UI thread without waiting, so
            // NacistSpotrDokonceni can update controls while this worker thread ends.
            this.BeginInvoke(new Action(() =>
            {
                NacistSpotrDokonceni(selPolozky.SeznamSpotrebicu);
            }));
        }
    }
}

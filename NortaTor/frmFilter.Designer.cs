namespace NortaTor
{
    partial class frmFilter
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilter));
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabSpotrebic = new System.Windows.Forms.TabPage();
            this.cbPouzitFiltrSpotrebic = new System.Windows.Forms.CheckBox();
            this.lbFiltrSpotrShow = new System.Windows.Forms.Label();
            this.cbFiltrSpotrShow = new System.Windows.Forms.ComboBox();
            this.panelFiltrSpotrebic = new System.Windows.Forms.Panel();
            this.lbFiltrSpotrIdText = new System.Windows.Forms.Label();
            this.tbFiltrSpotrIdText = new System.Windows.Forms.TextBox();
            this.lbFiltrSpotrName = new System.Windows.Forms.Label();
            this.tbFiltrSpotrName = new System.Windows.Forms.TextBox();
            this.lbFiltrSpotrSerialNumber = new System.Windows.Forms.Label();
            this.tbFiltrSpotrSerialNumber = new System.Windows.Forms.TextBox();
            this.lbFiltrSpotrInventory = new System.Windows.Forms.Label();
            this.tbFiltrSpotrInventory = new System.Windows.Forms.TextBox();
            this.lbFiltrSpotrCategory = new System.Windows.Forms.Label();
            this.tbFiltrSpotrCategory = new System.Windows.Forms.TextBox();
            this.lbFiltrSpotrEquipType = new System.Windows.Forms.Label();
            this.tbFiltrSpotrEquipType = new System.Windows.Forms.TextBox();
            this.lbFiltrSpotrConnection = new System.Windows.Forms.Label();
            this.tbFiltrSpotrConnection = new System.Windows.Forms.TextBox();
            this.lbFiltrSpotrMeasClass = new System.Windows.Forms.Label();
            this.tbFiltrSpotrMeasClass = new System.Windows.Forms.TextBox();
            this.lbFiltrSpotrMeasGroup = new System.Windows.Forms.Label();
            this.tbFiltrSpotrMeasGroup = new System.Windows.Forms.TextBox();
            this.lbFiltrSpotrSortingKey = new System.Windows.Forms.Label();
            this.tbFiltrSpotrSortingKey = new System.Windows.Forms.TextBox();
            this.lbFiltrSpotrResult = new System.Windows.Forms.Label();
            this.cbFiltrSpotrResult = new System.Windows.Forms.ComboBox();
            this.chbFiltrSpotrInterval = new System.Windows.Forms.CheckBox();
            this.numFiltrSpotrInterval = new System.Windows.Forms.NumericUpDown();
            this.lbFiltrSpotrLastRev = new System.Windows.Forms.Label();
            this.lbFiltrSpotrLastRevOd = new System.Windows.Forms.Label();
            this.dtpFiltrSpotrLastRevOd = new System.Windows.Forms.DateTimePicker();
            this.lbFiltrSpotrLastRevDo = new System.Windows.Forms.Label();
            this.dtpFiltrSpotrLastRevDo = new System.Windows.Forms.DateTimePicker();
            this.lbFiltrSpotrNextRev = new System.Windows.Forms.Label();
            this.lbFiltrSpotrNextRevOd = new System.Windows.Forms.Label();
            this.dtpFiltrSpotrNextRevOd = new System.Windows.Forms.DateTimePicker();
            this.lbFiltrSpotrNextRevDo = new System.Windows.Forms.Label();
            this.dtpFiltrSpotrNextRevDo = new System.Windows.Forms.DateTimePicker();
            this.btnSetExpRev = new System.Windows.Forms.Button();
            this.btnResetFiltrSpotrebic = new System.Windows.Forms.Button();
            this.treeView2 = new MWControls.MWTreeView();
            this.dgvSpotrebic = new System.Windows.Forms.DataGridView();
            this.btnNacistSpotr = new System.Windows.Forms.Button();
            this.btnUpravitSpotr = new System.Windows.Forms.Button();
            this.btnSmazatSpotr = new System.Windows.Forms.Button();
            this.btnTiskSpotr = new System.Windows.Forms.Button();
            this.btnOdeslatSpotr = new System.Windows.Forms.Button();
            this.tabMereni = new System.Windows.Forms.TabPage();
            this.cbPouzitFiltrMereni = new System.Windows.Forms.CheckBox();
            this.panelFiltrMereni = new System.Windows.Forms.Panel();
            this.gbFiltrMerTechnik = new System.Windows.Forms.GroupBox();
            this.lbFiltrMerTechSurname = new System.Windows.Forms.Label();
            this.tbFiltrMerTechSurname = new System.Windows.Forms.TextBox();
            this.lbFiltrMerTechLicence = new System.Windows.Forms.Label();
            this.tbFiltrMerTechLicence = new System.Windows.Forms.TextBox();
            this.gbFiltrMerDevice = new System.Windows.Forms.GroupBox();
            this.lbFiltrMerDevName = new System.Windows.Forms.Label();
            this.tbFiltrMerDevName = new System.Windows.Forms.TextBox();
            this.lbFiltrMerDevCalibration = new System.Windows.Forms.Label();
            this.tbFiltrMerDevCalibration = new System.Windows.Forms.TextBox();
            this.lbFiltrMerDateOd = new System.Windows.Forms.Label();
            this.dtpFiltrMerDateOd = new System.Windows.Forms.DateTimePicker();
            this.lbFiltrMerDateDo = new System.Windows.Forms.Label();
            this.dtpFiltrMerDateDo = new System.Windows.Forms.DateTimePicker();
            this.lbFiltrMerSortingKey = new System.Windows.Forms.Label();
            this.tbFiltrMerSortingKey = new System.Windows.Forms.TextBox();
            this.lbFiltrMerResultTotal = new System.Windows.Forms.Label();
            this.cbFiltrMerResultTotal = new System.Windows.Forms.ComboBox();
            this.lbFiltrMerResultVisual = new System.Windows.Forms.Label();
            this.cbFiltrMerResultVisual = new System.Windows.Forms.ComboBox();
            this.lbFiltrMerResultFunct = new System.Windows.Forms.Label();
            this.cbFiltrMerResultFunct = new System.Windows.Forms.ComboBox();
            this.lbFiltrMerResultMeas = new System.Windows.Forms.Label();
            this.cbFiltrMerResultMeas = new System.Windows.Forms.ComboBox();
            this.btnResetFiltrMereni = new System.Windows.Forms.Button();
            this.dgvMereni = new System.Windows.Forms.DataGridView();
            this.btnNacistMer = new System.Windows.Forms.Button();
            this.btnUpravitMer = new System.Windows.Forms.Button();
            this.btnSmazatMer = new System.Windows.Forms.Button();
            this.btnTiskMer = new System.Windows.Forms.Button();
            this.tabControlSpotrebic = new System.Windows.Forms.TabControl();
            this.tabPageUprSpotrebic = new System.Windows.Forms.TabPage();
            this.lbParSpotrIdText = new System.Windows.Forms.Label();
            this.tbParSpotrIdText = new System.Windows.Forms.TextBox();
            this.chbSpotrName = new System.Windows.Forms.CheckBox();
            this.tbParSpotrName = new System.Windows.Forms.TextBox();
            this.chbSpotrSerialNumber = new System.Windows.Forms.CheckBox();
            this.tbParSpotrSerialNumber = new System.Windows.Forms.TextBox();
            this.chbSpotrInventory = new System.Windows.Forms.CheckBox();
            this.tbParSpotrInventory = new System.Windows.Forms.TextBox();
            this.chbSpotrCategory = new System.Windows.Forms.CheckBox();
            this.cbParSpotrCategory = new System.Windows.Forms.ComboBox();
            this.chbSpotrEquipType = new System.Windows.Forms.CheckBox();
            this.cbParSpotrEquipType = new System.Windows.Forms.ComboBox();
            this.chbSpotrConnection = new System.Windows.Forms.CheckBox();
            this.cbParSpotrConnection = new System.Windows.Forms.ComboBox();
            this.chbSpotrMeasClass = new System.Windows.Forms.CheckBox();
            this.cbParSpotrMeasClass = new System.Windows.Forms.ComboBox();
            this.chbSpotrMeasGroup = new System.Windows.Forms.CheckBox();
            this.cbParSpotrMeasGroup = new System.Windows.Forms.ComboBox();
            this.chbSpotrInterval = new System.Windows.Forms.CheckBox();
            this.numParSpotrInterval = new System.Windows.Forms.NumericUpDown();
            this.lbParMerMesic = new System.Windows.Forms.Label();
            this.chbSpotrCableLen = new System.Windows.Forms.CheckBox();
            this.numParSpotrCableLen = new System.Windows.Forms.NumericUpDown();
            this.lbParMerMetr = new System.Windows.Forms.Label();
            this.chbSpotrSortingKey = new System.Windows.Forms.CheckBox();
            this.tbParSpotrSortingKey = new System.Windows.Forms.TextBox();
            this.chbSpotrArchive = new System.Windows.Forms.CheckBox();
            this.panelParSpotrArchive = new System.Windows.Forms.Panel();
            this.rbParSpotrArchiveYes = new System.Windows.Forms.RadioButton();
            this.rbParSpotrArchiveNo = new System.Windows.Forms.RadioButton();
            this.chbSpotrNote = new System.Windows.Forms.CheckBox();
            this.tbParSpotrNote = new System.Windows.Forms.TextBox();
            this.lbParSpotrCustItems = new System.Windows.Forms.Label();
            this.chbSpotrCustName1 = new System.Windows.Forms.CheckBox();
            this.tbParSpotrCustName1 = new System.Windows.Forms.TextBox();
            this.chbSpotrCustValue1 = new System.Windows.Forms.CheckBox();
            this.tbParSpotrCustValue1 = new System.Windows.Forms.TextBox();
            this.chbSpotrCustName2 = new System.Windows.Forms.CheckBox();
            this.tbParSpotrCustName2 = new System.Windows.Forms.TextBox();
            this.chbSpotrCustValue2 = new System.Windows.Forms.CheckBox();
            this.tbParSpotrCustValue2 = new System.Windows.Forms.TextBox();
            this.chbSpotrCustName3 = new System.Windows.Forms.CheckBox();
            this.tbParSpotrCustName3 = new System.Windows.Forms.TextBox();
            this.chbSpotrCustValue3 = new System.Windows.Forms.CheckBox();
            this.tbParSpotrCustValue3 = new System.Windows.Forms.TextBox();
            this.chbSpotrCustName4 = new System.Windows.Forms.CheckBox();
            this.tbParSpotrCustName4 = new System.Windows.Forms.TextBox();
            this.chbSpotrCustValue4 = new System.Windows.Forms.CheckBox();
            this.tbParSpotrCustValue4 = new System.Windows.Forms.TextBox();
            this.chbSpotrCustName5 = new System.Windows.Forms.CheckBox();
            this.tbParSpotrCustName5 = new System.Windows.Forms.TextBox();
            this.chbSpotrCustValue5 = new System.Windows.Forms.CheckBox();
            this.tbParSpotrCustValue5 = new System.Windows.Forms.TextBox();
            this.chbSpotrSequence = new System.Windows.Forms.CheckBox();
            this.gbParSpotrSequence = new System.Windows.Forms.GroupBox();
            this.lboxParSpotrSequence = new System.Windows.Forms.ListBox();
            this.btnParSpotrSeqAdd = new System.Windows.Forms.Button();
            this.btnParSpotrSeqClear = new System.Windows.Forms.Button();
            this.btnParSpotrSablona = new System.Windows.Forms.Button();
            this.btnParSpotrUlozit = new System.Windows.Forms.Button();
            this.btnParSpotrZrusit = new System.Windows.Forms.Button();
            this.tabControlMereni = new System.Windows.Forms.TabControl();
            this.tabPageUprMereni = new System.Windows.Forms.TabPage();
            this.chbMerDate = new System.Windows.Forms.CheckBox();
            this.dtpParMerDate = new System.Windows.Forms.DateTimePicker();
            this.chbMerTime = new System.Windows.Forms.CheckBox();
            this.tbParMerTime = new System.Windows.Forms.TextBox();
            this.chbMerResultTotal = new System.Windows.Forms.CheckBox();
            this.cbParMerResultTotal = new System.Windows.Forms.ComboBox();
            this.chbMerResultVisual = new System.Windows.Forms.CheckBox();
            this.cbParMerResultVisual = new System.Windows.Forms.ComboBox();
            this.chbMerResultFunct = new System.Windows.Forms.CheckBox();
            this.cbParMerResultFunct = new System.Windows.Forms.ComboBox();
            this.chbMerResultMeas = new System.Windows.Forms.CheckBox();
            this.cbParMerResultMeas = new System.Windows.Forms.ComboBox();
            this.chbMerSortingKey = new System.Windows.Forms.CheckBox();
            this.tbParMerSortingKey = new System.Windows.Forms.TextBox();
            this.chbMerNote = new System.Windows.Forms.CheckBox();
            this.tbParMerNote = new System.Windows.Forms.TextBox();
            this.chbMerMeasValue = new System.Windows.Forms.CheckBox();
            this.gbParMerMeasValue = new System.Windows.Forms.GroupBox();
            this.cbParMerMeasValueSeznam = new System.Windows.Forms.ComboBox();
            this.tbParMerMeasValue = new System.Windows.Forms.TextBox();
            this.chbMerTechnik = new System.Windows.Forms.CheckBox();
            this.gbParMerTech = new System.Windows.Forms.GroupBox();
            this.lbParMerTechSeznam = new System.Windows.Forms.Label();
            this.cbParMerTechSeznam = new System.Windows.Forms.ComboBox();
            this.lbParMerTechName = new System.Windows.Forms.Label();
            this.tbParMerTechName = new System.Windows.Forms.TextBox();
            this.lbParMerTechSurname = new System.Windows.Forms.Label();
            this.tbParMerTechSurname = new System.Windows.Forms.TextBox();
            this.lbParMerTechLicence = new System.Windows.Forms.Label();
            this.tbParMerTechLicence = new System.Windows.Forms.TextBox();
            this.lbParMerTechPhone = new System.Windows.Forms.Label();
            this.tbParMerTechPhone = new System.Windows.Forms.TextBox();
            this.lbParMerTechEmail = new System.Windows.Forms.Label();
            this.tbParMerTechEmail = new System.Windows.Forms.TextBox();
            this.chbMerDevice = new System.Windows.Forms.CheckBox();
            this.gbParMerDev = new System.Windows.Forms.GroupBox();
            this.lbParMerDevSeznam = new System.Windows.Forms.Label();
            this.cbParMerDevSeznam = new System.Windows.Forms.ComboBox();
            this.lbParMerDevName = new System.Windows.Forms.Label();
            this.tbParMerDevName = new System.Windows.Forms.TextBox();
            this.lbParMerDevSerialNumber = new System.Windows.Forms.Label();
            this.tbParMerDevSerialNumber = new System.Windows.Forms.TextBox();
            this.lbParMerDevCalibration = new System.Windows.Forms.Label();
            this.tbParMerDevCalibration = new System.Windows.Forms.TextBox();
            this.lbParMerDevValidity = new System.Windows.Forms.Label();
            this.tbParMerDevValidity = new System.Windows.Forms.TextBox();
            this.chbMerDeviceNext = new System.Windows.Forms.CheckBox();
            this.gbParMerDevNext = new System.Windows.Forms.GroupBox();
            this.lbParMerDevNextSeznam = new System.Windows.Forms.Label();
            this.cbParMerDevNextSeznam = new System.Windows.Forms.ComboBox();
            this.tbParMerDevNext = new System.Windows.Forms.TextBox();
            this.btnParMerUlozit = new System.Windows.Forms.Button();
            this.btnParMerZrusit = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.slbPopis = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            // Mono's DataGridView makes no column for a byte[] field, so the result images, and the
            // columns the code puts before them, are bound columns made here.
            System.Windows.Forms.DataGridViewTextBoxColumn colSpotrebicIdText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colSpotrebicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colSpotrebicTreeTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewImageColumn colSpotrebicResultImg = new System.Windows.Forms.DataGridViewImageColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colMereniEquipIdText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colMereniDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colMereniTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewImageColumn colMereniResultTotalImg = new System.Windows.Forms.DataGridViewImageColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colMereniResultTotalText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewImageColumn colMereniResultVisualImg = new System.Windows.Forms.DataGridViewImageColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colMereniResultVisualText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewImageColumn colMereniResultFunctImg = new System.Windows.Forms.DataGridViewImageColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colMereniResultFunctText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewImageColumn colMereniResultMeasImg = new System.Windows.Forms.DataGridViewImageColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colMereniResultMeasText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dsUpravy = new NortaTor.DataSetUpravy();
            this.tabControlMain.SuspendLayout();
            this.tabSpotrebic.SuspendLayout();
            this.panelFiltrSpotrebic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFiltrSpotrInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpotrebic)).BeginInit();
            this.tabMereni.SuspendLayout();
            this.panelFiltrMereni.SuspendLayout();
            this.gbFiltrMerTechnik.SuspendLayout();
            this.gbFiltrMerDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMereni)).BeginInit();
            this.tabControlSpotrebic.SuspendLayout();
            this.tabPageUprSpotrebic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numParSpotrInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numParSpotrCableLen)).BeginInit();
            this.panelParSpotrArchive.SuspendLayout();
            this.gbParSpotrSequence.SuspendLayout();
            this.tabControlMereni.SuspendLayout();
            this.tabPageUprMereni.SuspendLayout();
            this.gbParMerMeasValue.SuspendLayout();
            this.gbParMerTech.SuspendLayout();
            this.gbParMerDev.SuspendLayout();
            this.gbParMerDevNext.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsUpravy)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabSpotrebic);
            this.tabControlMain.Controls.Add(this.tabMereni);
            resources.ApplyResources(this.tabControlMain, "tabControlMain");
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabSpotrebic
            // 
            this.tabSpotrebic.Controls.Add(this.cbPouzitFiltrSpotrebic);
            this.tabSpotrebic.Controls.Add(this.lbFiltrSpotrShow);
            this.tabSpotrebic.Controls.Add(this.cbFiltrSpotrShow);
            this.tabSpotrebic.Controls.Add(this.panelFiltrSpotrebic);
            this.tabSpotrebic.Controls.Add(this.treeView2);
            this.tabSpotrebic.Controls.Add(this.dgvSpotrebic);
            this.tabSpotrebic.Controls.Add(this.btnNacistSpotr);
            this.tabSpotrebic.Controls.Add(this.btnUpravitSpotr);
            this.tabSpotrebic.Controls.Add(this.btnSmazatSpotr);
            this.tabSpotrebic.Controls.Add(this.btnTiskSpotr);
            this.tabSpotrebic.Controls.Add(this.btnOdeslatSpotr);
            resources.ApplyResources(this.tabSpotrebic, "tabSpotrebic");
            this.tabSpotrebic.Name = "tabSpotrebic";
            this.tabSpotrebic.UseVisualStyleBackColor = true;
            // 
            // cbPouzitFiltrSpotrebic
            // 
            resources.ApplyResources(this.cbPouzitFiltrSpotrebic, "cbPouzitFiltrSpotrebic");
            this.cbPouzitFiltrSpotrebic.Name = "cbPouzitFiltrSpotrebic";
            this.cbPouzitFiltrSpotrebic.UseVisualStyleBackColor = true;
            this.cbPouzitFiltrSpotrebic.CheckedChanged += new System.EventHandler(this.cbPouzitFiltrSpotrebic_CheckedChanged);
            // 
            // lbFiltrSpotrShow
            // 
            resources.ApplyResources(this.lbFiltrSpotrShow, "lbFiltrSpotrShow");
            this.lbFiltrSpotrShow.Name = "lbFiltrSpotrShow";
            // 
            // cbFiltrSpotrShow
            // 
            resources.ApplyResources(this.cbFiltrSpotrShow, "cbFiltrSpotrShow");
            this.cbFiltrSpotrShow.Items.AddRange(new object[] {
            resources.GetString("cbFiltrSpotrShow.Items"),
            resources.GetString("cbFiltrSpotrShow.Items1"),
            resources.GetString("cbFiltrSpotrShow.Items2")});
            this.cbFiltrSpotrShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFiltrSpotrShow.FormattingEnabled = true;
            this.cbFiltrSpotrShow.Name = "cbFiltrSpotrShow";
            // 
            // panelFiltrSpotrebic
            // 
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrIdText);
            this.panelFiltrSpotrebic.Controls.Add(this.tbFiltrSpotrIdText);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrName);
            this.panelFiltrSpotrebic.Controls.Add(this.tbFiltrSpotrName);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrSerialNumber);
            this.panelFiltrSpotrebic.Controls.Add(this.tbFiltrSpotrSerialNumber);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrInventory);
            this.panelFiltrSpotrebic.Controls.Add(this.tbFiltrSpotrInventory);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrCategory);
            this.panelFiltrSpotrebic.Controls.Add(this.tbFiltrSpotrCategory);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrEquipType);
            this.panelFiltrSpotrebic.Controls.Add(this.tbFiltrSpotrEquipType);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrConnection);
            this.panelFiltrSpotrebic.Controls.Add(this.tbFiltrSpotrConnection);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrMeasClass);
            this.panelFiltrSpotrebic.Controls.Add(this.tbFiltrSpotrMeasClass);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrMeasGroup);
            this.panelFiltrSpotrebic.Controls.Add(this.tbFiltrSpotrMeasGroup);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrSortingKey);
            this.panelFiltrSpotrebic.Controls.Add(this.tbFiltrSpotrSortingKey);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrResult);
            this.panelFiltrSpotrebic.Controls.Add(this.cbFiltrSpotrResult);
            this.panelFiltrSpotrebic.Controls.Add(this.chbFiltrSpotrInterval);
            this.panelFiltrSpotrebic.Controls.Add(this.numFiltrSpotrInterval);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrLastRev);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrLastRevOd);
            this.panelFiltrSpotrebic.Controls.Add(this.dtpFiltrSpotrLastRevOd);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrLastRevDo);
            this.panelFiltrSpotrebic.Controls.Add(this.dtpFiltrSpotrLastRevDo);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrNextRev);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrNextRevOd);
            this.panelFiltrSpotrebic.Controls.Add(this.dtpFiltrSpotrNextRevOd);
            this.panelFiltrSpotrebic.Controls.Add(this.lbFiltrSpotrNextRevDo);
            this.panelFiltrSpotrebic.Controls.Add(this.dtpFiltrSpotrNextRevDo);
            this.panelFiltrSpotrebic.Controls.Add(this.btnSetExpRev);
            this.panelFiltrSpotrebic.Controls.Add(this.btnResetFiltrSpotrebic);
            resources.ApplyResources(this.panelFiltrSpotrebic, "panelFiltrSpotrebic");
            this.panelFiltrSpotrebic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFiltrSpotrebic.Enabled = false;
            this.panelFiltrSpotrebic.Name = "panelFiltrSpotrebic";
            this.panelFiltrSpotrebic.Click += new System.EventHandler(this.panelFiltrSpotrebic_Click);
            // 
            // lbFiltrSpotrIdText
            // 
            resources.ApplyResources(this.lbFiltrSpotrIdText, "lbFiltrSpotrIdText");
            this.lbFiltrSpotrIdText.Name = "lbFiltrSpotrIdText";
            // 
            // tbFiltrSpotrIdText
            // 
            resources.ApplyResources(this.tbFiltrSpotrIdText, "tbFiltrSpotrIdText");
            this.tbFiltrSpotrIdText.Name = "tbFiltrSpotrIdText";
            // 
            // lbFiltrSpotrName
            // 
            resources.ApplyResources(this.lbFiltrSpotrName, "lbFiltrSpotrName");
            this.lbFiltrSpotrName.Name = "lbFiltrSpotrName";
            // 
            // tbFiltrSpotrName
            // 
            resources.ApplyResources(this.tbFiltrSpotrName, "tbFiltrSpotrName");
            this.tbFiltrSpotrName.Name = "tbFiltrSpotrName";
            // 
            // lbFiltrSpotrSerialNumber
            // 
            resources.ApplyResources(this.lbFiltrSpotrSerialNumber, "lbFiltrSpotrSerialNumber");
            this.lbFiltrSpotrSerialNumber.Name = "lbFiltrSpotrSerialNumber";
            // 
            // tbFiltrSpotrSerialNumber
            // 
            resources.ApplyResources(this.tbFiltrSpotrSerialNumber, "tbFiltrSpotrSerialNumber");
            this.tbFiltrSpotrSerialNumber.Name = "tbFiltrSpotrSerialNumber";
            // 
            // lbFiltrSpotrInventory
            // 
            resources.ApplyResources(this.lbFiltrSpotrInventory, "lbFiltrSpotrInventory");
            this.lbFiltrSpotrInventory.Name = "lbFiltrSpotrInventory";
            // 
            // tbFiltrSpotrInventory
            // 
            resources.ApplyResources(this.tbFiltrSpotrInventory, "tbFiltrSpotrInventory");
            this.tbFiltrSpotrInventory.Name = "tbFiltrSpotrInventory";
            // 
            // lbFiltrSpotrCategory
            // 
            resources.ApplyResources(this.lbFiltrSpotrCategory, "lbFiltrSpotrCategory");
            this.lbFiltrSpotrCategory.Name = "lbFiltrSpotrCategory";
            // 
            // tbFiltrSpotrCategory
            // 
            resources.ApplyResources(this.tbFiltrSpotrCategory, "tbFiltrSpotrCategory");
            this.tbFiltrSpotrCategory.Name = "tbFiltrSpotrCategory";
            // 
            // lbFiltrSpotrEquipType
            // 
            resources.ApplyResources(this.lbFiltrSpotrEquipType, "lbFiltrSpotrEquipType");
            this.lbFiltrSpotrEquipType.Name = "lbFiltrSpotrEquipType";
            // 
            // tbFiltrSpotrEquipType
            // 
            resources.ApplyResources(this.tbFiltrSpotrEquipType, "tbFiltrSpotrEquipType");
            this.tbFiltrSpotrEquipType.Name = "tbFiltrSpotrEquipType";
            // 
            // lbFiltrSpotrConnection
            // 
            resources.ApplyResources(this.lbFiltrSpotrConnection, "lbFiltrSpotrConnection");
            this.lbFiltrSpotrConnection.Name = "lbFiltrSpotrConnection";
            // 
            // tbFiltrSpotrConnection
            // 
            resources.ApplyResources(this.tbFiltrSpotrConnection, "tbFiltrSpotrConnection");
            this.tbFiltrSpotrConnection.Name = "tbFiltrSpotrConnection";
            // 
            // lbFiltrSpotrMeasClass
            // 
            resources.ApplyResources(this.lbFiltrSpotrMeasClass, "lbFiltrSpotrMeasClass");
            this.lbFiltrSpotrMeasClass.Name = "lbFiltrSpotrMeasClass";
            // 
            // tbFiltrSpotrMeasClass
            // 
            resources.ApplyResources(this.tbFiltrSpotrMeasClass, "tbFiltrSpotrMeasClass");
            this.tbFiltrSpotrMeasClass.Name = "tbFiltrSpotrMeasClass";
            // 
            // lbFiltrSpotrMeasGroup
            // 
            resources.ApplyResources(this.lbFiltrSpotrMeasGroup, "lbFiltrSpotrMeasGroup");
            this.lbFiltrSpotrMeasGroup.Name = "lbFiltrSpotrMeasGroup";
            // 
            // tbFiltrSpotrMeasGroup
            // 
            resources.ApplyResources(this.tbFiltrSpotrMeasGroup, "tbFiltrSpotrMeasGroup");
            this.tbFiltrSpotrMeasGroup.Name = "tbFiltrSpotrMeasGroup";
            // 
            // lbFiltrSpotrSortingKey
            // 
            resources.ApplyResources(this.lbFiltrSpotrSortingKey, "lbFiltrSpotrSortingKey");
            this.lbFiltrSpotrSortingKey.Name = "lbFiltrSpotrSortingKey";
            // 
            // tbFiltrSpotrSortingKey
            // 
            resources.ApplyResources(this.tbFiltrSpotrSortingKey, "tbFiltrSpotrSortingKey");
            this.tbFiltrSpotrSortingKey.Name = "tbFiltrSpotrSortingKey";
            // 
            // lbFiltrSpotrResult
            // 
            resources.ApplyResources(this.lbFiltrSpotrResult, "lbFiltrSpotrResult");
            this.lbFiltrSpotrResult.Name = "lbFiltrSpotrResult";
            // 
            // cbFiltrSpotrResult
            // 
            resources.ApplyResources(this.cbFiltrSpotrResult, "cbFiltrSpotrResult");
            this.cbFiltrSpotrResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFiltrSpotrResult.FormattingEnabled = true;
            this.cbFiltrSpotrResult.Name = "cbFiltrSpotrResult";
            // 
            // chbFiltrSpotrInterval
            // 
            resources.ApplyResources(this.chbFiltrSpotrInterval, "chbFiltrSpotrInterval");
            this.chbFiltrSpotrInterval.Name = "chbFiltrSpotrInterval";
            this.chbFiltrSpotrInterval.UseVisualStyleBackColor = true;
            this.chbFiltrSpotrInterval.CheckedChanged += new System.EventHandler(this.chbFiltrSpotrInterval_CheckedChanged);
            // 
            // numFiltrSpotrInterval
            // 
            resources.ApplyResources(this.numFiltrSpotrInterval, "numFiltrSpotrInterval");
            this.numFiltrSpotrInterval.Enabled = false;
            this.numFiltrSpotrInterval.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numFiltrSpotrInterval.Name = "numFiltrSpotrInterval";
            this.numFiltrSpotrInterval.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // lbFiltrSpotrLastRev
            // 
            resources.ApplyResources(this.lbFiltrSpotrLastRev, "lbFiltrSpotrLastRev");
            this.lbFiltrSpotrLastRev.Name = "lbFiltrSpotrLastRev";
            // 
            // lbFiltrSpotrLastRevOd
            // 
            resources.ApplyResources(this.lbFiltrSpotrLastRevOd, "lbFiltrSpotrLastRevOd");
            this.lbFiltrSpotrLastRevOd.Name = "lbFiltrSpotrLastRevOd";
            // 
            // dtpFiltrSpotrLastRevOd
            // 
            resources.ApplyResources(this.dtpFiltrSpotrLastRevOd, "dtpFiltrSpotrLastRevOd");
            this.dtpFiltrSpotrLastRevOd.Checked = false;
            this.dtpFiltrSpotrLastRevOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFiltrSpotrLastRevOd.Name = "dtpFiltrSpotrLastRevOd";
            this.dtpFiltrSpotrLastRevOd.ShowCheckBox = true;
            // 
            // lbFiltrSpotrLastRevDo
            // 
            resources.ApplyResources(this.lbFiltrSpotrLastRevDo, "lbFiltrSpotrLastRevDo");
            this.lbFiltrSpotrLastRevDo.Name = "lbFiltrSpotrLastRevDo";
            // 
            // dtpFiltrSpotrLastRevDo
            // 
            resources.ApplyResources(this.dtpFiltrSpotrLastRevDo, "dtpFiltrSpotrLastRevDo");
            this.dtpFiltrSpotrLastRevDo.Checked = false;
            this.dtpFiltrSpotrLastRevDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFiltrSpotrLastRevDo.Name = "dtpFiltrSpotrLastRevDo";
            this.dtpFiltrSpotrLastRevDo.ShowCheckBox = true;
            // 
            // lbFiltrSpotrNextRev
            // 
            resources.ApplyResources(this.lbFiltrSpotrNextRev, "lbFiltrSpotrNextRev");
            this.lbFiltrSpotrNextRev.Name = "lbFiltrSpotrNextRev";
            // 
            // lbFiltrSpotrNextRevOd
            // 
            resources.ApplyResources(this.lbFiltrSpotrNextRevOd, "lbFiltrSpotrNextRevOd");
            this.lbFiltrSpotrNextRevOd.Name = "lbFiltrSpotrNextRevOd";
            // 
            // dtpFiltrSpotrNextRevOd
            // 
            resources.ApplyResources(this.dtpFiltrSpotrNextRevOd, "dtpFiltrSpotrNextRevOd");
            this.dtpFiltrSpotrNextRevOd.Checked = false;
            this.dtpFiltrSpotrNextRevOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFiltrSpotrNextRevOd.Name = "dtpFiltrSpotrNextRevOd";
            this.dtpFiltrSpotrNextRevOd.ShowCheckBox = true;
            // 
            // lbFiltrSpotrNextRevDo
            // 
            resources.ApplyResources(this.lbFiltrSpotrNextRevDo, "lbFiltrSpotrNextRevDo");
            this.lbFiltrSpotrNextRevDo.Name = "lbFiltrSpotrNextRevDo";
            // 
            // dtpFiltrSpotrNextRevDo
            // 
            resources.ApplyResources(this.dtpFiltrSpotrNextRevDo, "dtpFiltrSpotrNextRevDo");
            this.dtpFiltrSpotrNextRevDo.Checked = false;
            this.dtpFiltrSpotrNextRevDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFiltrSpotrNextRevDo.Name = "dtpFiltrSpotrNextRevDo";
            this.dtpFiltrSpotrNextRevDo.ShowCheckBox = true;
            // 
            // btnSetExpRev
            // 
            resources.ApplyResources(this.btnSetExpRev, "btnSetExpRev");
            this.btnSetExpRev.Name = "btnSetExpRev";
            this.btnSetExpRev.UseVisualStyleBackColor = true;
            this.btnSetExpRev.Click += new System.EventHandler(this.btnSetExpRev_Click);
            // 
            // btnResetFiltrSpotrebic
            // 
            resources.ApplyResources(this.btnResetFiltrSpotrebic, "btnResetFiltrSpotrebic");
            this.btnResetFiltrSpotrebic.Name = "btnResetFiltrSpotrebic";
            this.btnResetFiltrSpotrebic.UseVisualStyleBackColor = true;
            this.btnResetFiltrSpotrebic.Click += new System.EventHandler(this.btnResetFiltrSpotrebic_Click);
            // 
            // treeView2
            // 
            resources.ApplyResources(this.treeView2, "treeView2");
            this.treeView2.HideSelection = false;
            this.treeView2.ImageIndex = 0;
            this.treeView2.ImageList = this.imageList1;
            this.treeView2.Name = "treeView2";
            this.treeView2.SelectedImageIndex = 0;
            // 
            // dgvSpotrebic
            // 
            this.dgvSpotrebic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            colSpotrebicIdText,
            colSpotrebicName,
            colSpotrebicTreeTotal,
            colSpotrebicResultImg});
            resources.ApplyResources(this.dgvSpotrebic, "dgvSpotrebic");
            this.dgvSpotrebic.AllowUserToAddRows = false;
            this.dgvSpotrebic.AllowUserToDeleteRows = false;
            this.dgvSpotrebic.AllowUserToResizeRows = false;
            this.dgvSpotrebic.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSpotrebic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpotrebic.Name = "dgvSpotrebic";
            this.dgvSpotrebic.ReadOnly = true;
            this.dgvSpotrebic.RowHeadersVisible = false;
            this.dgvSpotrebic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSpotrebic.SelectionChanged += new System.EventHandler(this.dgvSpotrebic_SelectionChanged);
            // 
            // colSpotrebicIdText
            // 
            colSpotrebicIdText.DataPropertyName = "IdText";
            resources.ApplyResources(colSpotrebicIdText, "colSpotrebicIdText");
            colSpotrebicIdText.Name = "IdText";
            colSpotrebicIdText.ReadOnly = true;
            // 
            // colSpotrebicName
            // 
            colSpotrebicName.DataPropertyName = "Name";
            resources.ApplyResources(colSpotrebicName, "colSpotrebicName");
            colSpotrebicName.Name = "Name";
            colSpotrebicName.ReadOnly = true;
            // 
            // colSpotrebicTreeTotal
            // 
            colSpotrebicTreeTotal.DataPropertyName = "TreeTotal";
            resources.ApplyResources(colSpotrebicTreeTotal, "colSpotrebicTreeTotal");
            colSpotrebicTreeTotal.Name = "TreeTotal";
            colSpotrebicTreeTotal.ReadOnly = true;
            // 
            // colSpotrebicResultImg
            // 
            colSpotrebicResultImg.DataPropertyName = "ResultImg";
            resources.ApplyResources(colSpotrebicResultImg, "colSpotrebicResultImg");
            colSpotrebicResultImg.Name = "ResultImg";
            colSpotrebicResultImg.ReadOnly = true;
            // 
            // btnNacistSpotr
            // 
            resources.ApplyResources(this.btnNacistSpotr, "btnNacistSpotr");
            this.btnNacistSpotr.Name = "btnNacistSpotr";
            this.btnNacistSpotr.UseVisualStyleBackColor = true;
            this.btnNacistSpotr.Click += new System.EventHandler(this.btnNacistSpotr_Click);
            // 
            // btnUpravitSpotr
            // 
            resources.ApplyResources(this.btnUpravitSpotr, "btnUpravitSpotr");
            this.btnUpravitSpotr.Name = "btnUpravitSpotr";
            this.btnUpravitSpotr.UseVisualStyleBackColor = true;
            this.btnUpravitSpotr.Click += new System.EventHandler(this.btnUpravitSpotr_Click);
            // 
            // btnSmazatSpotr
            // 
            resources.ApplyResources(this.btnSmazatSpotr, "btnSmazatSpotr");
            this.btnSmazatSpotr.Name = "btnSmazatSpotr";
            this.btnSmazatSpotr.UseVisualStyleBackColor = true;
            this.btnSmazatSpotr.Click += new System.EventHandler(this.btnSmazatSpotr_Click);
            // 
            // btnTiskSpotr
            // 
            resources.ApplyResources(this.btnTiskSpotr, "btnTiskSpotr");
            this.btnTiskSpotr.Name = "btnTiskSpotr";
            this.btnTiskSpotr.Tag = "spotrebic";
            this.btnTiskSpotr.UseVisualStyleBackColor = true;
            this.btnTiskSpotr.Click += new System.EventHandler(this.TiskSpotrebicMereni_Click);
            // 
            // btnOdeslatSpotr
            // 
            resources.ApplyResources(this.btnOdeslatSpotr, "btnOdeslatSpotr");
            this.btnOdeslatSpotr.Name = "btnOdeslatSpotr";
            this.btnOdeslatSpotr.UseVisualStyleBackColor = true;
            this.btnOdeslatSpotr.Click += new System.EventHandler(this.btnOdeslatSpotr_Click);
            // 
            // tabMereni
            // 
            this.tabMereni.Controls.Add(this.cbPouzitFiltrMereni);
            this.tabMereni.Controls.Add(this.panelFiltrMereni);
            this.tabMereni.Controls.Add(this.dgvMereni);
            this.tabMereni.Controls.Add(this.btnNacistMer);
            this.tabMereni.Controls.Add(this.btnUpravitMer);
            this.tabMereni.Controls.Add(this.btnSmazatMer);
            this.tabMereni.Controls.Add(this.btnTiskMer);
            resources.ApplyResources(this.tabMereni, "tabMereni");
            this.tabMereni.Name = "tabMereni";
            this.tabMereni.UseVisualStyleBackColor = true;
            // 
            // cbPouzitFiltrMereni
            // 
            resources.ApplyResources(this.cbPouzitFiltrMereni, "cbPouzitFiltrMereni");
            this.cbPouzitFiltrMereni.Name = "cbPouzitFiltrMereni";
            this.cbPouzitFiltrMereni.UseVisualStyleBackColor = true;
            this.cbPouzitFiltrMereni.CheckedChanged += new System.EventHandler(this.cbPouzitFiltrMereni_CheckedChanged);
            // 
            // panelFiltrMereni
            // 
            this.panelFiltrMereni.Controls.Add(this.gbFiltrMerTechnik);
            this.panelFiltrMereni.Controls.Add(this.gbFiltrMerDevice);
            this.panelFiltrMereni.Controls.Add(this.lbFiltrMerDateOd);
            this.panelFiltrMereni.Controls.Add(this.dtpFiltrMerDateOd);
            this.panelFiltrMereni.Controls.Add(this.lbFiltrMerDateDo);
            this.panelFiltrMereni.Controls.Add(this.dtpFiltrMerDateDo);
            this.panelFiltrMereni.Controls.Add(this.lbFiltrMerSortingKey);
            this.panelFiltrMereni.Controls.Add(this.tbFiltrMerSortingKey);
            this.panelFiltrMereni.Controls.Add(this.lbFiltrMerResultTotal);
            this.panelFiltrMereni.Controls.Add(this.cbFiltrMerResultTotal);
            this.panelFiltrMereni.Controls.Add(this.lbFiltrMerResultVisual);
            this.panelFiltrMereni.Controls.Add(this.cbFiltrMerResultVisual);
            this.panelFiltrMereni.Controls.Add(this.lbFiltrMerResultFunct);
            this.panelFiltrMereni.Controls.Add(this.cbFiltrMerResultFunct);
            this.panelFiltrMereni.Controls.Add(this.lbFiltrMerResultMeas);
            this.panelFiltrMereni.Controls.Add(this.cbFiltrMerResultMeas);
            this.panelFiltrMereni.Controls.Add(this.btnResetFiltrMereni);
            resources.ApplyResources(this.panelFiltrMereni, "panelFiltrMereni");
            this.panelFiltrMereni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFiltrMereni.Enabled = false;
            this.panelFiltrMereni.Name = "panelFiltrMereni";
            this.panelFiltrMereni.Click += new System.EventHandler(this.panelFiltrMereni_Click);
            // 
            // gbFiltrMerTechnik
            // 
            this.gbFiltrMerTechnik.Controls.Add(this.lbFiltrMerTechSurname);
            this.gbFiltrMerTechnik.Controls.Add(this.tbFiltrMerTechSurname);
            this.gbFiltrMerTechnik.Controls.Add(this.lbFiltrMerTechLicence);
            this.gbFiltrMerTechnik.Controls.Add(this.tbFiltrMerTechLicence);
            resources.ApplyResources(this.gbFiltrMerTechnik, "gbFiltrMerTechnik");
            this.gbFiltrMerTechnik.Name = "gbFiltrMerTechnik";
            this.gbFiltrMerTechnik.TabStop = false;
            // 
            // lbFiltrMerTechSurname
            // 
            resources.ApplyResources(this.lbFiltrMerTechSurname, "lbFiltrMerTechSurname");
            this.lbFiltrMerTechSurname.Name = "lbFiltrMerTechSurname";
            // 
            // tbFiltrMerTechSurname
            // 
            resources.ApplyResources(this.tbFiltrMerTechSurname, "tbFiltrMerTechSurname");
            this.tbFiltrMerTechSurname.Name = "tbFiltrMerTechSurname";
            // 
            // lbFiltrMerTechLicence
            // 
            resources.ApplyResources(this.lbFiltrMerTechLicence, "lbFiltrMerTechLicence");
            this.lbFiltrMerTechLicence.Name = "lbFiltrMerTechLicence";
            // 
            // tbFiltrMerTechLicence
            // 
            resources.ApplyResources(this.tbFiltrMerTechLicence, "tbFiltrMerTechLicence");
            this.tbFiltrMerTechLicence.Name = "tbFiltrMerTechLicence";
            // 
            // gbFiltrMerDevice
            // 
            this.gbFiltrMerDevice.Controls.Add(this.lbFiltrMerDevName);
            this.gbFiltrMerDevice.Controls.Add(this.tbFiltrMerDevName);
            this.gbFiltrMerDevice.Controls.Add(this.lbFiltrMerDevCalibration);
            this.gbFiltrMerDevice.Controls.Add(this.tbFiltrMerDevCalibration);
            resources.ApplyResources(this.gbFiltrMerDevice, "gbFiltrMerDevice");
            this.gbFiltrMerDevice.Name = "gbFiltrMerDevice";
            this.gbFiltrMerDevice.TabStop = false;
            // 
            // lbFiltrMerDevName
            // 
            resources.ApplyResources(this.lbFiltrMerDevName, "lbFiltrMerDevName");
            this.lbFiltrMerDevName.Name = "lbFiltrMerDevName";
            // 
            // tbFiltrMerDevName
            // 
            resources.ApplyResources(this.tbFiltrMerDevName, "tbFiltrMerDevName");
            this.tbFiltrMerDevName.Name = "tbFiltrMerDevName";
            // 
            // lbFiltrMerDevCalibration
            // 
            resources.ApplyResources(this.lbFiltrMerDevCalibration, "lbFiltrMerDevCalibration");
            this.lbFiltrMerDevCalibration.Name = "lbFiltrMerDevCalibration";
            // 
            // tbFiltrMerDevCalibration
            // 
            resources.ApplyResources(this.tbFiltrMerDevCalibration, "tbFiltrMerDevCalibration");
            this.tbFiltrMerDevCalibration.Name = "tbFiltrMerDevCalibration";
            // 
            // lbFiltrMerDateOd
            // 
            resources.ApplyResources(this.lbFiltrMerDateOd, "lbFiltrMerDateOd");
            this.lbFiltrMerDateOd.Name = "lbFiltrMerDateOd";
            // 
            // dtpFiltrMerDateOd
            // 
            resources.ApplyResources(this.dtpFiltrMerDateOd, "dtpFiltrMerDateOd");
            this.dtpFiltrMerDateOd.Checked = false;
            this.dtpFiltrMerDateOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFiltrMerDateOd.Name = "dtpFiltrMerDateOd";
            this.dtpFiltrMerDateOd.ShowCheckBox = true;
            // 
            // lbFiltrMerDateDo
            // 
            resources.ApplyResources(this.lbFiltrMerDateDo, "lbFiltrMerDateDo");
            this.lbFiltrMerDateDo.Name = "lbFiltrMerDateDo";
            // 
            // dtpFiltrMerDateDo
            // 
            resources.ApplyResources(this.dtpFiltrMerDateDo, "dtpFiltrMerDateDo");
            this.dtpFiltrMerDateDo.Checked = false;
            this.dtpFiltrMerDateDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFiltrMerDateDo.Name = "dtpFiltrMerDateDo";
            this.dtpFiltrMerDateDo.ShowCheckBox = true;
            // 
            // lbFiltrMerSortingKey
            // 
            resources.ApplyResources(this.lbFiltrMerSortingKey, "lbFiltrMerSortingKey");
            this.lbFiltrMerSortingKey.Name = "lbFiltrMerSortingKey";
            // 
            // tbFiltrMerSortingKey
            // 
            resources.ApplyResources(this.tbFiltrMerSortingKey, "tbFiltrMerSortingKey");
            this.tbFiltrMerSortingKey.Name = "tbFiltrMerSortingKey";
            // 
            // lbFiltrMerResultTotal
            // 
            resources.ApplyResources(this.lbFiltrMerResultTotal, "lbFiltrMerResultTotal");
            this.lbFiltrMerResultTotal.Name = "lbFiltrMerResultTotal";
            // 
            // cbFiltrMerResultTotal
            // 
            resources.ApplyResources(this.cbFiltrMerResultTotal, "cbFiltrMerResultTotal");
            this.cbFiltrMerResultTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFiltrMerResultTotal.FormattingEnabled = true;
            this.cbFiltrMerResultTotal.Name = "cbFiltrMerResultTotal";
            // 
            // lbFiltrMerResultVisual
            // 
            resources.ApplyResources(this.lbFiltrMerResultVisual, "lbFiltrMerResultVisual");
            this.lbFiltrMerResultVisual.Name = "lbFiltrMerResultVisual";
            // 
            // cbFiltrMerResultVisual
            // 
            resources.ApplyResources(this.cbFiltrMerResultVisual, "cbFiltrMerResultVisual");
            this.cbFiltrMerResultVisual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFiltrMerResultVisual.FormattingEnabled = true;
            this.cbFiltrMerResultVisual.Name = "cbFiltrMerResultVisual";
            // 
            // lbFiltrMerResultFunct
            // 
            resources.ApplyResources(this.lbFiltrMerResultFunct, "lbFiltrMerResultFunct");
            this.lbFiltrMerResultFunct.Name = "lbFiltrMerResultFunct";
            // 
            // cbFiltrMerResultFunct
            // 
            resources.ApplyResources(this.cbFiltrMerResultFunct, "cbFiltrMerResultFunct");
            this.cbFiltrMerResultFunct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFiltrMerResultFunct.FormattingEnabled = true;
            this.cbFiltrMerResultFunct.Name = "cbFiltrMerResultFunct";
            // 
            // lbFiltrMerResultMeas
            // 
            resources.ApplyResources(this.lbFiltrMerResultMeas, "lbFiltrMerResultMeas");
            this.lbFiltrMerResultMeas.Name = "lbFiltrMerResultMeas";
            // 
            // cbFiltrMerResultMeas
            // 
            resources.ApplyResources(this.cbFiltrMerResultMeas, "cbFiltrMerResultMeas");
            this.cbFiltrMerResultMeas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFiltrMerResultMeas.FormattingEnabled = true;
            this.cbFiltrMerResultMeas.Name = "cbFiltrMerResultMeas";
            // 
            // btnResetFiltrMereni
            // 
            resources.ApplyResources(this.btnResetFiltrMereni, "btnResetFiltrMereni");
            this.btnResetFiltrMereni.Name = "btnResetFiltrMereni";
            this.btnResetFiltrMereni.UseVisualStyleBackColor = true;
            this.btnResetFiltrMereni.Click += new System.EventHandler(this.btnResetFiltrMereni_Click);
            // 
            // dgvMereni
            // 
            this.dgvMereni.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            colMereniEquipIdText,
            colMereniDate,
            colMereniTime,
            colMereniResultTotalImg,
            colMereniResultTotalText,
            colMereniResultVisualImg,
            colMereniResultVisualText,
            colMereniResultFunctImg,
            colMereniResultFunctText,
            colMereniResultMeasImg,
            colMereniResultMeasText});
            resources.ApplyResources(this.dgvMereni, "dgvMereni");
            this.dgvMereni.AllowUserToAddRows = false;
            this.dgvMereni.AllowUserToDeleteRows = false;
            this.dgvMereni.AllowUserToResizeRows = false;
            this.dgvMereni.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMereni.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMereni.Name = "dgvMereni";
            this.dgvMereni.ReadOnly = true;
            this.dgvMereni.RowHeadersVisible = false;
            this.dgvMereni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMereni.SelectionChanged += new System.EventHandler(this.dgvMereni_SelectionChanged);
            // 
            // colMereniEquipIdText
            // 
            colMereniEquipIdText.DataPropertyName = "EquipIdText";
            resources.ApplyResources(colMereniEquipIdText, "colMereniEquipIdText");
            colMereniEquipIdText.Name = "EquipIdText";
            colMereniEquipIdText.ReadOnly = true;
            // 
            // colMereniDate
            // 
            colMereniDate.DataPropertyName = "Date";
            resources.ApplyResources(colMereniDate, "colMereniDate");
            colMereniDate.Name = "Date";
            colMereniDate.ReadOnly = true;
            // 
            // colMereniTime
            // 
            colMereniTime.DataPropertyName = "Time";
            resources.ApplyResources(colMereniTime, "colMereniTime");
            colMereniTime.Name = "Time";
            colMereniTime.ReadOnly = true;
            // 
            // colMereniResultTotalImg
            // 
            colMereniResultTotalImg.DataPropertyName = "ResultTotalImg";
            resources.ApplyResources(colMereniResultTotalImg, "colMereniResultTotalImg");
            colMereniResultTotalImg.Name = "ResultTotalImg";
            colMereniResultTotalImg.ReadOnly = true;
            // 
            // colMereniResultTotalText
            // 
            colMereniResultTotalText.DataPropertyName = "ResultTotalText";
            resources.ApplyResources(colMereniResultTotalText, "colMereniResultTotalText");
            colMereniResultTotalText.Name = "ResultTotalText";
            colMereniResultTotalText.ReadOnly = true;
            // 
            // colMereniResultVisualImg
            // 
            colMereniResultVisualImg.DataPropertyName = "ResultVisualImg";
            resources.ApplyResources(colMereniResultVisualImg, "colMereniResultVisualImg");
            colMereniResultVisualImg.Name = "ResultVisualImg";
            colMereniResultVisualImg.ReadOnly = true;
            // 
            // colMereniResultVisualText
            // 
            colMereniResultVisualText.DataPropertyName = "ResultVisualText";
            resources.ApplyResources(colMereniResultVisualText, "colMereniResultVisualText");
            colMereniResultVisualText.Name = "ResultVisualText";
            colMereniResultVisualText.ReadOnly = true;
            // 
            // colMereniResultFunctImg
            // 
            colMereniResultFunctImg.DataPropertyName = "ResultFunctImg";
            resources.ApplyResources(colMereniResultFunctImg, "colMereniResultFunctImg");
            colMereniResultFunctImg.Name = "ResultFunctImg";
            colMereniResultFunctImg.ReadOnly = true;
            // 
            // colMereniResultFunctText
            // 
            colMereniResultFunctText.DataPropertyName = "ResultFunctText";
            resources.ApplyResources(colMereniResultFunctText, "colMereniResultFunctText");
            colMereniResultFunctText.Name = "ResultFunctText";
            colMereniResultFunctText.ReadOnly = true;
            // 
            // colMereniResultMeasImg
            // 
            colMereniResultMeasImg.DataPropertyName = "ResultMeasImg";
            resources.ApplyResources(colMereniResultMeasImg, "colMereniResultMeasImg");
            colMereniResultMeasImg.Name = "ResultMeasImg";
            colMereniResultMeasImg.ReadOnly = true;
            // 
            // colMereniResultMeasText
            // 
            colMereniResultMeasText.DataPropertyName = "ResultMeasText";
            resources.ApplyResources(colMereniResultMeasText, "colMereniResultMeasText");
            colMereniResultMeasText.Name = "ResultMeasText";
            colMereniResultMeasText.ReadOnly = true;
            // 
            // btnNacistMer
            // 
            resources.ApplyResources(this.btnNacistMer, "btnNacistMer");
            this.btnNacistMer.Name = "btnNacistMer";
            this.btnNacistMer.UseVisualStyleBackColor = true;
            this.btnNacistMer.Click += new System.EventHandler(this.btnNacistMer_Click);
            // 
            // btnUpravitMer
            // 
            resources.ApplyResources(this.btnUpravitMer, "btnUpravitMer");
            this.btnUpravitMer.Name = "btnUpravitMer";
            this.btnUpravitMer.UseVisualStyleBackColor = true;
            this.btnUpravitMer.Click += new System.EventHandler(this.btnUpravitMer_Click);
            // 
            // btnSmazatMer
            // 
            resources.ApplyResources(this.btnSmazatMer, "btnSmazatMer");
            this.btnSmazatMer.Name = "btnSmazatMer";
            this.btnSmazatMer.UseVisualStyleBackColor = true;
            this.btnSmazatMer.Click += new System.EventHandler(this.btnSmazatMer_Click);
            // 
            // btnTiskMer
            // 
            resources.ApplyResources(this.btnTiskMer, "btnTiskMer");
            this.btnTiskMer.Name = "btnTiskMer";
            this.btnTiskMer.Tag = "mereni";
            this.btnTiskMer.UseVisualStyleBackColor = true;
            this.btnTiskMer.Click += new System.EventHandler(this.TiskSpotrebicMereni_Click);
            // 
            // tabControlSpotrebic
            // 
            this.tabControlSpotrebic.Controls.Add(this.tabPageUprSpotrebic);
            resources.ApplyResources(this.tabControlSpotrebic, "tabControlSpotrebic");
            this.tabControlSpotrebic.Name = "tabControlSpotrebic";
            // 
            // tabPageUprSpotrebic
            // 
            this.tabPageUprSpotrebic.Controls.Add(this.lbParSpotrIdText);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrIdText);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrName);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrName);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrSerialNumber);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrSerialNumber);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrInventory);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrInventory);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCategory);
            this.tabPageUprSpotrebic.Controls.Add(this.cbParSpotrCategory);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrEquipType);
            this.tabPageUprSpotrebic.Controls.Add(this.cbParSpotrEquipType);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrConnection);
            this.tabPageUprSpotrebic.Controls.Add(this.cbParSpotrConnection);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrMeasClass);
            this.tabPageUprSpotrebic.Controls.Add(this.cbParSpotrMeasClass);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrMeasGroup);
            this.tabPageUprSpotrebic.Controls.Add(this.cbParSpotrMeasGroup);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrInterval);
            this.tabPageUprSpotrebic.Controls.Add(this.numParSpotrInterval);
            this.tabPageUprSpotrebic.Controls.Add(this.lbParMerMesic);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCableLen);
            this.tabPageUprSpotrebic.Controls.Add(this.numParSpotrCableLen);
            this.tabPageUprSpotrebic.Controls.Add(this.lbParMerMetr);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrSortingKey);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrSortingKey);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrArchive);
            this.tabPageUprSpotrebic.Controls.Add(this.panelParSpotrArchive);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrNote);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrNote);
            this.tabPageUprSpotrebic.Controls.Add(this.lbParSpotrCustItems);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCustName1);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrCustName1);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCustValue1);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrCustValue1);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCustName2);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrCustName2);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCustValue2);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrCustValue2);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCustName3);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrCustName3);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCustValue3);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrCustValue3);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCustName4);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrCustName4);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCustValue4);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrCustValue4);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCustName5);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrCustName5);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrCustValue5);
            this.tabPageUprSpotrebic.Controls.Add(this.tbParSpotrCustValue5);
            this.tabPageUprSpotrebic.Controls.Add(this.chbSpotrSequence);
            this.tabPageUprSpotrebic.Controls.Add(this.gbParSpotrSequence);
            this.tabPageUprSpotrebic.Controls.Add(this.btnParSpotrSablona);
            this.tabPageUprSpotrebic.Controls.Add(this.btnParSpotrUlozit);
            this.tabPageUprSpotrebic.Controls.Add(this.btnParSpotrZrusit);
            resources.ApplyResources(this.tabPageUprSpotrebic, "tabPageUprSpotrebic");
            this.tabPageUprSpotrebic.Name = "tabPageUprSpotrebic";
            this.tabPageUprSpotrebic.UseVisualStyleBackColor = true;
            this.tabPageUprSpotrebic.Click += new System.EventHandler(this.tabPageUprSpotrebic_Click);
            // 
            // lbParSpotrIdText
            // 
            resources.ApplyResources(this.lbParSpotrIdText, "lbParSpotrIdText");
            this.lbParSpotrIdText.Name = "lbParSpotrIdText";
            // 
            // tbParSpotrIdText
            // 
            resources.ApplyResources(this.tbParSpotrIdText, "tbParSpotrIdText");
            this.tbParSpotrIdText.Enabled = false;
            this.tbParSpotrIdText.Name = "tbParSpotrIdText";
            this.tbParSpotrIdText.ReadOnly = true;
            // 
            // chbSpotrName
            // 
            resources.ApplyResources(this.chbSpotrName, "chbSpotrName");
            this.chbSpotrName.Name = "chbSpotrName";
            this.chbSpotrName.Tag = "Name";
            this.chbSpotrName.UseVisualStyleBackColor = true;
            this.chbSpotrName.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrName
            // 
            resources.ApplyResources(this.tbParSpotrName, "tbParSpotrName");
            this.tbParSpotrName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbParSpotrName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbParSpotrName.Enabled = false;
            this.tbParSpotrName.Name = "tbParSpotrName";
            // 
            // chbSpotrSerialNumber
            // 
            resources.ApplyResources(this.chbSpotrSerialNumber, "chbSpotrSerialNumber");
            this.chbSpotrSerialNumber.Name = "chbSpotrSerialNumber";
            this.chbSpotrSerialNumber.Tag = "SerialNumber";
            this.chbSpotrSerialNumber.UseVisualStyleBackColor = true;
            this.chbSpotrSerialNumber.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrSerialNumber
            // 
            resources.ApplyResources(this.tbParSpotrSerialNumber, "tbParSpotrSerialNumber");
            this.tbParSpotrSerialNumber.Enabled = false;
            this.tbParSpotrSerialNumber.Name = "tbParSpotrSerialNumber";
            // 
            // chbSpotrInventory
            // 
            resources.ApplyResources(this.chbSpotrInventory, "chbSpotrInventory");
            this.chbSpotrInventory.Name = "chbSpotrInventory";
            this.chbSpotrInventory.Tag = "Inventory";
            this.chbSpotrInventory.UseVisualStyleBackColor = true;
            this.chbSpotrInventory.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrInventory
            // 
            resources.ApplyResources(this.tbParSpotrInventory, "tbParSpotrInventory");
            this.tbParSpotrInventory.Enabled = false;
            this.tbParSpotrInventory.Name = "tbParSpotrInventory";
            // 
            // chbSpotrCategory
            // 
            resources.ApplyResources(this.chbSpotrCategory, "chbSpotrCategory");
            this.chbSpotrCategory.Name = "chbSpotrCategory";
            this.chbSpotrCategory.Tag = "Category";
            this.chbSpotrCategory.UseVisualStyleBackColor = true;
            this.chbSpotrCategory.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // cbParSpotrCategory
            // 
            resources.ApplyResources(this.cbParSpotrCategory, "cbParSpotrCategory");
            this.cbParSpotrCategory.Enabled = false;
            this.cbParSpotrCategory.FormattingEnabled = true;
            this.cbParSpotrCategory.Name = "cbParSpotrCategory";
            // 
            // chbSpotrEquipType
            // 
            resources.ApplyResources(this.chbSpotrEquipType, "chbSpotrEquipType");
            this.chbSpotrEquipType.Name = "chbSpotrEquipType";
            this.chbSpotrEquipType.Tag = "EquipType";
            this.chbSpotrEquipType.UseVisualStyleBackColor = true;
            this.chbSpotrEquipType.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // cbParSpotrEquipType
            // 
            resources.ApplyResources(this.cbParSpotrEquipType, "cbParSpotrEquipType");
            this.cbParSpotrEquipType.Enabled = false;
            this.cbParSpotrEquipType.FormattingEnabled = true;
            this.cbParSpotrEquipType.Name = "cbParSpotrEquipType";
            // 
            // chbSpotrConnection
            // 
            resources.ApplyResources(this.chbSpotrConnection, "chbSpotrConnection");
            this.chbSpotrConnection.Name = "chbSpotrConnection";
            this.chbSpotrConnection.Tag = "Connection";
            this.chbSpotrConnection.UseVisualStyleBackColor = true;
            this.chbSpotrConnection.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // cbParSpotrConnection
            // 
            resources.ApplyResources(this.cbParSpotrConnection, "cbParSpotrConnection");
            this.cbParSpotrConnection.Enabled = false;
            this.cbParSpotrConnection.FormattingEnabled = true;
            this.cbParSpotrConnection.Name = "cbParSpotrConnection";
            // 
            // chbSpotrMeasClass
            // 
            resources.ApplyResources(this.chbSpotrMeasClass, "chbSpotrMeasClass");
            this.chbSpotrMeasClass.Name = "chbSpotrMeasClass";
            this.chbSpotrMeasClass.Tag = "MeasClass";
            this.chbSpotrMeasClass.UseVisualStyleBackColor = true;
            this.chbSpotrMeasClass.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // cbParSpotrMeasClass
            // 
            resources.ApplyResources(this.cbParSpotrMeasClass, "cbParSpotrMeasClass");
            this.cbParSpotrMeasClass.Enabled = false;
            this.cbParSpotrMeasClass.FormattingEnabled = true;
            this.cbParSpotrMeasClass.Name = "cbParSpotrMeasClass";
            // 
            // chbSpotrMeasGroup
            // 
            resources.ApplyResources(this.chbSpotrMeasGroup, "chbSpotrMeasGroup");
            this.chbSpotrMeasGroup.Name = "chbSpotrMeasGroup";
            this.chbSpotrMeasGroup.Tag = "MeasGroup";
            this.chbSpotrMeasGroup.UseVisualStyleBackColor = true;
            this.chbSpotrMeasGroup.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // cbParSpotrMeasGroup
            // 
            resources.ApplyResources(this.cbParSpotrMeasGroup, "cbParSpotrMeasGroup");
            this.cbParSpotrMeasGroup.Enabled = false;
            this.cbParSpotrMeasGroup.FormattingEnabled = true;
            this.cbParSpotrMeasGroup.Name = "cbParSpotrMeasGroup";
            // 
            // chbSpotrInterval
            // 
            resources.ApplyResources(this.chbSpotrInterval, "chbSpotrInterval");
            this.chbSpotrInterval.Name = "chbSpotrInterval";
            this.chbSpotrInterval.Tag = "Interval";
            this.chbSpotrInterval.UseVisualStyleBackColor = true;
            this.chbSpotrInterval.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // numParSpotrInterval
            // 
            resources.ApplyResources(this.numParSpotrInterval, "numParSpotrInterval");
            this.numParSpotrInterval.Enabled = false;
            this.numParSpotrInterval.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numParSpotrInterval.Name = "numParSpotrInterval";
            // 
            // lbParMerMesic
            // 
            resources.ApplyResources(this.lbParMerMesic, "lbParMerMesic");
            this.lbParMerMesic.Name = "lbParMerMesic";
            // 
            // chbSpotrCableLen
            // 
            resources.ApplyResources(this.chbSpotrCableLen, "chbSpotrCableLen");
            this.chbSpotrCableLen.Name = "chbSpotrCableLen";
            this.chbSpotrCableLen.Tag = "CableLen";
            this.chbSpotrCableLen.UseVisualStyleBackColor = true;
            this.chbSpotrCableLen.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // numParSpotrCableLen
            // 
            resources.ApplyResources(this.numParSpotrCableLen, "numParSpotrCableLen");
            this.numParSpotrCableLen.DecimalPlaces = 1;
            this.numParSpotrCableLen.Enabled = false;
            this.numParSpotrCableLen.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numParSpotrCableLen.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numParSpotrCableLen.Name = "numParSpotrCableLen";
            // 
            // lbParMerMetr
            // 
            resources.ApplyResources(this.lbParMerMetr, "lbParMerMetr");
            this.lbParMerMetr.Name = "lbParMerMetr";
            // 
            // chbSpotrSortingKey
            // 
            resources.ApplyResources(this.chbSpotrSortingKey, "chbSpotrSortingKey");
            this.chbSpotrSortingKey.Name = "chbSpotrSortingKey";
            this.chbSpotrSortingKey.Tag = "SortingKey";
            this.chbSpotrSortingKey.UseVisualStyleBackColor = true;
            this.chbSpotrSortingKey.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrSortingKey
            // 
            resources.ApplyResources(this.tbParSpotrSortingKey, "tbParSpotrSortingKey");
            this.tbParSpotrSortingKey.Enabled = false;
            this.tbParSpotrSortingKey.Name = "tbParSpotrSortingKey";
            // 
            // chbSpotrArchive
            // 
            resources.ApplyResources(this.chbSpotrArchive, "chbSpotrArchive");
            this.chbSpotrArchive.Name = "chbSpotrArchive";
            this.chbSpotrArchive.Tag = "Archive";
            this.chbSpotrArchive.UseVisualStyleBackColor = true;
            this.chbSpotrArchive.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // panelParSpotrArchive
            // 
            this.panelParSpotrArchive.Controls.Add(this.rbParSpotrArchiveYes);
            this.panelParSpotrArchive.Controls.Add(this.rbParSpotrArchiveNo);
            resources.ApplyResources(this.panelParSpotrArchive, "panelParSpotrArchive");
            this.panelParSpotrArchive.Enabled = false;
            this.panelParSpotrArchive.Name = "panelParSpotrArchive";
            // 
            // rbParSpotrArchiveYes
            // 
            resources.ApplyResources(this.rbParSpotrArchiveYes, "rbParSpotrArchiveYes");
            this.rbParSpotrArchiveYes.Name = "rbParSpotrArchiveYes";
            this.rbParSpotrArchiveYes.UseVisualStyleBackColor = true;
            // 
            // rbParSpotrArchiveNo
            // 
            resources.ApplyResources(this.rbParSpotrArchiveNo, "rbParSpotrArchiveNo");
            this.rbParSpotrArchiveNo.Checked = true;
            this.rbParSpotrArchiveNo.Name = "rbParSpotrArchiveNo";
            this.rbParSpotrArchiveNo.TabStop = true;
            this.rbParSpotrArchiveNo.UseVisualStyleBackColor = true;
            // 
            // chbSpotrNote
            // 
            resources.ApplyResources(this.chbSpotrNote, "chbSpotrNote");
            this.chbSpotrNote.Name = "chbSpotrNote";
            this.chbSpotrNote.Tag = "Note";
            this.chbSpotrNote.UseVisualStyleBackColor = true;
            this.chbSpotrNote.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrNote
            // 
            resources.ApplyResources(this.tbParSpotrNote, "tbParSpotrNote");
            this.tbParSpotrNote.Enabled = false;
            this.tbParSpotrNote.Name = "tbParSpotrNote";
            // 
            // lbParSpotrCustItems
            // 
            resources.ApplyResources(this.lbParSpotrCustItems, "lbParSpotrCustItems");
            this.lbParSpotrCustItems.Name = "lbParSpotrCustItems";
            // 
            // chbSpotrCustName1
            // 
            resources.ApplyResources(this.chbSpotrCustName1, "chbSpotrCustName1");
            this.chbSpotrCustName1.Name = "chbSpotrCustName1";
            this.chbSpotrCustName1.Tag = "CustName1";
            this.chbSpotrCustName1.UseVisualStyleBackColor = true;
            this.chbSpotrCustName1.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrCustName1
            // 
            resources.ApplyResources(this.tbParSpotrCustName1, "tbParSpotrCustName1");
            this.tbParSpotrCustName1.Enabled = false;
            this.tbParSpotrCustName1.Name = "tbParSpotrCustName1";
            // 
            // chbSpotrCustValue1
            // 
            resources.ApplyResources(this.chbSpotrCustValue1, "chbSpotrCustValue1");
            this.chbSpotrCustValue1.Name = "chbSpotrCustValue1";
            this.chbSpotrCustValue1.Tag = "CustValue1";
            this.chbSpotrCustValue1.UseVisualStyleBackColor = true;
            this.chbSpotrCustValue1.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrCustValue1
            // 
            resources.ApplyResources(this.tbParSpotrCustValue1, "tbParSpotrCustValue1");
            this.tbParSpotrCustValue1.Enabled = false;
            this.tbParSpotrCustValue1.Name = "tbParSpotrCustValue1";
            // 
            // chbSpotrCustName2
            // 
            resources.ApplyResources(this.chbSpotrCustName2, "chbSpotrCustName2");
            this.chbSpotrCustName2.Name = "chbSpotrCustName2";
            this.chbSpotrCustName2.Tag = "CustName2";
            this.chbSpotrCustName2.UseVisualStyleBackColor = true;
            this.chbSpotrCustName2.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrCustName2
            // 
            resources.ApplyResources(this.tbParSpotrCustName2, "tbParSpotrCustName2");
            this.tbParSpotrCustName2.Enabled = false;
            this.tbParSpotrCustName2.Name = "tbParSpotrCustName2";
            // 
            // chbSpotrCustValue2
            // 
            resources.ApplyResources(this.chbSpotrCustValue2, "chbSpotrCustValue2");
            this.chbSpotrCustValue2.Name = "chbSpotrCustValue2";
            this.chbSpotrCustValue2.Tag = "CustValue2";
            this.chbSpotrCustValue2.UseVisualStyleBackColor = true;
            this.chbSpotrCustValue2.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrCustValue2
            // 
            resources.ApplyResources(this.tbParSpotrCustValue2, "tbParSpotrCustValue2");
            this.tbParSpotrCustValue2.Enabled = false;
            this.tbParSpotrCustValue2.Name = "tbParSpotrCustValue2";
            // 
            // chbSpotrCustName3
            // 
            resources.ApplyResources(this.chbSpotrCustName3, "chbSpotrCustName3");
            this.chbSpotrCustName3.Name = "chbSpotrCustName3";
            this.chbSpotrCustName3.Tag = "CustName3";
            this.chbSpotrCustName3.UseVisualStyleBackColor = true;
            this.chbSpotrCustName3.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrCustName3
            // 
            resources.ApplyResources(this.tbParSpotrCustName3, "tbParSpotrCustName3");
            this.tbParSpotrCustName3.Enabled = false;
            this.tbParSpotrCustName3.Name = "tbParSpotrCustName3";
            // 
            // chbSpotrCustValue3
            // 
            resources.ApplyResources(this.chbSpotrCustValue3, "chbSpotrCustValue3");
            this.chbSpotrCustValue3.Name = "chbSpotrCustValue3";
            this.chbSpotrCustValue3.Tag = "CustValue3";
            this.chbSpotrCustValue3.UseVisualStyleBackColor = true;
            this.chbSpotrCustValue3.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrCustValue3
            // 
            resources.ApplyResources(this.tbParSpotrCustValue3, "tbParSpotrCustValue3");
            this.tbParSpotrCustValue3.Enabled = false;
            this.tbParSpotrCustValue3.Name = "tbParSpotrCustValue3";
            // 
            // chbSpotrCustName4
            // 
            resources.ApplyResources(this.chbSpotrCustName4, "chbSpotrCustName4");
            this.chbSpotrCustName4.Name = "chbSpotrCustName4";
            this.chbSpotrCustName4.Tag = "CustName4";
            this.chbSpotrCustName4.UseVisualStyleBackColor = true;
            this.chbSpotrCustName4.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrCustName4
            // 
            resources.ApplyResources(this.tbParSpotrCustName4, "tbParSpotrCustName4");
            this.tbParSpotrCustName4.Enabled = false;
            this.tbParSpotrCustName4.Name = "tbParSpotrCustName4";
            // 
            // chbSpotrCustValue4
            // 
            resources.ApplyResources(this.chbSpotrCustValue4, "chbSpotrCustValue4");
            this.chbSpotrCustValue4.Name = "chbSpotrCustValue4";
            this.chbSpotrCustValue4.Tag = "CustValue4";
            this.chbSpotrCustValue4.UseVisualStyleBackColor = true;
            this.chbSpotrCustValue4.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrCustValue4
            // 
            resources.ApplyResources(this.tbParSpotrCustValue4, "tbParSpotrCustValue4");
            this.tbParSpotrCustValue4.Enabled = false;
            this.tbParSpotrCustValue4.Name = "tbParSpotrCustValue4";
            // 
            // chbSpotrCustName5
            // 
            resources.ApplyResources(this.chbSpotrCustName5, "chbSpotrCustName5");
            this.chbSpotrCustName5.Name = "chbSpotrCustName5";
            this.chbSpotrCustName5.Tag = "CustName5";
            this.chbSpotrCustName5.UseVisualStyleBackColor = true;
            this.chbSpotrCustName5.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrCustName5
            // 
            resources.ApplyResources(this.tbParSpotrCustName5, "tbParSpotrCustName5");
            this.tbParSpotrCustName5.Enabled = false;
            this.tbParSpotrCustName5.Name = "tbParSpotrCustName5";
            // 
            // chbSpotrCustValue5
            // 
            resources.ApplyResources(this.chbSpotrCustValue5, "chbSpotrCustValue5");
            this.chbSpotrCustValue5.Name = "chbSpotrCustValue5";
            this.chbSpotrCustValue5.Tag = "CustValue5";
            this.chbSpotrCustValue5.UseVisualStyleBackColor = true;
            this.chbSpotrCustValue5.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // tbParSpotrCustValue5
            // 
            resources.ApplyResources(this.tbParSpotrCustValue5, "tbParSpotrCustValue5");
            this.tbParSpotrCustValue5.Enabled = false;
            this.tbParSpotrCustValue5.Name = "tbParSpotrCustValue5";
            // 
            // chbSpotrSequence
            // 
            resources.ApplyResources(this.chbSpotrSequence, "chbSpotrSequence");
            this.chbSpotrSequence.Name = "chbSpotrSequence";
            this.chbSpotrSequence.Tag = "Sequence";
            this.chbSpotrSequence.UseVisualStyleBackColor = true;
            this.chbSpotrSequence.CheckedChanged += new System.EventHandler(this.ParSpotr_ZmenaStavu);
            // 
            // gbParSpotrSequence
            // 
            this.gbParSpotrSequence.Controls.Add(this.lboxParSpotrSequence);
            this.gbParSpotrSequence.Controls.Add(this.btnParSpotrSeqAdd);
            this.gbParSpotrSequence.Controls.Add(this.btnParSpotrSeqClear);
            resources.ApplyResources(this.gbParSpotrSequence, "gbParSpotrSequence");
            this.gbParSpotrSequence.Enabled = false;
            this.gbParSpotrSequence.Name = "gbParSpotrSequence";
            this.gbParSpotrSequence.TabStop = false;
            // 
            // lboxParSpotrSequence
            // 
            resources.ApplyResources(this.lboxParSpotrSequence, "lboxParSpotrSequence");
            this.lboxParSpotrSequence.FormattingEnabled = true;
            this.lboxParSpotrSequence.Name = "lboxParSpotrSequence";
            // 
            // btnParSpotrSeqAdd
            // 
            resources.ApplyResources(this.btnParSpotrSeqAdd, "btnParSpotrSeqAdd");
            this.btnParSpotrSeqAdd.Name = "btnParSpotrSeqAdd";
            this.btnParSpotrSeqAdd.UseVisualStyleBackColor = true;
            this.btnParSpotrSeqAdd.Click += new System.EventHandler(this.btnParSpotrSeqAdd_Click);
            // 
            // btnParSpotrSeqClear
            // 
            resources.ApplyResources(this.btnParSpotrSeqClear, "btnParSpotrSeqClear");
            this.btnParSpotrSeqClear.Name = "btnParSpotrSeqClear";
            this.btnParSpotrSeqClear.UseVisualStyleBackColor = true;
            this.btnParSpotrSeqClear.Click += new System.EventHandler(this.btnParSpotrSeqClear_Click);
            // 
            // btnParSpotrSablona
            // 
            resources.ApplyResources(this.btnParSpotrSablona, "btnParSpotrSablona");
            this.btnParSpotrSablona.Name = "btnParSpotrSablona";
            this.btnParSpotrSablona.UseVisualStyleBackColor = true;
            this.btnParSpotrSablona.Click += new System.EventHandler(this.btnParSpotrSablona_Click);
            // 
            // btnParSpotrUlozit
            // 
            resources.ApplyResources(this.btnParSpotrUlozit, "btnParSpotrUlozit");
            this.btnParSpotrUlozit.Name = "btnParSpotrUlozit";
            this.btnParSpotrUlozit.UseVisualStyleBackColor = true;
            this.btnParSpotrUlozit.Click += new System.EventHandler(this.btnParSpotrUlozit_Click);
            // 
            // btnParSpotrZrusit
            // 
            resources.ApplyResources(this.btnParSpotrZrusit, "btnParSpotrZrusit");
            this.btnParSpotrZrusit.Name = "btnParSpotrZrusit";
            this.btnParSpotrZrusit.UseVisualStyleBackColor = true;
            this.btnParSpotrZrusit.Click += new System.EventHandler(this.btnParSpotrZrusit_Click);
            // 
            // tabControlMereni
            // 
            this.tabControlMereni.Controls.Add(this.tabPageUprMereni);
            resources.ApplyResources(this.tabControlMereni, "tabControlMereni");
            this.tabControlMereni.Name = "tabControlMereni";
            // 
            // tabPageUprMereni
            // 
            this.tabPageUprMereni.Controls.Add(this.chbMerDate);
            this.tabPageUprMereni.Controls.Add(this.dtpParMerDate);
            this.tabPageUprMereni.Controls.Add(this.chbMerTime);
            this.tabPageUprMereni.Controls.Add(this.tbParMerTime);
            this.tabPageUprMereni.Controls.Add(this.chbMerResultTotal);
            this.tabPageUprMereni.Controls.Add(this.cbParMerResultTotal);
            this.tabPageUprMereni.Controls.Add(this.chbMerResultVisual);
            this.tabPageUprMereni.Controls.Add(this.cbParMerResultVisual);
            this.tabPageUprMereni.Controls.Add(this.chbMerResultFunct);
            this.tabPageUprMereni.Controls.Add(this.cbParMerResultFunct);
            this.tabPageUprMereni.Controls.Add(this.chbMerResultMeas);
            this.tabPageUprMereni.Controls.Add(this.cbParMerResultMeas);
            this.tabPageUprMereni.Controls.Add(this.chbMerSortingKey);
            this.tabPageUprMereni.Controls.Add(this.tbParMerSortingKey);
            this.tabPageUprMereni.Controls.Add(this.chbMerNote);
            this.tabPageUprMereni.Controls.Add(this.tbParMerNote);
            this.tabPageUprMereni.Controls.Add(this.chbMerMeasValue);
            this.tabPageUprMereni.Controls.Add(this.gbParMerMeasValue);
            this.tabPageUprMereni.Controls.Add(this.chbMerTechnik);
            this.tabPageUprMereni.Controls.Add(this.gbParMerTech);
            this.tabPageUprMereni.Controls.Add(this.chbMerDevice);
            this.tabPageUprMereni.Controls.Add(this.gbParMerDev);
            this.tabPageUprMereni.Controls.Add(this.chbMerDeviceNext);
            this.tabPageUprMereni.Controls.Add(this.gbParMerDevNext);
            this.tabPageUprMereni.Controls.Add(this.btnParMerUlozit);
            this.tabPageUprMereni.Controls.Add(this.btnParMerZrusit);
            resources.ApplyResources(this.tabPageUprMereni, "tabPageUprMereni");
            this.tabPageUprMereni.Name = "tabPageUprMereni";
            this.tabPageUprMereni.UseVisualStyleBackColor = true;
            this.tabPageUprMereni.Click += new System.EventHandler(this.tabPageUprMereni_Click);
            // 
            // chbMerDate
            // 
            resources.ApplyResources(this.chbMerDate, "chbMerDate");
            this.chbMerDate.Name = "chbMerDate";
            this.chbMerDate.Tag = "Date";
            this.chbMerDate.UseVisualStyleBackColor = true;
            this.chbMerDate.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // dtpParMerDate
            // 
            resources.ApplyResources(this.dtpParMerDate, "dtpParMerDate");
            this.dtpParMerDate.Enabled = false;
            this.dtpParMerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpParMerDate.Name = "dtpParMerDate";
            // 
            // chbMerTime
            // 
            resources.ApplyResources(this.chbMerTime, "chbMerTime");
            this.chbMerTime.Name = "chbMerTime";
            this.chbMerTime.Tag = "Time";
            this.chbMerTime.UseVisualStyleBackColor = true;
            this.chbMerTime.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // tbParMerTime
            // 
            resources.ApplyResources(this.tbParMerTime, "tbParMerTime");
            this.tbParMerTime.Enabled = false;
            this.tbParMerTime.Name = "tbParMerTime";
            // 
            // chbMerResultTotal
            // 
            resources.ApplyResources(this.chbMerResultTotal, "chbMerResultTotal");
            this.chbMerResultTotal.Name = "chbMerResultTotal";
            this.chbMerResultTotal.Tag = "ResultTotal";
            this.chbMerResultTotal.UseVisualStyleBackColor = true;
            this.chbMerResultTotal.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // cbParMerResultTotal
            // 
            resources.ApplyResources(this.cbParMerResultTotal, "cbParMerResultTotal");
            this.cbParMerResultTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParMerResultTotal.Enabled = false;
            this.cbParMerResultTotal.FormattingEnabled = true;
            this.cbParMerResultTotal.Name = "cbParMerResultTotal";
            // 
            // chbMerResultVisual
            // 
            resources.ApplyResources(this.chbMerResultVisual, "chbMerResultVisual");
            this.chbMerResultVisual.Name = "chbMerResultVisual";
            this.chbMerResultVisual.Tag = "ResultVisual";
            this.chbMerResultVisual.UseVisualStyleBackColor = true;
            this.chbMerResultVisual.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // cbParMerResultVisual
            // 
            resources.ApplyResources(this.cbParMerResultVisual, "cbParMerResultVisual");
            this.cbParMerResultVisual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParMerResultVisual.Enabled = false;
            this.cbParMerResultVisual.FormattingEnabled = true;
            this.cbParMerResultVisual.Name = "cbParMerResultVisual";
            // 
            // chbMerResultFunct
            // 
            resources.ApplyResources(this.chbMerResultFunct, "chbMerResultFunct");
            this.chbMerResultFunct.Name = "chbMerResultFunct";
            this.chbMerResultFunct.Tag = "ResultFunct";
            this.chbMerResultFunct.UseVisualStyleBackColor = true;
            this.chbMerResultFunct.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // cbParMerResultFunct
            // 
            resources.ApplyResources(this.cbParMerResultFunct, "cbParMerResultFunct");
            this.cbParMerResultFunct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParMerResultFunct.Enabled = false;
            this.cbParMerResultFunct.FormattingEnabled = true;
            this.cbParMerResultFunct.Name = "cbParMerResultFunct";
            // 
            // chbMerResultMeas
            // 
            resources.ApplyResources(this.chbMerResultMeas, "chbMerResultMeas");
            this.chbMerResultMeas.Name = "chbMerResultMeas";
            this.chbMerResultMeas.Tag = "ResultMeas";
            this.chbMerResultMeas.UseVisualStyleBackColor = true;
            this.chbMerResultMeas.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // cbParMerResultMeas
            // 
            resources.ApplyResources(this.cbParMerResultMeas, "cbParMerResultMeas");
            this.cbParMerResultMeas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParMerResultMeas.Enabled = false;
            this.cbParMerResultMeas.FormattingEnabled = true;
            this.cbParMerResultMeas.Name = "cbParMerResultMeas";
            // 
            // chbMerSortingKey
            // 
            resources.ApplyResources(this.chbMerSortingKey, "chbMerSortingKey");
            this.chbMerSortingKey.Name = "chbMerSortingKey";
            this.chbMerSortingKey.Tag = "SortingKey";
            this.chbMerSortingKey.UseVisualStyleBackColor = true;
            this.chbMerSortingKey.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // tbParMerSortingKey
            // 
            resources.ApplyResources(this.tbParMerSortingKey, "tbParMerSortingKey");
            this.tbParMerSortingKey.Enabled = false;
            this.tbParMerSortingKey.Name = "tbParMerSortingKey";
            // 
            // chbMerNote
            // 
            resources.ApplyResources(this.chbMerNote, "chbMerNote");
            this.chbMerNote.Name = "chbMerNote";
            this.chbMerNote.Tag = "Note";
            this.chbMerNote.UseVisualStyleBackColor = true;
            this.chbMerNote.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // tbParMerNote
            // 
            resources.ApplyResources(this.tbParMerNote, "tbParMerNote");
            this.tbParMerNote.Enabled = false;
            this.tbParMerNote.Name = "tbParMerNote";
            // 
            // chbMerMeasValue
            // 
            resources.ApplyResources(this.chbMerMeasValue, "chbMerMeasValue");
            this.chbMerMeasValue.Name = "chbMerMeasValue";
            this.chbMerMeasValue.Tag = "MeasValue";
            this.chbMerMeasValue.UseVisualStyleBackColor = true;
            this.chbMerMeasValue.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // gbParMerMeasValue
            // 
            this.gbParMerMeasValue.Controls.Add(this.cbParMerMeasValueSeznam);
            this.gbParMerMeasValue.Controls.Add(this.tbParMerMeasValue);
            resources.ApplyResources(this.gbParMerMeasValue, "gbParMerMeasValue");
            this.gbParMerMeasValue.Enabled = false;
            this.gbParMerMeasValue.Name = "gbParMerMeasValue";
            this.gbParMerMeasValue.TabStop = false;
            // 
            // cbParMerMeasValueSeznam
            // 
            resources.ApplyResources(this.cbParMerMeasValueSeznam, "cbParMerMeasValueSeznam");
            this.cbParMerMeasValueSeznam.Items.AddRange(new object[] {
            resources.GetString("cbParMerMeasValueSeznam.Items"),
            resources.GetString("cbParMerMeasValueSeznam.Items1"),
            resources.GetString("cbParMerMeasValueSeznam.Items2"),
            resources.GetString("cbParMerMeasValueSeznam.Items3"),
            resources.GetString("cbParMerMeasValueSeznam.Items4"),
            resources.GetString("cbParMerMeasValueSeznam.Items5"),
            resources.GetString("cbParMerMeasValueSeznam.Items6"),
            resources.GetString("cbParMerMeasValueSeznam.Items7"),
            resources.GetString("cbParMerMeasValueSeznam.Items8"),
            resources.GetString("cbParMerMeasValueSeznam.Items9"),
            resources.GetString("cbParMerMeasValueSeznam.Items10"),
            resources.GetString("cbParMerMeasValueSeznam.Items11"),
            resources.GetString("cbParMerMeasValueSeznam.Items12"),
            resources.GetString("cbParMerMeasValueSeznam.Items13"),
            resources.GetString("cbParMerMeasValueSeznam.Items14"),
            resources.GetString("cbParMerMeasValueSeznam.Items15"),
            resources.GetString("cbParMerMeasValueSeznam.Items16"),
            resources.GetString("cbParMerMeasValueSeznam.Items17"),
            resources.GetString("cbParMerMeasValueSeznam.Items18"),
            resources.GetString("cbParMerMeasValueSeznam.Items19"),
            resources.GetString("cbParMerMeasValueSeznam.Items20"),
            resources.GetString("cbParMerMeasValueSeznam.Items21"),
            resources.GetString("cbParMerMeasValueSeznam.Items22"),
            resources.GetString("cbParMerMeasValueSeznam.Items23"),
            resources.GetString("cbParMerMeasValueSeznam.Items24"),
            resources.GetString("cbParMerMeasValueSeznam.Items25"),
            resources.GetString("cbParMerMeasValueSeznam.Items26"),
            resources.GetString("cbParMerMeasValueSeznam.Items27"),
            resources.GetString("cbParMerMeasValueSeznam.Items28"),
            resources.GetString("cbParMerMeasValueSeznam.Items29"),
            resources.GetString("cbParMerMeasValueSeznam.Items30"),
            resources.GetString("cbParMerMeasValueSeznam.Items31"),
            resources.GetString("cbParMerMeasValueSeznam.Items32"),
            resources.GetString("cbParMerMeasValueSeznam.Items33"),
            resources.GetString("cbParMerMeasValueSeznam.Items34"),
            resources.GetString("cbParMerMeasValueSeznam.Items35"),
            resources.GetString("cbParMerMeasValueSeznam.Items36"),
            resources.GetString("cbParMerMeasValueSeznam.Items37"),
            resources.GetString("cbParMerMeasValueSeznam.Items38"),
            resources.GetString("cbParMerMeasValueSeznam.Items39"),
            resources.GetString("cbParMerMeasValueSeznam.Items40"),
            resources.GetString("cbParMerMeasValueSeznam.Items41"),
            resources.GetString("cbParMerMeasValueSeznam.Items42"),
            resources.GetString("cbParMerMeasValueSeznam.Items43"),
            resources.GetString("cbParMerMeasValueSeznam.Items44"),
            resources.GetString("cbParMerMeasValueSeznam.Items45"),
            resources.GetString("cbParMerMeasValueSeznam.Items46"),
            resources.GetString("cbParMerMeasValueSeznam.Items47"),
            resources.GetString("cbParMerMeasValueSeznam.Items48"),
            resources.GetString("cbParMerMeasValueSeznam.Items49"),
            resources.GetString("cbParMerMeasValueSeznam.Items50"),
            resources.GetString("cbParMerMeasValueSeznam.Items51"),
            resources.GetString("cbParMerMeasValueSeznam.Items52"),
            resources.GetString("cbParMerMeasValueSeznam.Items53"),
            resources.GetString("cbParMerMeasValueSeznam.Items54"),
            resources.GetString("cbParMerMeasValueSeznam.Items55"),
            resources.GetString("cbParMerMeasValueSeznam.Items56"),
            resources.GetString("cbParMerMeasValueSeznam.Items57"),
            resources.GetString("cbParMerMeasValueSeznam.Items58"),
            resources.GetString("cbParMerMeasValueSeznam.Items59"),
            resources.GetString("cbParMerMeasValueSeznam.Items60"),
            resources.GetString("cbParMerMeasValueSeznam.Items61"),
            resources.GetString("cbParMerMeasValueSeznam.Items62"),
            resources.GetString("cbParMerMeasValueSeznam.Items63"),
            resources.GetString("cbParMerMeasValueSeznam.Items64"),
            resources.GetString("cbParMerMeasValueSeznam.Items65"),
            resources.GetString("cbParMerMeasValueSeznam.Items66"),
            resources.GetString("cbParMerMeasValueSeznam.Items67"),
            resources.GetString("cbParMerMeasValueSeznam.Items68"),
            resources.GetString("cbParMerMeasValueSeznam.Items69"),
            resources.GetString("cbParMerMeasValueSeznam.Items70"),
            resources.GetString("cbParMerMeasValueSeznam.Items71"),
            resources.GetString("cbParMerMeasValueSeznam.Items72"),
            resources.GetString("cbParMerMeasValueSeznam.Items73")});
            this.cbParMerMeasValueSeznam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParMerMeasValueSeznam.FormattingEnabled = true;
            this.cbParMerMeasValueSeznam.Name = "cbParMerMeasValueSeznam";
            // 
            // tbParMerMeasValue
            // 
            resources.ApplyResources(this.tbParMerMeasValue, "tbParMerMeasValue");
            this.tbParMerMeasValue.Name = "tbParMerMeasValue";
            // 
            // chbMerTechnik
            // 
            resources.ApplyResources(this.chbMerTechnik, "chbMerTechnik");
            this.chbMerTechnik.Name = "chbMerTechnik";
            this.chbMerTechnik.Tag = "Tech";
            this.chbMerTechnik.UseVisualStyleBackColor = true;
            this.chbMerTechnik.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // gbParMerTech
            // 
            this.gbParMerTech.Controls.Add(this.lbParMerTechSeznam);
            this.gbParMerTech.Controls.Add(this.cbParMerTechSeznam);
            this.gbParMerTech.Controls.Add(this.lbParMerTechName);
            this.gbParMerTech.Controls.Add(this.tbParMerTechName);
            this.gbParMerTech.Controls.Add(this.lbParMerTechSurname);
            this.gbParMerTech.Controls.Add(this.tbParMerTechSurname);
            this.gbParMerTech.Controls.Add(this.lbParMerTechLicence);
            this.gbParMerTech.Controls.Add(this.tbParMerTechLicence);
            this.gbParMerTech.Controls.Add(this.lbParMerTechPhone);
            this.gbParMerTech.Controls.Add(this.tbParMerTechPhone);
            this.gbParMerTech.Controls.Add(this.lbParMerTechEmail);
            this.gbParMerTech.Controls.Add(this.tbParMerTechEmail);
            resources.ApplyResources(this.gbParMerTech, "gbParMerTech");
            this.gbParMerTech.Enabled = false;
            this.gbParMerTech.Name = "gbParMerTech";
            this.gbParMerTech.TabStop = false;
            // 
            // lbParMerTechSeznam
            // 
            resources.ApplyResources(this.lbParMerTechSeznam, "lbParMerTechSeznam");
            this.lbParMerTechSeznam.Name = "lbParMerTechSeznam";
            // 
            // cbParMerTechSeznam
            // 
            resources.ApplyResources(this.cbParMerTechSeznam, "cbParMerTechSeznam");
            this.cbParMerTechSeznam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParMerTechSeznam.FormattingEnabled = true;
            this.cbParMerTechSeznam.Name = "cbParMerTechSeznam";
            this.cbParMerTechSeznam.SelectedIndexChanged += new System.EventHandler(this.cbParMerTechSeznam_SelectedIndexChanged);
            // 
            // lbParMerTechName
            // 
            resources.ApplyResources(this.lbParMerTechName, "lbParMerTechName");
            this.lbParMerTechName.Name = "lbParMerTechName";
            // 
            // tbParMerTechName
            // 
            resources.ApplyResources(this.tbParMerTechName, "tbParMerTechName");
            this.tbParMerTechName.Name = "tbParMerTechName";
            // 
            // lbParMerTechSurname
            // 
            resources.ApplyResources(this.lbParMerTechSurname, "lbParMerTechSurname");
            this.lbParMerTechSurname.Name = "lbParMerTechSurname";
            // 
            // tbParMerTechSurname
            // 
            resources.ApplyResources(this.tbParMerTechSurname, "tbParMerTechSurname");
            this.tbParMerTechSurname.Name = "tbParMerTechSurname";
            // 
            // lbParMerTechLicence
            // 
            resources.ApplyResources(this.lbParMerTechLicence, "lbParMerTechLicence");
            this.lbParMerTechLicence.Name = "lbParMerTechLicence";
            // 
            // tbParMerTechLicence
            // 
            resources.ApplyResources(this.tbParMerTechLicence, "tbParMerTechLicence");
            this.tbParMerTechLicence.Name = "tbParMerTechLicence";
            // 
            // lbParMerTechPhone
            // 
            resources.ApplyResources(this.lbParMerTechPhone, "lbParMerTechPhone");
            this.lbParMerTechPhone.Name = "lbParMerTechPhone";
            // 
            // tbParMerTechPhone
            // 
            resources.ApplyResources(this.tbParMerTechPhone, "tbParMerTechPhone");
            this.tbParMerTechPhone.Name = "tbParMerTechPhone";
            // 
            // lbParMerTechEmail
            // 
            resources.ApplyResources(this.lbParMerTechEmail, "lbParMerTechEmail");
            this.lbParMerTechEmail.Name = "lbParMerTechEmail";
            // 
            // tbParMerTechEmail
            // 
            resources.ApplyResources(this.tbParMerTechEmail, "tbParMerTechEmail");
            this.tbParMerTechEmail.Name = "tbParMerTechEmail";
            // 
            // chbMerDevice
            // 
            resources.ApplyResources(this.chbMerDevice, "chbMerDevice");
            this.chbMerDevice.Name = "chbMerDevice";
            this.chbMerDevice.Tag = "Dev";
            this.chbMerDevice.UseVisualStyleBackColor = true;
            this.chbMerDevice.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // gbParMerDev
            // 
            this.gbParMerDev.Controls.Add(this.lbParMerDevSeznam);
            this.gbParMerDev.Controls.Add(this.cbParMerDevSeznam);
            this.gbParMerDev.Controls.Add(this.lbParMerDevName);
            this.gbParMerDev.Controls.Add(this.tbParMerDevName);
            this.gbParMerDev.Controls.Add(this.lbParMerDevSerialNumber);
            this.gbParMerDev.Controls.Add(this.tbParMerDevSerialNumber);
            this.gbParMerDev.Controls.Add(this.lbParMerDevCalibration);
            this.gbParMerDev.Controls.Add(this.tbParMerDevCalibration);
            this.gbParMerDev.Controls.Add(this.lbParMerDevValidity);
            this.gbParMerDev.Controls.Add(this.tbParMerDevValidity);
            resources.ApplyResources(this.gbParMerDev, "gbParMerDev");
            this.gbParMerDev.Enabled = false;
            this.gbParMerDev.Name = "gbParMerDev";
            this.gbParMerDev.TabStop = false;
            // 
            // lbParMerDevSeznam
            // 
            resources.ApplyResources(this.lbParMerDevSeznam, "lbParMerDevSeznam");
            this.lbParMerDevSeznam.Name = "lbParMerDevSeznam";
            // 
            // cbParMerDevSeznam
            // 
            resources.ApplyResources(this.cbParMerDevSeznam, "cbParMerDevSeznam");
            this.cbParMerDevSeznam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParMerDevSeznam.FormattingEnabled = true;
            this.cbParMerDevSeznam.Name = "cbParMerDevSeznam";
            this.cbParMerDevSeznam.SelectedIndexChanged += new System.EventHandler(this.cbParMerDevSeznam_SelectedIndexChanged);
            // 
            // lbParMerDevName
            // 
            resources.ApplyResources(this.lbParMerDevName, "lbParMerDevName");
            this.lbParMerDevName.Name = "lbParMerDevName";
            // 
            // tbParMerDevName
            // 
            resources.ApplyResources(this.tbParMerDevName, "tbParMerDevName");
            this.tbParMerDevName.Name = "tbParMerDevName";
            // 
            // lbParMerDevSerialNumber
            // 
            resources.ApplyResources(this.lbParMerDevSerialNumber, "lbParMerDevSerialNumber");
            this.lbParMerDevSerialNumber.Name = "lbParMerDevSerialNumber";
            // 
            // tbParMerDevSerialNumber
            // 
            resources.ApplyResources(this.tbParMerDevSerialNumber, "tbParMerDevSerialNumber");
            this.tbParMerDevSerialNumber.Name = "tbParMerDevSerialNumber";
            // 
            // lbParMerDevCalibration
            // 
            resources.ApplyResources(this.lbParMerDevCalibration, "lbParMerDevCalibration");
            this.lbParMerDevCalibration.Name = "lbParMerDevCalibration";
            // 
            // tbParMerDevCalibration
            // 
            resources.ApplyResources(this.tbParMerDevCalibration, "tbParMerDevCalibration");
            this.tbParMerDevCalibration.Name = "tbParMerDevCalibration";
            // 
            // lbParMerDevValidity
            // 
            resources.ApplyResources(this.lbParMerDevValidity, "lbParMerDevValidity");
            this.lbParMerDevValidity.Name = "lbParMerDevValidity";
            // 
            // tbParMerDevValidity
            // 
            resources.ApplyResources(this.tbParMerDevValidity, "tbParMerDevValidity");
            this.tbParMerDevValidity.Name = "tbParMerDevValidity";
            // 
            // chbMerDeviceNext
            // 
            resources.ApplyResources(this.chbMerDeviceNext, "chbMerDeviceNext");
            this.chbMerDeviceNext.Name = "chbMerDeviceNext";
            this.chbMerDeviceNext.Tag = "DevNext";
            this.chbMerDeviceNext.UseVisualStyleBackColor = true;
            this.chbMerDeviceNext.CheckedChanged += new System.EventHandler(this.ParMer_ZmenaStavu);
            // 
            // gbParMerDevNext
            // 
            this.gbParMerDevNext.Controls.Add(this.lbParMerDevNextSeznam);
            this.gbParMerDevNext.Controls.Add(this.cbParMerDevNextSeznam);
            this.gbParMerDevNext.Controls.Add(this.tbParMerDevNext);
            resources.ApplyResources(this.gbParMerDevNext, "gbParMerDevNext");
            this.gbParMerDevNext.Enabled = false;
            this.gbParMerDevNext.Name = "gbParMerDevNext";
            this.gbParMerDevNext.TabStop = false;
            // 
            // lbParMerDevNextSeznam
            // 
            resources.ApplyResources(this.lbParMerDevNextSeznam, "lbParMerDevNextSeznam");
            this.lbParMerDevNextSeznam.Name = "lbParMerDevNextSeznam";
            // 
            // cbParMerDevNextSeznam
            // 
            resources.ApplyResources(this.cbParMerDevNextSeznam, "cbParMerDevNextSeznam");
            this.cbParMerDevNextSeznam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParMerDevNextSeznam.FormattingEnabled = true;
            this.cbParMerDevNextSeznam.Name = "cbParMerDevNextSeznam";
            this.cbParMerDevNextSeznam.SelectedIndexChanged += new System.EventHandler(this.cbParMerDevNextSeznam_SelectedIndexChanged);
            // 
            // tbParMerDevNext
            // 
            resources.ApplyResources(this.tbParMerDevNext, "tbParMerDevNext");
            this.tbParMerDevNext.Name = "tbParMerDevNext";
            // 
            // btnParMerUlozit
            // 
            resources.ApplyResources(this.btnParMerUlozit, "btnParMerUlozit");
            this.btnParMerUlozit.Name = "btnParMerUlozit";
            this.btnParMerUlozit.UseVisualStyleBackColor = true;
            this.btnParMerUlozit.Click += new System.EventHandler(this.btnParMerUlozit_Click);
            // 
            // btnParMerZrusit
            // 
            resources.ApplyResources(this.btnParMerZrusit, "btnParMerZrusit");
            this.btnParMerZrusit.Name = "btnParMerZrusit";
            this.btnParMerZrusit.UseVisualStyleBackColor = true;
            this.btnParMerZrusit.Click += new System.EventHandler(this.btnParMerZrusit_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slbPopis,
            this.tsProgressBar});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // slbPopis
            // 
            this.slbPopis.Name = "slbPopis";
            resources.ApplyResources(this.slbPopis, "slbPopis");
            this.slbPopis.Spring = true;
            this.slbPopis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsProgressBar
            // 
            this.tsProgressBar.Name = "tsProgressBar";
            resources.ApplyResources(this.tsProgressBar, "tsProgressBar");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.Add("zakaznik", ((System.Drawing.Image)(resources.GetObject("imageList1.Zakaznik"))));
            this.imageList1.Images.Add("umisteni", ((System.Drawing.Image)(resources.GetObject("imageList1.Umisteni"))));
            // 
            // dsUpravy
            // 
            this.dsUpravy.DataSetName = "DataSetUpravy";
            this.dsUpravy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.tabControlSpotrebic);
            this.Controls.Add(this.tabControlMereni);
            this.Controls.Add(this.statusStrip1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::NortaTor.Properties.Settings.Default, "FilterWindowLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::NortaTor.Properties.Settings.Default.FilterWindowLocation;
            this.Name = "frmFilter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFilter_FormClosing);
            this.Load += new System.EventHandler(this.frmFilter_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbParMerDevNext.ResumeLayout(false);
            this.gbParMerDevNext.PerformLayout();
            this.gbParMerDev.ResumeLayout(false);
            this.gbParMerDev.PerformLayout();
            this.gbParMerTech.ResumeLayout(false);
            this.gbParMerTech.PerformLayout();
            this.gbParMerMeasValue.ResumeLayout(false);
            this.gbParMerMeasValue.PerformLayout();
            this.tabPageUprMereni.ResumeLayout(false);
            this.tabPageUprMereni.PerformLayout();
            this.tabControlMereni.ResumeLayout(false);
            this.gbParSpotrSequence.ResumeLayout(false);
            this.gbParSpotrSequence.PerformLayout();
            this.panelParSpotrArchive.ResumeLayout(false);
            this.panelParSpotrArchive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numParSpotrCableLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numParSpotrInterval)).EndInit();
            this.tabPageUprSpotrebic.ResumeLayout(false);
            this.tabPageUprSpotrebic.PerformLayout();
            this.tabControlSpotrebic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMereni)).EndInit();
            this.gbFiltrMerDevice.ResumeLayout(false);
            this.gbFiltrMerDevice.PerformLayout();
            this.gbFiltrMerTechnik.ResumeLayout(false);
            this.gbFiltrMerTechnik.PerformLayout();
            this.panelFiltrMereni.ResumeLayout(false);
            this.panelFiltrMereni.PerformLayout();
            this.tabMereni.ResumeLayout(false);
            this.tabMereni.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpotrebic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFiltrSpotrInterval)).EndInit();
            this.panelFiltrSpotrebic.ResumeLayout(false);
            this.panelFiltrSpotrebic.PerformLayout();
            this.tabSpotrebic.ResumeLayout(false);
            this.tabSpotrebic.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsUpravy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

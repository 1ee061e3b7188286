namespace NortaTor
{
    partial class frmDownloadData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadData));
            this.dgvMereni = new System.Windows.Forms.DataGridView();
            this.MeasName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSpotrebic = new System.Windows.Forms.DataGridView();
            this.lbDevTxtName = new System.Windows.Forms.Label();
            this.lbDevTxtSerialNumber = new System.Windows.Forms.Label();
            this.lbDevTxtCalibration = new System.Windows.Forms.Label();
            this.lbDevTxtValidity = new System.Windows.Forms.Label();
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.tbDevNext = new System.Windows.Forms.TextBox();
            this.cbDevNextVyber = new System.Windows.Forms.ComboBox();
            this.lbDevValidity = new System.Windows.Forms.Label();
            this.lbDevCalibration = new System.Windows.Forms.Label();
            this.lbDevSerialNumber = new System.Windows.Forms.Label();
            this.lbDevName = new System.Windows.Forms.Label();
            this.lbDevTxtNext = new System.Windows.Forms.Label();
            this.lbNote = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.tbIdText = new System.Windows.Forms.TextBox();
            this.lbIdText = new System.Windows.Forms.Label();
            this.lbResultMeas = new System.Windows.Forms.Label();
            this.btnUlozit = new System.Windows.Forms.Button();
            this.lbDate = new System.Windows.Forms.Label();
            this.lbResultFunct = new System.Windows.Forms.Label();
            this.lbResultVisual = new System.Windows.Forms.Label();
            this.lbResultTotal = new System.Windows.Forms.Label();
            this.cbResultMeas = new System.Windows.Forms.ComboBox();
            this.cbResultFunct = new System.Windows.Forms.ComboBox();
            this.cbResultVisual = new System.Windows.Forms.ComboBox();
            this.cbResultTotal = new System.Windows.Forms.ComboBox();
            this.btnZmenaMulti = new System.Windows.Forms.Button();
            this.gbHromadnaZmena = new System.Windows.Forms.GroupBox();
            this.rbResultMeasMulti = new System.Windows.Forms.RadioButton();
            this.rbResultFunctMulti = new System.Windows.Forms.RadioButton();
            this.rbResultVisualMulti = new System.Windows.Forms.RadioButton();
            this.rbResultTotalMulti = new System.Windows.Forms.RadioButton();
            this.cbResultMulti = new System.Windows.Forms.ComboBox();
            this.dlgExportCSV = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSloucitData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuExportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.lbVyberPristroje = new System.Windows.Forms.Label();
            this.lbVyberTechnika = new System.Windows.Forms.Label();
            this.cbVyberPristroje = new System.Windows.Forms.ComboBox();
            this.cbVyberTechnika = new System.Windows.Forms.ComboBox();
            this.gbVyberPortu = new System.Windows.Forms.GroupBox();
            this.btnHelpPort = new System.Windows.Forms.Button();
            this.btnAktualizovatCOM = new System.Windows.Forms.Button();
            this.cbVyberCOM = new System.Windows.Forms.ComboBox();
            this.rbCOM = new System.Windows.Forms.RadioButton();
            this.rbUSB = new System.Windows.Forms.RadioButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbPocetSpotrebicu = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbPocetSpotrebicuCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbPristroj = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbPopis = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.chbDownloadAll = new System.Windows.Forms.CheckBox();
            this.dsDownload = new NortaTor.DataSetDownload();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMereni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpotrebic)).BeginInit();
            this.gbDevice.SuspendLayout();
            this.panelEdit.SuspendLayout();
            this.gbHromadnaZmena.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.gbVyberPortu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsDownload)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMereni
            // 
            this.dgvMereni.AllowUserToAddRows = false;
            this.dgvMereni.AllowUserToDeleteRows = false;
            this.dgvMereni.AllowUserToResizeColumns = false;
            this.dgvMereni.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvMereni, "dgvMereni");
            this.dgvMereni.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvMereni.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMereni.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MeasName,
            this.MeasValue});
            this.dgvMereni.Name = "dgvMereni";
            this.dgvMereni.ReadOnly = true;
            this.dgvMereni.RowHeadersVisible = false;
            this.dgvMereni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // MeasName
            // 
            this.MeasName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MeasName.FillWeight = 101.5228F;
            resources.ApplyResources(this.MeasName, "MeasName");
            this.MeasName.Name = "MeasName";
            this.MeasName.ReadOnly = true;
            // 
            // MeasValue
            // 
            this.MeasValue.FillWeight = 98.47716F;
            resources.ApplyResources(this.MeasValue, "MeasValue");
            this.MeasValue.Name = "MeasValue";
            this.MeasValue.ReadOnly = true;
            this.MeasValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dgvSpotrebic
            // 
            this.dgvSpotrebic.AllowUserToAddRows = false;
            this.dgvSpotrebic.AllowUserToDeleteRows = false;
            this.dgvSpotrebic.AllowUserToResizeColumns = false;
            this.dgvSpotrebic.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvSpotrebic, "dgvSpotrebic");
            this.dgvSpotrebic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSpotrebic.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvSpotrebic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpotrebic.Name = "dgvSpotrebic";
            this.dgvSpotrebic.ReadOnly = true;
            this.dgvSpotrebic.RowHeadersVisible = false;
            this.dgvSpotrebic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSpotrebic.SelectionChanged += new System.EventHandler(this.dgvSpotrebic_SelectionChanged);
            // 
            // lbDevTxtName
            // 
            resources.ApplyResources(this.lbDevTxtName, "lbDevTxtName");
            this.lbDevTxtName.Name = "lbDevTxtName";
            // 
            // lbDevTxtSerialNumber
            // 
            resources.ApplyResources(this.lbDevTxtSerialNumber, "lbDevTxtSerialNumber");
            this.lbDevTxtSerialNumber.Name = "lbDevTxtSerialNumber";
            // 
            // lbDevTxtCalibration
            // 
            resources.ApplyResources(this.lbDevTxtCalibration, "lbDevTxtCalibration");
            this.lbDevTxtCalibration.Name = "lbDevTxtCalibration";
            // 
            // lbDevTxtValidity
            // 
            resources.ApplyResources(this.lbDevTxtValidity, "lbDevTxtValidity");
            this.lbDevTxtValidity.Name = "lbDevTxtValidity";
            // 
            // gbDevice
            // 
            resources.ApplyResources(this.gbDevice, "gbDevice");
            this.gbDevice.Controls.Add(this.tbDevNext);
            this.gbDevice.Controls.Add(this.lbDevTxtSerialNumber);
            this.gbDevice.Controls.Add(this.lbDevTxtValidity);
            this.gbDevice.Controls.Add(this.cbDevNextVyber);
            this.gbDevice.Controls.Add(this.lbDevValidity);
            this.gbDevice.Controls.Add(this.lbDevCalibration);
            this.gbDevice.Controls.Add(this.lbDevSerialNumber);
            this.gbDevice.Controls.Add(this.lbDevName);
            this.gbDevice.Controls.Add(this.lbDevTxtNext);
            this.gbDevice.Controls.Add(this.lbDevTxtName);
            this.gbDevice.Controls.Add(this.lbDevTxtCalibration);
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.TabStop = false;
            // 
            // tbDevNext
            // 
            resources.ApplyResources(this.tbDevNext, "tbDevNext");
            this.tbDevNext.Name = "tbDevNext";
            // 
            // cbDevNextVyber
            // 
            this.cbDevNextVyber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevNextVyber.FormattingEnabled = true;
            resources.ApplyResources(this.cbDevNextVyber, "cbDevNextVyber");
            this.cbDevNextVyber.Name = "cbDevNextVyber";
            this.cbDevNextVyber.SelectedIndexChanged += new System.EventHandler(this.cbDevNextVyber_SelectedIndexChanged);
            // 
            // lbDevValidity
            // 
            resources.ApplyResources(this.lbDevValidity, "lbDevValidity");
            this.lbDevValidity.Name = "lbDevValidity";
            // 
            // lbDevCalibration
            // 
            resources.ApplyResources(this.lbDevCalibration, "lbDevCalibration");
            this.lbDevCalibration.Name = "lbDevCalibration";
            // 
            // lbDevSerialNumber
            // 
            resources.ApplyResources(this.lbDevSerialNumber, "lbDevSerialNumber");
            this.lbDevSerialNumber.Name = "lbDevSerialNumber";
            // 
            // lbDevName
            // 
            resources.ApplyResources(this.lbDevName, "lbDevName");
            this.lbDevName.Name = "lbDevName";
            // 
            // lbDevTxtNext
            // 
            resources.ApplyResources(this.lbDevTxtNext, "lbDevTxtNext");
            this.lbDevTxtNext.Name = "lbDevTxtNext";
            // 
            // lbNote
            // 
            resources.ApplyResources(this.lbNote, "lbNote");
            this.lbNote.Name = "lbNote";
            // 
            // tbNote
            // 
            resources.ApplyResources(this.tbNote, "tbNote");
            this.tbNote.Name = "tbNote";
            this.tbNote.TextChanged += new System.EventHandler(this.ItemsChange);
            // 
            // panelEdit
            // 
            resources.ApplyResources(this.panelEdit, "panelEdit");
            this.panelEdit.Controls.Add(this.tbTime);
            this.panelEdit.Controls.Add(this.dtpDate);
            this.panelEdit.Controls.Add(this.tbIdText);
            this.panelEdit.Controls.Add(this.lbIdText);
            this.panelEdit.Controls.Add(this.lbResultMeas);
            this.panelEdit.Controls.Add(this.btnUlozit);
            this.panelEdit.Controls.Add(this.lbDate);
            this.panelEdit.Controls.Add(this.lbNote);
            this.panelEdit.Controls.Add(this.lbResultFunct);
            this.panelEdit.Controls.Add(this.tbNote);
            this.panelEdit.Controls.Add(this.lbResultVisual);
            this.panelEdit.Controls.Add(this.lbResultTotal);
            this.panelEdit.Controls.Add(this.cbResultMeas);
            this.panelEdit.Controls.Add(this.cbResultFunct);
            this.panelEdit.Controls.Add(this.cbResultVisual);
            this.panelEdit.Controls.Add(this.cbResultTotal);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Click += new System.EventHandler(this.panelEdit_Click);
            // 
            // tbTime
            // 
            resources.ApplyResources(this.tbTime, "tbTime");
            this.tbTime.Name = "tbTime";
            this.tbTime.TextChanged += new System.EventHandler(this.ItemsChange);
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.ValueChanged += new System.EventHandler(this.ItemsChange);
            // 
            // tbIdText
            // 
            resources.ApplyResources(this.tbIdText, "tbIdText");
            this.tbIdText.Name = "tbIdText";
            this.tbIdText.TextChanged += new System.EventHandler(this.ItemsChange);
            // 
            // lbIdText
            // 
            resources.ApplyResources(this.lbIdText, "lbIdText");
            this.lbIdText.Name = "lbIdText";
            // 
            // lbResultMeas
            // 
            resources.ApplyResources(this.lbResultMeas, "lbResultMeas");
            this.lbResultMeas.Name = "lbResultMeas";
            // 
            // btnUlozit
            // 
            resources.ApplyResources(this.btnUlozit, "btnUlozit");
            this.btnUlozit.Image = global::NortaTor.Properties.Resources.save_16;
            this.btnUlozit.Name = "btnUlozit";
            this.btnUlozit.UseVisualStyleBackColor = true;
            this.btnUlozit.Click += new System.EventHandler(this.btnUlozit_Click);
            // 
            // lbDate
            // 
            resources.ApplyResources(this.lbDate, "lbDate");
            this.lbDate.Name = "lbDate";
            // 
            // lbResultFunct
            // 
            resources.ApplyResources(this.lbResultFunct, "lbResultFunct");
            this.lbResultFunct.Name = "lbResultFunct";
            // 
            // lbResultVisual
            // 
            resources.ApplyResources(this.lbResultVisual, "lbResultVisual");
            this.lbResultVisual.Name = "lbResultVisual";
            // 
            // lbResultTotal
            // 
            resources.ApplyResources(this.lbResultTotal, "lbResultTotal");
            this.lbResultTotal.Name = "lbResultTotal";
            // 
            // cbResultMeas
            // 
            this.cbResultMeas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultMeas.FormattingEnabled = true;
            resources.ApplyResources(this.cbResultMeas, "cbResultMeas");
            this.cbResultMeas.Name = "cbResultMeas";
            this.cbResultMeas.SelectedIndexChanged += new System.EventHandler(this.ItemsChange);
            // 
            // cbResultFunct
            // 
            this.cbResultFunct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultFunct.FormattingEnabled = true;
            resources.ApplyResources(this.cbResultFunct, "cbResultFunct");
            this.cbResultFunct.Name = "cbResultFunct";
            this.cbResultFunct.SelectedIndexChanged += new System.EventHandler(this.ItemsChange);
            // 
            // cbResultVisual
            // 
            this.cbResultVisual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultVisual.FormattingEnabled = true;
            resources.ApplyResources(this.cbResultVisual, "cbResultVisual");
            this.cbResultVisual.Name = "cbResultVisual";
            this.cbResultVisual.SelectedIndexChanged += new System.EventHandler(this.ItemsChange);
            // 
            // cbResultTotal
            // 
            this.cbResultTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultTotal.FormattingEnabled = true;
            resources.ApplyResources(this.cbResultTotal, "cbResultTotal");
            this.cbResultTotal.Name = "cbResultTotal";
            this.cbResultTotal.SelectedIndexChanged += new System.EventHandler(this.ItemsChange);
            // 
            // btnZmenaMulti
            // 
            resources.ApplyResources(this.btnZmenaMulti, "btnZmenaMulti");
            this.btnZmenaMulti.Name = "btnZmenaMulti";
            this.btnZmenaMulti.UseVisualStyleBackColor = true;
            this.btnZmenaMulti.Click += new System.EventHandler(this.btnZmenaMulti_Click);
            // 
            // gbHromadnaZmena
            // 
            this.gbHromadnaZmena.Controls.Add(this.rbResultMeasMulti);
            this.gbHromadnaZmena.Controls.Add(this.rbResultFunctMulti);
            this.gbHromadnaZmena.Controls.Add(this.rbResultVisualMulti);
            this.gbHromadnaZmena.Controls.Add(this.rbResultTotalMulti);
            this.gbHromadnaZmena.Controls.Add(this.btnZmenaMulti);
            this.gbHromadnaZmena.Controls.Add(this.cbResultMulti);
            resources.ApplyResources(this.gbHromadnaZmena, "gbHromadnaZmena");
            this.gbHromadnaZmena.Name = "gbHromadnaZmena";
            this.gbHromadnaZmena.TabStop = false;
            // 
            // rbResultMeasMulti
            // 
            resources.ApplyResources(this.rbResultMeasMulti, "rbResultMeasMulti");
            this.rbResultMeasMulti.Name = "rbResultMeasMulti";
            this.rbResultMeasMulti.Tag = "";
            this.rbResultMeasMulti.UseVisualStyleBackColor = true;
            // 
            // rbResultFunctMulti
            // 
            resources.ApplyResources(this.rbResultFunctMulti, "rbResultFunctMulti");
            this.rbResultFunctMulti.Name = "rbResultFunctMulti";
            this.rbResultFunctMulti.Tag = "";
            this.rbResultFunctMulti.UseVisualStyleBackColor = true;
            // 
            // rbResultVisualMulti
            // 
            resources.ApplyResources(this.rbResultVisualMulti, "rbResultVisualMulti");
            this.rbResultVisualMulti.Name = "rbResultVisualMulti";
            this.rbResultVisualMulti.Tag = "";
            this.rbResultVisualMulti.UseVisualStyleBackColor = true;
            // 
            // rbResultTotalMulti
            // 
            resources.ApplyResources(this.rbResultTotalMulti, "rbResultTotalMulti");
            this.rbResultTotalMulti.Checked = true;
            this.rbResultTotalMulti.Name = "rbResultTotalMulti";
            this.rbResultTotalMulti.TabStop = true;
            this.rbResultTotalMulti.Tag = "";
            this.rbResultTotalMulti.UseVisualStyleBackColor = true;
            // 
            // cbResultMulti
            // 
            this.cbResultMulti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultMulti.FormattingEnabled = true;
            resources.ApplyResources(this.cbResultMulti, "cbResultMulti");
            this.cbResultMulti.Name = "cbResultMulti";
            // 
            // dlgExportCSV
            // 
            resources.ApplyResources(this.dlgExportCSV, "dlgExportCSV");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDownload,
            this.MenuDelete,
            this.MenuSloucitData,
            this.MenuExportCSV,
            this.MenuClose});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // MenuDownload
            // 
            this.MenuDownload.Image = global::NortaTor.Properties.Resources.download_24;
            resources.ApplyResources(this.MenuDownload, "MenuDownload");
            this.MenuDownload.Name = "MenuDownload";
            this.MenuDownload.Click += new System.EventHandler(this.MenuDownload_Click);
            // 
            // MenuDelete
            // 
            resources.ApplyResources(this.MenuDelete, "MenuDelete");
            this.MenuDelete.Image = global::NortaTor.Properties.Resources.delete_24;
            this.MenuDelete.Name = "MenuDelete";
            this.MenuDelete.Click += new System.EventHandler(this.MenuDelete_Click);
            // 
            // MenuSloucitData
            // 
            resources.ApplyResources(this.MenuSloucitData, "MenuSloucitData");
            this.MenuSloucitData.Image = global::NortaTor.Properties.Resources.sloucit_24;
            this.MenuSloucitData.Name = "MenuSloucitData";
            this.MenuSloucitData.Tag = "sloucit";
            this.MenuSloucitData.Click += new System.EventHandler(this.MenuExportCSV_Click);
            // 
            // MenuExportCSV
            // 
            resources.ApplyResources(this.MenuExportCSV, "MenuExportCSV");
            this.MenuExportCSV.Image = global::NortaTor.Properties.Resources.save_24;
            this.MenuExportCSV.Name = "MenuExportCSV";
            this.MenuExportCSV.Tag = "ulozit";
            this.MenuExportCSV.Click += new System.EventHandler(this.MenuExportCSV_Click);
            // 
            // MenuClose
            // 
            this.MenuClose.Image = global::NortaTor.Properties.Resources.close_24;
            resources.ApplyResources(this.MenuClose, "MenuClose");
            this.MenuClose.Name = "MenuClose";
            this.MenuClose.Click += new System.EventHandler(this.MenuClose_Click);
            // 
            // lbVyberPristroje
            // 
            resources.ApplyResources(this.lbVyberPristroje, "lbVyberPristroje");
            this.lbVyberPristroje.Name = "lbVyberPristroje";
            // 
            // lbVyberTechnika
            // 
            resources.ApplyResources(this.lbVyberTechnika, "lbVyberTechnika");
            this.lbVyberTechnika.Name = "lbVyberTechnika";
            // 
            // cbVyberPristroje
            // 
            this.cbVyberPristroje.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVyberPristroje.FormattingEnabled = true;
            this.cbVyberPristroje.Items.AddRange(new object[] {
            resources.GetString("cbVyberPristroje.Items"),
            resources.GetString("cbVyberPristroje.Items1"),
            resources.GetString("cbVyberPristroje.Items2"),
            resources.GetString("cbVyberPristroje.Items3")});
            resources.ApplyResources(this.cbVyberPristroje, "cbVyberPristroje");
            this.cbVyberPristroje.Name = "cbVyberPristroje";
            this.cbVyberPristroje.SelectedIndexChanged += new System.EventHandler(this.cbVyberPristroje_SelectedIndexChanged);
            // 
            // cbVyberTechnika
            // 
            this.cbVyberTechnika.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVyberTechnika.FormattingEnabled = true;
            resources.ApplyResources(this.cbVyberTechnika, "cbVyberTechnika");
            this.cbVyberTechnika.Name = "cbVyberTechnika";
            // 
            // gbVyberPortu
            // 
            this.gbVyberPortu.Controls.Add(this.btnHelpPort);
            this.gbVyberPortu.Controls.Add(this.btnAktualizovatCOM);
            this.gbVyberPortu.Controls.Add(this.cbVyberCOM);
            this.gbVyberPortu.Controls.Add(this.rbCOM);
            this.gbVyberPortu.Controls.Add(this.rbUSB);
            resources.ApplyResources(this.gbVyberPortu, "gbVyberPortu");
            this.gbVyberPortu.Name = "gbVyberPortu";
            this.gbVyberPortu.TabStop = false;
            // 
            // btnHelpPort
            // 
            resources.ApplyResources(this.btnHelpPort, "btnHelpPort");
            this.btnHelpPort.Name = "btnHelpPort";
            this.btnHelpPort.UseVisualStyleBackColor = true;
            this.btnHelpPort.Click += new System.EventHandler(this.btnHelpPort_Click);
            // 
            // btnAktualizovatCOM
            // 
            this.btnAktualizovatCOM.Image = global::NortaTor.Properties.Resources.refresh_16;
            resources.ApplyResources(this.btnAktualizovatCOM, "btnAktualizovatCOM");
            this.btnAktualizovatCOM.Name = "btnAktualizovatCOM";
            this.btnAktualizovatCOM.Tag = "";
            this.btnAktualizovatCOM.UseVisualStyleBackColor = true;
            this.btnAktualizovatCOM.Click += new System.EventHandler(this.btnAktualizovatCOM_Click);
            // 
            // cbVyberCOM
            // 
            this.cbVyberCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVyberCOM.FormattingEnabled = true;
            resources.ApplyResources(this.cbVyberCOM, "cbVyberCOM");
            this.cbVyberCOM.Name = "cbVyberCOM";
            // 
            // rbCOM
            // 
            resources.ApplyResources(this.rbCOM, "rbCOM");
            this.rbCOM.Name = "rbCOM";
            this.rbCOM.TabStop = true;
            this.rbCOM.UseVisualStyleBackColor = true;
            this.rbCOM.CheckedChanged += new System.EventHandler(this.Zmena_komunikace);
            // 
            // rbUSB
            // 
            resources.ApplyResources(this.rbUSB, "rbUSB");
            this.rbUSB.Name = "rbUSB";
            this.rbUSB.TabStop = true;
            this.rbUSB.UseVisualStyleBackColor = true;
            this.rbUSB.CheckedChanged += new System.EventHandler(this.Zmena_komunikace);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbPocetSpotrebicu,
            this.lbPocetSpotrebicuCount,
            this.lbPristroj});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // lbPocetSpotrebicu
            // 
            this.lbPocetSpotrebicu.Name = "lbPocetSpotrebicu";
            resources.ApplyResources(this.lbPocetSpotrebicu, "lbPocetSpotrebicu");
            // 
            // lbPocetSpotrebicuCount
            // 
            this.lbPocetSpotrebicuCount.Name = "lbPocetSpotrebicuCount";
            resources.ApplyResources(this.lbPocetSpotrebicuCount, "lbPocetSpotrebicuCount");
            // 
            // lbPristroj
            // 
            this.lbPristroj.Name = "lbPristroj";
            resources.ApplyResources(this.lbPristroj, "lbPristroj");
            this.lbPristroj.Spring = true;
            // 
            // lbPopis
            // 
            resources.ApplyResources(this.lbPopis, "lbPopis");
            this.lbPopis.Name = "lbPopis";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // chbDownloadAll
            // 
            resources.ApplyResources(this.chbDownloadAll, "chbDownloadAll");
            this.chbDownloadAll.Name = "chbDownloadAll";
            this.chbDownloadAll.UseVisualStyleBackColor = true;
            // 
            // dsDownload
            // 
            this.dsDownload.DataSetName = "DataSetDownload";
            this.dsDownload.Locale = new System.Globalization.CultureInfo("");
            this.dsDownload.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmDownloadData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chbDownloadAll);
            this.Controls.Add(this.lbPopis);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gbVyberPortu);
            this.Controls.Add(this.cbVyberTechnika);
            this.Controls.Add(this.cbVyberPristroje);
            this.Controls.Add(this.lbVyberTechnika);
            this.Controls.Add(this.lbVyberPristroje);
            this.Controls.Add(this.gbHromadnaZmena);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.gbDevice);
            this.Controls.Add(this.dgvSpotrebic);
            this.Controls.Add(this.dgvMereni);
            this.Controls.Add(this.menuStrip1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::NortaTor.Properties.Settings.Default, "DwnlWindowLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::NortaTor.Properties.Settings.Default.DwnlWindowLocation;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmDownloadData";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDownloadData_FormClosing);
            this.Load += new System.EventHandler(this.frmDownloadData_Load);
            this.Click += new System.EventHandler(this.frmDownloadData_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMereni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpotrebic)).EndInit();
            this.gbDevice.ResumeLayout(false);
            this.gbDevice.PerformLayout();
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.gbHromadnaZmena.ResumeLayout(false);
            this.gbHromadnaZmena.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.gbVyberPortu.ResumeLayout(false);
            this.gbVyberPortu.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsDownload)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMereni;
        private System.Windows.Forms.DataGridView dgvSpotrebic;
        private System.Windows.Forms.Label lbDevTxtName;
        private System.Windows.Forms.Label lbDevTxtSerialNumber;
        private System.Windows.Forms.Label lbDevTxtCalibration;
        private System.Windows.Forms.Label lbDevTxtValidity;
        private System.Windows.Forms.GroupBox gbDevice;
        private System.Windows.Forms.Label lbDevValidity;
        private System.Windows.Forms.Label lbDevCalibration;
        private System.Windows.Forms.Label lbDevSerialNumber;
        private System.Windows.Forms.Label lbDevName;
        private System.Windows.Forms.TextBox tbDevNext;
        private System.Windows.Forms.ComboBox cbDevNextVyber;
        private System.Windows.Forms.Label lbDevTxtNext;
        private System.Windows.Forms.Label lbNote;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.ComboBox cbResultFunct;
        private System.Windows.Forms.ComboBox cbResultVisual;
        private System.Windows.Forms.ComboBox cbResultTotal;
        private System.Windows.Forms.Label lbResultMeas;
        private System.Windows.Forms.Label lbResultFunct;
        private System.Windows.Forms.Label lbResultVisual;
        private System.Windows.Forms.Label lbResultTotal;
        private System.Windows.Forms.ComboBox cbResultMeas;
        private System.Windows.Forms.Button btnZmenaMulti;
        private System.Windows.Forms.Button btnUlozit;
        private System.Windows.Forms.TextBox tbIdText;
        private System.Windows.Forms.Label lbIdText;
        private System.Windows.Forms.GroupBox gbHromadnaZmena;
        private System.Windows.Forms.RadioButton rbResultFunctMulti;
        private System.Windows.Forms.RadioButton rbResultVisualMulti;
        private System.Windows.Forms.RadioButton rbResultTotalMulti;
        private System.Windows.Forms.RadioButton rbResultMeasMulti;
        private System.Windows.Forms.ComboBox cbResultMulti;
        private System.Windows.Forms.SaveFileDialog dlgExportCSV;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuClose;
        private System.Windows.Forms.ToolStripMenuItem MenuExportCSV;
        private System.Windows.Forms.ToolStripMenuItem MenuSloucitData;
        private System.Windows.Forms.Label lbVyberPristroje;
        private System.Windows.Forms.Label lbVyberTechnika;
        private System.Windows.Forms.ComboBox cbVyberPristroje;
        private System.Windows.Forms.ComboBox cbVyberTechnika;
        private System.Windows.Forms.GroupBox gbVyberPortu;
        private System.Windows.Forms.Button btnAktualizovatCOM;
        private System.Windows.Forms.ComboBox cbVyberCOM;
        private System.Windows.Forms.RadioButton rbCOM;
        private System.Windows.Forms.RadioButton rbUSB;
        private System.Windows.Forms.Button btnHelpPort;
        private System.Windows.Forms.ToolStripMenuItem MenuDownload;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lbDate;
        private DataSetDownload dsDownload;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbPocetSpotrebicu;
        private System.Windows.Forms.ToolStripStatusLabel lbPocetSpotrebicuCount;
        private System.Windows.Forms.ToolStripStatusLabel lbPristroj;
        private System.Windows.Forms.Label lbPopis;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripMenuItem MenuDelete;
        private System.Windows.Forms.CheckBox chbDownloadAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasValue;
        private System.Windows.Forms.TextBox tbTime;
    }
}

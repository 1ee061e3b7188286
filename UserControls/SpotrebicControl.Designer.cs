namespace UserControls
{
    partial class SpotrebicControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpotrebicControl));
            this.gbSequence = new System.Windows.Forms.GroupBox();
            this.lboxSequence = new System.Windows.Forms.ListBox();
            this.btnSeqClear = new System.Windows.Forms.Button();
            this.btnSeqAdd = new System.Windows.Forms.Button();
            this.cbMeasGroup = new System.Windows.Forms.ComboBox();
            this.cbMeasClass = new System.Windows.Forms.ComboBox();
            this.cbConnection = new System.Windows.Forms.ComboBox();
            this.cbEquipType = new System.Windows.Forms.ComboBox();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.dtpNextRev = new System.Windows.Forms.DateTimePicker();
            this.dtpLastRev = new System.Windows.Forms.DateTimePicker();
            this.chbAutoRev = new System.Windows.Forms.CheckBox();
            this.chbArchive = new System.Windows.Forms.CheckBox();
            this.tbCustValue1 = new System.Windows.Forms.TextBox();
            this.tbCustValue2 = new System.Windows.Forms.TextBox();
            this.tbCustName2 = new System.Windows.Forms.TextBox();
            this.tbCustName1 = new System.Windows.Forms.TextBox();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.numCableLen = new System.Windows.Forms.NumericUpDown();
            this.lbMesic = new System.Windows.Forms.Label();
            this.lbMetr = new System.Windows.Forms.Label();
            this.lbCableLen = new System.Windows.Forms.Label();
            this.lbCustValue2 = new System.Windows.Forms.Label();
            this.lbCustValue1 = new System.Windows.Forms.Label();
            this.lbCustName2 = new System.Windows.Forms.Label();
            this.lbCustName1 = new System.Windows.Forms.Label();
            this.lbCustItems = new System.Windows.Forms.Label();
            this.lbSortingKey = new System.Windows.Forms.Label();
            this.lbNextRev = new System.Windows.Forms.Label();
            this.lbInterval = new System.Windows.Forms.Label();
            this.lbLastRev = new System.Windows.Forms.Label();
            this.lbMeasGroup = new System.Windows.Forms.Label();
            this.lbConnection = new System.Windows.Forms.Label();
            this.lbNote = new System.Windows.Forms.Label();
            this.lbMeasClass = new System.Windows.Forms.Label();
            this.lbEquipType = new System.Windows.Forms.Label();
            this.lbCategory = new System.Windows.Forms.Label();
            this.lbInventory = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbIdText = new System.Windows.Forms.Label();
            this.tbIdText = new System.Windows.Forms.TextBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.tbSortingKey = new System.Windows.Forms.TextBox();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.tbInventory = new System.Windows.Forms.TextBox();
            this.lbNadpis = new System.Windows.Forms.Label();
            this.tbCustName5 = new System.Windows.Forms.TextBox();
            this.tbCustName4 = new System.Windows.Forms.TextBox();
            this.tbCustValue5 = new System.Windows.Forms.TextBox();
            this.tbCustName3 = new System.Windows.Forms.TextBox();
            this.tbCustValue4 = new System.Windows.Forms.TextBox();
            this.tbCustValue3 = new System.Windows.Forms.TextBox();
            this.lbCustValue5 = new System.Windows.Forms.Label();
            this.lbCustValue4 = new System.Windows.Forms.Label();
            this.lbCustValue3 = new System.Windows.Forms.Label();
            this.lbCustName5 = new System.Windows.Forms.Label();
            this.lbCustName4 = new System.Windows.Forms.Label();
            this.lbCustName3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.gbSequence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCableLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSequence
            // 
            this.gbSequence.Controls.Add(this.lboxSequence);
            this.gbSequence.Controls.Add(this.btnSeqClear);
            this.gbSequence.Controls.Add(this.btnSeqAdd);
            resources.ApplyResources(this.gbSequence, "gbSequence");
            this.gbSequence.Name = "gbSequence";
            this.gbSequence.TabStop = false;
            // 
            // lboxSequence
            // 
            this.lboxSequence.FormattingEnabled = true;
            resources.ApplyResources(this.lboxSequence, "lboxSequence");
            this.lboxSequence.Name = "lboxSequence";
            this.lboxSequence.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // btnSeqClear
            // 
            resources.ApplyResources(this.btnSeqClear, "btnSeqClear");
            this.btnSeqClear.Name = "btnSeqClear";
            this.btnSeqClear.UseVisualStyleBackColor = true;
            this.btnSeqClear.Click += new System.EventHandler(this.btnSeqClear_Click);
            // 
            // btnSeqAdd
            // 
            resources.ApplyResources(this.btnSeqAdd, "btnSeqAdd");
            this.btnSeqAdd.Name = "btnSeqAdd";
            this.btnSeqAdd.UseVisualStyleBackColor = true;
            this.btnSeqAdd.Click += new System.EventHandler(this.btnSeqAdd_Click);
            // 
            // cbMeasGroup
            // 
            this.cbMeasGroup.FormattingEnabled = true;
            resources.ApplyResources(this.cbMeasGroup, "cbMeasGroup");
            this.cbMeasGroup.Name = "cbMeasGroup";
            this.cbMeasGroup.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // cbMeasClass
            // 
            this.cbMeasClass.FormattingEnabled = true;
            resources.ApplyResources(this.cbMeasClass, "cbMeasClass");
            this.cbMeasClass.Name = "cbMeasClass";
            this.cbMeasClass.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // cbConnection
            // 
            this.cbConnection.FormattingEnabled = true;
            resources.ApplyResources(this.cbConnection, "cbConnection");
            this.cbConnection.Name = "cbConnection";
            this.cbConnection.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // cbEquipType
            // 
            this.cbEquipType.FormattingEnabled = true;
            resources.ApplyResources(this.cbEquipType, "cbEquipType");
            this.cbEquipType.Name = "cbEquipType";
            this.cbEquipType.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // cbCategory
            // 
            this.cbCategory.FormattingEnabled = true;
            resources.ApplyResources(this.cbCategory, "cbCategory");
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // dtpNextRev
            // 
            this.dtpNextRev.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpNextRev, "dtpNextRev");
            this.dtpNextRev.Name = "dtpNextRev";
            this.dtpNextRev.Value = new System.DateTime(2011, 12, 21, 0, 0, 0, 0);
            this.dtpNextRev.ValueChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // dtpLastRev
            // 
            resources.ApplyResources(this.dtpLastRev, "dtpLastRev");
            this.dtpLastRev.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLastRev.Name = "dtpLastRev";
            this.dtpLastRev.Value = new System.DateTime(2011, 12, 1, 0, 0, 0, 0);
            this.dtpLastRev.ValueChanged += new System.EventHandler(this.element_TextChanged);
            this.dtpLastRev.ValueChanged += new System.EventHandler(this.numInterval_ValueChanged);
            // 
            // chbAutoRev
            // 
            resources.ApplyResources(this.chbAutoRev, "chbAutoRev");
            this.chbAutoRev.Name = "chbAutoRev";
            this.chbAutoRev.UseVisualStyleBackColor = true;
            this.chbAutoRev.CheckedChanged += new System.EventHandler(this.chbAutoRev_CheckedChanged);
            // 
            // chbArchive
            // 
            resources.ApplyResources(this.chbArchive, "chbArchive");
            this.chbArchive.Name = "chbArchive";
            this.chbArchive.UseVisualStyleBackColor = true;
            this.chbArchive.CheckedChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbCustValue1
            // 
            resources.ApplyResources(this.tbCustValue1, "tbCustValue1");
            this.tbCustValue1.Name = "tbCustValue1";
            this.tbCustValue1.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbCustValue2
            // 
            resources.ApplyResources(this.tbCustValue2, "tbCustValue2");
            this.tbCustValue2.Name = "tbCustValue2";
            this.tbCustValue2.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbCustName2
            // 
            resources.ApplyResources(this.tbCustName2, "tbCustName2");
            this.tbCustName2.Name = "tbCustName2";
            this.tbCustName2.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbCustName1
            // 
            resources.ApplyResources(this.tbCustName1, "tbCustName1");
            this.tbCustName1.Name = "tbCustName1";
            this.tbCustName1.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // numInterval
            // 
            resources.ApplyResources(this.numInterval, "numInterval");
            this.numInterval.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numInterval.Name = "numInterval";
            this.numInterval.ValueChanged += new System.EventHandler(this.numInterval_ValueChanged);
            // 
            // numCableLen
            // 
            this.numCableLen.DecimalPlaces = 1;
            this.numCableLen.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numCableLen, "numCableLen");
            this.numCableLen.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numCableLen.Name = "numCableLen";
            this.numCableLen.ValueChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // lbMesic
            // 
            resources.ApplyResources(this.lbMesic, "lbMesic");
            this.lbMesic.Name = "lbMesic";
            // 
            // lbMetr
            // 
            resources.ApplyResources(this.lbMetr, "lbMetr");
            this.lbMetr.Name = "lbMetr";
            // 
            // lbCableLen
            // 
            resources.ApplyResources(this.lbCableLen, "lbCableLen");
            this.lbCableLen.Name = "lbCableLen";
            // 
            // lbCustValue2
            // 
            resources.ApplyResources(this.lbCustValue2, "lbCustValue2");
            this.lbCustValue2.Name = "lbCustValue2";
            // 
            // lbCustValue1
            // 
            resources.ApplyResources(this.lbCustValue1, "lbCustValue1");
            this.lbCustValue1.Name = "lbCustValue1";
            // 
            // lbCustName2
            // 
            resources.ApplyResources(this.lbCustName2, "lbCustName2");
            this.lbCustName2.Name = "lbCustName2";
            // 
            // lbCustName1
            // 
            resources.ApplyResources(this.lbCustName1, "lbCustName1");
            this.lbCustName1.Name = "lbCustName1";
            // 
            // lbCustItems
            // 
            resources.ApplyResources(this.lbCustItems, "lbCustItems");
            this.lbCustItems.Name = "lbCustItems";
            // 
            // lbSortingKey
            // 
            resources.ApplyResources(this.lbSortingKey, "lbSortingKey");
            this.lbSortingKey.Name = "lbSortingKey";
            // 
            // lbNextRev
            // 
            resources.ApplyResources(this.lbNextRev, "lbNextRev");
            this.lbNextRev.Name = "lbNextRev";
            // 
            // lbInterval
            // 
            resources.ApplyResources(this.lbInterval, "lbInterval");
            this.lbInterval.Name = "lbInterval";
            // 
            // lbLastRev
            // 
            resources.ApplyResources(this.lbLastRev, "lbLastRev");
            this.lbLastRev.Name = "lbLastRev";
            // 
            // lbMeasGroup
            // 
            resources.ApplyResources(this.lbMeasGroup, "lbMeasGroup");
            this.lbMeasGroup.Name = "lbMeasGroup";
            // 
            // lbConnection
            // 
            resources.ApplyResources(this.lbConnection, "lbConnection");
            this.lbConnection.Name = "lbConnection";
            // 
            // lbNote
            // 
            resources.ApplyResources(this.lbNote, "lbNote");
            this.lbNote.Name = "lbNote";
            // 
            // lbMeasClass
            // 
            resources.ApplyResources(this.lbMeasClass, "lbMeasClass");
            this.lbMeasClass.Name = "lbMeasClass";
            // 
            // lbEquipType
            // 
            resources.ApplyResources(this.lbEquipType, "lbEquipType");
            this.lbEquipType.Name = "lbEquipType";
            // 
            // lbCategory
            // 
            resources.ApplyResources(this.lbCategory, "lbCategory");
            this.lbCategory.Name = "lbCategory";
            // 
            // lbInventory
            // 
            resources.ApplyResources(this.lbInventory, "lbInventory");
            this.lbInventory.Name = "lbInventory";
            // 
            // lbSerialNumber
            // 
            resources.ApplyResources(this.lbSerialNumber, "lbSerialNumber");
            this.lbSerialNumber.Name = "lbSerialNumber";
            // 
            // lbName
            // 
            resources.ApplyResources(this.lbName, "lbName");
            this.lbName.Name = "lbName";
            // 
            // lbIdText
            // 
            resources.ApplyResources(this.lbIdText, "lbIdText");
            this.lbIdText.Name = "lbIdText";
            // 
            // tbIdText
            // 
            resources.ApplyResources(this.tbIdText, "tbIdText");
            this.tbIdText.Name = "tbIdText";
            this.tbIdText.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbName
            // 
            this.tbName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tbName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbSerialNumber
            // 
            resources.ApplyResources(this.tbSerialNumber, "tbSerialNumber");
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbSortingKey
            // 
            resources.ApplyResources(this.tbSortingKey, "tbSortingKey");
            this.tbSortingKey.Name = "tbSortingKey";
            this.tbSortingKey.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbNote
            // 
            resources.ApplyResources(this.tbNote, "tbNote");
            this.tbNote.Name = "tbNote";
            this.tbNote.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbInventory
            // 
            resources.ApplyResources(this.tbInventory, "tbInventory");
            this.tbInventory.Name = "tbInventory";
            this.tbInventory.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // lbNadpis
            // 
            resources.ApplyResources(this.lbNadpis, "lbNadpis");
            this.lbNadpis.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lbNadpis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNadpis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNadpis.Name = "lbNadpis";
            // 
            // tbCustName5
            // 
            resources.ApplyResources(this.tbCustName5, "tbCustName5");
            this.tbCustName5.Name = "tbCustName5";
            this.tbCustName5.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbCustName4
            // 
            resources.ApplyResources(this.tbCustName4, "tbCustName4");
            this.tbCustName4.Name = "tbCustName4";
            this.tbCustName4.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbCustValue5
            // 
            resources.ApplyResources(this.tbCustValue5, "tbCustValue5");
            this.tbCustValue5.Name = "tbCustValue5";
            this.tbCustValue5.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbCustName3
            // 
            resources.ApplyResources(this.tbCustName3, "tbCustName3");
            this.tbCustName3.Name = "tbCustName3";
            this.tbCustName3.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbCustValue4
            // 
            resources.ApplyResources(this.tbCustValue4, "tbCustValue4");
            this.tbCustValue4.Name = "tbCustValue4";
            this.tbCustValue4.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbCustValue3
            // 
            resources.ApplyResources(this.tbCustValue3, "tbCustValue3");
            this.tbCustValue3.Name = "tbCustValue3";
            this.tbCustValue3.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // lbCustValue5
            // 
            resources.ApplyResources(this.lbCustValue5, "lbCustValue5");
            this.lbCustValue5.Name = "lbCustValue5";
            // 
            // lbCustValue4
            // 
            resources.ApplyResources(this.lbCustValue4, "lbCustValue4");
            this.lbCustValue4.Name = "lbCustValue4";
            // 
            // lbCustValue3
            // 
            resources.ApplyResources(this.lbCustValue3, "lbCustValue3");
            this.lbCustValue3.Name = "lbCustValue3";
            // 
            // lbCustName5
            // 
            resources.ApplyResources(this.lbCustName5, "lbCustName5");
            this.lbCustName5.Name = "lbCustName5";
            // 
            // lbCustName4
            // 
            resources.ApplyResources(this.lbCustName4, "lbCustName4");
            this.lbCustName4.Name = "lbCustName4";
            // 
            // lbCustName3
            // 
            resources.ApplyResources(this.lbCustName3, "lbCustName3");
            this.lbCustName3.Name = "lbCustName3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox1.Image = global::UserControls.Properties.Resources.object_24;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::UserControls.Properties.Resources.saveItem_16;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SpotrebicControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dtpNextRev);
            this.Controls.Add(this.dtpLastRev);
            this.Controls.Add(this.cbMeasGroup);
            this.Controls.Add(this.cbMeasClass);
            this.Controls.Add(this.cbConnection);
            this.Controls.Add(this.cbEquipType);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.tbIdText);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbSerialNumber);
            this.Controls.Add(this.tbSortingKey);
            this.Controls.Add(this.tbInventory);
            this.Controls.Add(this.tbCustName5);
            this.Controls.Add(this.tbCustName4);
            this.Controls.Add(this.tbCustName3);
            this.Controls.Add(this.tbCustName2);
            this.Controls.Add(this.tbCustName1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tbCustValue5);
            this.Controls.Add(this.tbCustValue4);
            this.Controls.Add(this.tbCustValue3);
            this.Controls.Add(this.lbCustValue5);
            this.Controls.Add(this.lbCustValue4);
            this.Controls.Add(this.lbCustValue3);
            this.Controls.Add(this.lbCustName5);
            this.Controls.Add(this.lbCustName4);
            this.Controls.Add(this.lbCustName3);
            this.Controls.Add(this.gbSequence);
            this.Controls.Add(this.chbAutoRev);
            this.Controls.Add(this.chbArchive);
            this.Controls.Add(this.tbCustValue1);
            this.Controls.Add(this.tbCustValue2);
            this.Controls.Add(this.numInterval);
            this.Controls.Add(this.numCableLen);
            this.Controls.Add(this.lbMesic);
            this.Controls.Add(this.lbMetr);
            this.Controls.Add(this.lbCableLen);
            this.Controls.Add(this.lbCustValue2);
            this.Controls.Add(this.lbCustValue1);
            this.Controls.Add(this.lbCustName2);
            this.Controls.Add(this.lbCustName1);
            this.Controls.Add(this.lbCustItems);
            this.Controls.Add(this.lbSortingKey);
            this.Controls.Add(this.lbNextRev);
            this.Controls.Add(this.lbInterval);
            this.Controls.Add(this.lbLastRev);
            this.Controls.Add(this.lbMeasGroup);
            this.Controls.Add(this.lbConnection);
            this.Controls.Add(this.lbNote);
            this.Controls.Add(this.lbMeasClass);
            this.Controls.Add(this.lbEquipType);
            this.Controls.Add(this.lbCategory);
            this.Controls.Add(this.lbInventory);
            this.Controls.Add(this.lbSerialNumber);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbIdText);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.lbNadpis);
            this.Name = "SpotrebicControl";
            resources.ApplyResources(this, "$this");
            this.Click += new System.EventHandler(this.SpotrebicControl_Click);
            this.gbSequence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCableLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSequence;
        private System.Windows.Forms.ListBox lboxSequence;
        private System.Windows.Forms.Button btnSeqClear;
        private System.Windows.Forms.Button btnSeqAdd;
        private System.Windows.Forms.ComboBox cbMeasGroup;
        private System.Windows.Forms.ComboBox cbMeasClass;
        private System.Windows.Forms.ComboBox cbConnection;
        private System.Windows.Forms.ComboBox cbEquipType;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.DateTimePicker dtpNextRev;
        private System.Windows.Forms.DateTimePicker dtpLastRev;
        private System.Windows.Forms.CheckBox chbAutoRev;
        private System.Windows.Forms.CheckBox chbArchive;
        private System.Windows.Forms.TextBox tbCustValue1;
        private System.Windows.Forms.TextBox tbCustValue2;
        private System.Windows.Forms.TextBox tbCustName2;
        private System.Windows.Forms.TextBox tbCustName1;
        private System.Windows.Forms.NumericUpDown numInterval;
        private System.Windows.Forms.NumericUpDown numCableLen;
        private System.Windows.Forms.Label lbMesic;
        private System.Windows.Forms.Label lbMetr;
        private System.Windows.Forms.Label lbCableLen;
        private System.Windows.Forms.Label lbCustValue2;
        private System.Windows.Forms.Label lbCustValue1;
        private System.Windows.Forms.Label lbCustName2;
        private System.Windows.Forms.Label lbCustName1;
        private System.Windows.Forms.Label lbCustItems;
        private System.Windows.Forms.Label lbSortingKey;
        private System.Windows.Forms.Label lbNextRev;
        private System.Windows.Forms.Label lbInterval;
        private System.Windows.Forms.Label lbLastRev;
        private System.Windows.Forms.Label lbMeasGroup;
        private System.Windows.Forms.Label lbConnection;
        private System.Windows.Forms.Label lbNote;
        private System.Windows.Forms.Label lbMeasClass;
        private System.Windows.Forms.Label lbEquipType;
        private System.Windows.Forms.Label lbCategory;
        private System.Windows.Forms.Label lbInventory;
        private System.Windows.Forms.Label lbSerialNumber;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbIdText;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox tbIdText;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbSerialNumber;
        private System.Windows.Forms.TextBox tbSortingKey;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.TextBox tbInventory;
        private System.Windows.Forms.Label lbNadpis;
        private System.Windows.Forms.TextBox tbCustName5;
        private System.Windows.Forms.TextBox tbCustName4;
        private System.Windows.Forms.TextBox tbCustValue5;
        private System.Windows.Forms.TextBox tbCustName3;
        private System.Windows.Forms.TextBox tbCustValue4;
        private System.Windows.Forms.TextBox tbCustValue3;
        private System.Windows.Forms.Label lbCustValue5;
        private System.Windows.Forms.Label lbCustValue4;
        private System.Windows.Forms.Label lbCustValue3;
        private System.Windows.Forms.Label lbCustName5;
        private System.Windows.Forms.Label lbCustName4;
        private System.Windows.Forms.Label lbCustName3;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}

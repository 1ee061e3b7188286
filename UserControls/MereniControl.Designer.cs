namespace UserControls
{
    partial class MereniControl
    {

        /// <summary> 
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Uvolní všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měl spravovaný prostředek odstranit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře komponent

        /// <summary> 
        /// Metoda vyžadovaná pro podporu návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MereniControl));
            this.gbNote = new System.Windows.Forms.GroupBox();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.gbDeviceNext = new System.Windows.Forms.GroupBox();
            this.lbDevNextSeznam = new System.Windows.Forms.Label();
            this.tbDevNext = new System.Windows.Forms.TextBox();
            this.cbDevNextSeznam = new System.Windows.Forms.ComboBox();
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.lbDevSeznam = new System.Windows.Forms.Label();
            this.lbDevName = new System.Windows.Forms.Label();
            this.lbDevValidity = new System.Windows.Forms.Label();
            this.lbDevCalibration = new System.Windows.Forms.Label();
            this.lbDevSerialNumber = new System.Windows.Forms.Label();
            this.tbDevValidity = new System.Windows.Forms.TextBox();
            this.tbDevCalibration = new System.Windows.Forms.TextBox();
            this.tbDevSerialNumber = new System.Windows.Forms.TextBox();
            this.tbDevName = new System.Windows.Forms.TextBox();
            this.cbDevSeznam = new System.Windows.Forms.ComboBox();
            this.gbTechnik = new System.Windows.Forms.GroupBox();
            this.lbTechSeznam = new System.Windows.Forms.Label();
            this.lbTechName = new System.Windows.Forms.Label();
            this.lbTechEmail = new System.Windows.Forms.Label();
            this.lbTechPhone = new System.Windows.Forms.Label();
            this.lbTechLicence = new System.Windows.Forms.Label();
            this.lbTechSurname = new System.Windows.Forms.Label();
            this.tbTechEmail = new System.Windows.Forms.TextBox();
            this.tbTechPhone = new System.Windows.Forms.TextBox();
            this.tbTechLicence = new System.Windows.Forms.TextBox();
            this.tbTechSurname = new System.Windows.Forms.TextBox();
            this.tbTechName = new System.Windows.Forms.TextBox();
            this.cbTechSeznam = new System.Windows.Forms.ComboBox();
            this.cbResultMeas = new System.Windows.Forms.ComboBox();
            this.cbResultFunct = new System.Windows.Forms.ComboBox();
            this.cbResultVisual = new System.Windows.Forms.ComboBox();
            this.cbResultTotal = new System.Windows.Forms.ComboBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lbRisoW_PE = new System.Windows.Forms.Label();
            this.lbRisoM_W = new System.Windows.Forms.Label();
            this.lbU10A = new System.Windows.Forms.Label();
            this.lbRisoM_AP = new System.Windows.Forms.Label();
            this.lbRisoAP_PE = new System.Windows.Forms.Label();
            this.lbRisoM_PE = new System.Windows.Forms.Label();
            this.lbUline = new System.Windows.Forms.Label();
            this.lbIEq = new System.Windows.Forms.Label();
            this.lbUo_Vrms = new System.Windows.Forms.Label();
            this.lbS = new System.Windows.Forms.Label();
            this.lbIdifTouch = new System.Windows.Forms.Label();
            this.lbP = new System.Windows.Forms.Label();
            this.lbIdirTouch = new System.Windows.Forms.Label();
            this.lbIaltPat = new System.Windows.Forms.Label();
            this.lbIdifExt = new System.Windows.Forms.Label();
            this.lbIaltEq = new System.Windows.Forms.Label();
            this.lbIdirPatB = new System.Windows.Forms.Label();
            this.lbIdirPat = new System.Windows.Forms.Label();
            this.lbIdirExt = new System.Windows.Forms.Label();
            this.lbIdirEq = new System.Windows.Forms.Label();
            this.lbIdirW = new System.Windows.Forms.Label();
            this.lbIdifEq = new System.Windows.Forms.Label();
            this.lbRpe = new System.Windows.Forms.Label();
            this.lbResultMeas = new System.Windows.Forms.Label();
            this.lbResultFunct = new System.Windows.Forms.Label();
            this.lbResultVisual = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.tbRisoW_PE = new System.Windows.Forms.TextBox();
            this.tbRisoM_W = new System.Windows.Forms.TextBox();
            this.tbRisoM_PE100 = new System.Windows.Forms.TextBox();
            this.tbU10A = new System.Windows.Forms.TextBox();
            this.tbRisoM_AP = new System.Windows.Forms.TextBox();
            this.tbRisoM_PE250 = new System.Windows.Forms.TextBox();
            this.tbRpe10A = new System.Windows.Forms.TextBox();
            this.tbRisoAP_PE = new System.Windows.Forms.TextBox();
            this.tbUline = new System.Windows.Forms.TextBox();
            this.tbIEqExt = new System.Windows.Forms.TextBox();
            this.tbUo_Vpp = new System.Windows.Forms.TextBox();
            this.tbU = new System.Windows.Forms.TextBox();
            this.tbIdifTouchR = new System.Windows.Forms.TextBox();
            this.tbIEq = new System.Windows.Forms.TextBox();
            this.tbUo_Vrms = new System.Windows.Forms.TextBox();
            this.tbS = new System.Windows.Forms.TextBox();
            this.tbIdifTouch = new System.Windows.Forms.TextBox();
            this.tbIdirTouchR = new System.Windows.Forms.TextBox();
            this.tbP = new System.Windows.Forms.TextBox();
            this.tbIdirTouch = new System.Windows.Forms.TextBox();
            this.tbIaltPat = new System.Windows.Forms.TextBox();
            this.tbIdirPatR = new System.Windows.Forms.TextBox();
            this.tbIdifExt = new System.Windows.Forms.TextBox();
            this.tbIdirPatB = new System.Windows.Forms.TextBox();
            this.tbIaltEq = new System.Windows.Forms.TextBox();
            this.tbIdirPat = new System.Windows.Forms.TextBox();
            this.tbIdirExt = new System.Windows.Forms.TextBox();
            this.tbIdirWR = new System.Windows.Forms.TextBox();
            this.tbIdirEqR = new System.Windows.Forms.TextBox();
            this.tbIdifEqR = new System.Windows.Forms.TextBox();
            this.tbIdirW = new System.Windows.Forms.TextBox();
            this.tbIdirEq = new System.Windows.Forms.TextBox();
            this.tbIdifEq = new System.Windows.Forms.TextBox();
            this.tbRisoM_PE = new System.Windows.Forms.TextBox();
            this.tbRpe = new System.Windows.Forms.TextBox();
            this.lbResultTotal = new System.Windows.Forms.Label();
            this.lbNadpis = new System.Windows.Forms.Label();
            this.lb500V = new System.Windows.Forms.Label();
            this.lb250V = new System.Windows.Forms.Label();
            this.lb100V = new System.Windows.Forms.Label();
            this.lbI60601EarthN = new System.Windows.Forms.Label();
            this.lbI60601Earth = new System.Windows.Forms.Label();
            this.lbI60601TouchN = new System.Windows.Forms.Label();
            this.lbI60601Touch = new System.Windows.Forms.Label();
            this.lbI60601PatN = new System.Windows.Forms.Label();
            this.lbI60601Pat = new System.Windows.Forms.Label();
            this.lbI60601MAP1 = new System.Windows.Forms.Label();
            this.lbMeasShortcuts2 = new System.Windows.Forms.Label();
            this.lbMeasShortcuts1 = new System.Windows.Forms.Label();
            this.lbI60601PatPE = new System.Windows.Forms.Label();
            this.lbI60601TouchPE = new System.Windows.Forms.Label();
            this.tbRisoAP_PE250 = new System.Windows.Forms.TextBox();
            this.tbRisoM_AP250 = new System.Windows.Forms.TextBox();
            this.tbPExt = new System.Windows.Forms.TextBox();
            this.tbSExt = new System.Windows.Forms.TextBox();
            this.tbI60601TouchN = new System.Windows.Forms.TextBox();
            this.tbI60601EarthN = new System.Windows.Forms.TextBox();
            this.tbI60601Touch = new System.Windows.Forms.TextBox();
            this.tbI60601TouchNR = new System.Windows.Forms.TextBox();
            this.tbI60601EarthR = new System.Windows.Forms.TextBox();
            this.tbI60601Earth = new System.Windows.Forms.TextBox();
            this.tbI60601EarthNR = new System.Windows.Forms.TextBox();
            this.tbI60601TouchR = new System.Windows.Forms.TextBox();
            this.tbI60601PatN = new System.Windows.Forms.TextBox();
            this.tbI60601PatR = new System.Windows.Forms.TextBox();
            this.tbI60601Pat = new System.Windows.Forms.TextBox();
            this.tbI60601PatNR = new System.Windows.Forms.TextBox();
            this.tbI60601MAP1R = new System.Windows.Forms.TextBox();
            this.tbI60601MAP1 = new System.Windows.Forms.TextBox();
            this.tbI60601TouchPER = new System.Windows.Forms.TextBox();
            this.tbI60601TouchPE = new System.Windows.Forms.TextBox();
            this.tbI60601PatPER = new System.Windows.Forms.TextBox();
            this.tbI60601PatPE = new System.Windows.Forms.TextBox();
            this.cbResultAll = new System.Windows.Forms.ComboBox();
            this.lbResultAll = new System.Windows.Forms.Label();
            this.cbZobrazeni = new System.Windows.Forms.ComboBox();
            this.lbZobrazeni = new System.Windows.Forms.Label();
            this.tbIaltEqPE = new System.Windows.Forms.TextBox();
            this.lbIaltEqPE = new System.Windows.Forms.Label();
            this.lbIdifEqPE = new System.Windows.Forms.Label();
            this.tbIdifEqPE = new System.Windows.Forms.TextBox();
            this.tbIdifEqPER = new System.Windows.Forms.TextBox();
            this.lbIdirEqPE = new System.Windows.Forms.Label();
            this.tbIdirEqPE = new System.Windows.Forms.TextBox();
            this.tbIdirEqPER = new System.Windows.Forms.TextBox();
            this.rtbMeasShortcuts2 = new System.Windows.Forms.RichTextBox();
            this.rtbMeasShortcuts1 = new System.Windows.Forms.RichTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbResultMeas = new System.Windows.Forms.PictureBox();
            this.pbResultFunct = new System.Windows.Forms.PictureBox();
            this.pbResultVisual = new System.Windows.Forms.PictureBox();
            this.pbResultTotal = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbMeasDescription = new System.Windows.Forms.Label();
            this.tbSortingKey = new System.Windows.Forms.TextBox();
            this.lbSortingKey = new System.Windows.Forms.Label();
            this.lbUnitP = new System.Windows.Forms.Label();
            this.lbUnitS = new System.Windows.Forms.Label();
            this.lbUnitIEq = new System.Windows.Forms.Label();
            this.lbUnitUo_Vrms = new System.Windows.Forms.Label();
            this.lbUnitUline = new System.Windows.Forms.Label();
            this.toolTipTextBox = new System.Windows.Forms.ToolTip(this.components);
            this.tbI60601MAP2 = new System.Windows.Forms.TextBox();
            this.tbI60601MAP2R = new System.Windows.Forms.TextBox();
            this.tbMeasName1 = new System.Windows.Forms.TextBox();
            this.tbMeasValue1 = new System.Windows.Forms.TextBox();
            this.tbMeasValue2 = new System.Windows.Forms.TextBox();
            this.tbMeasName2 = new System.Windows.Forms.TextBox();
            this.tbMeasValue3 = new System.Windows.Forms.TextBox();
            this.tbMeasName3 = new System.Windows.Forms.TextBox();
            this.tbMeasValue5 = new System.Windows.Forms.TextBox();
            this.tbMeasName5 = new System.Windows.Forms.TextBox();
            this.tbMeasValue4 = new System.Windows.Forms.TextBox();
            this.tbMeasName4 = new System.Windows.Forms.TextBox();
            this.lbMeasUserValue = new System.Windows.Forms.Label();
            this.lbMeasUserName = new System.Windows.Forms.Label();
            this.tabMeasurement = new System.Windows.Forms.TabControl();
            this.tabMeasStandard = new System.Windows.Forms.TabPage();
            this.lbUo_Vpp = new System.Windows.Forms.Label();
            this.lbUnitUo_Vpp = new System.Windows.Forms.Label();
            this.lbUnitU = new System.Windows.Forms.Label();
            this.lbU = new System.Windows.Forms.Label();
            this.lbUnitIdirW = new System.Windows.Forms.Label();
            this.lbUnitIdirPatB = new System.Windows.Forms.Label();
            this.lbUnitIdirPat = new System.Windows.Forms.Label();
            this.lbUnitIdirTouch = new System.Windows.Forms.Label();
            this.lbUnitIdirExt = new System.Windows.Forms.Label();
            this.lbUnitIdirEqPER = new System.Windows.Forms.Label();
            this.lbUnitIdirEqPE = new System.Windows.Forms.Label();
            this.lbUnitIdirEqR = new System.Windows.Forms.Label();
            this.lbUnitIdirEq = new System.Windows.Forms.Label();
            this.lbUnitRisoAP_PE = new System.Windows.Forms.Label();
            this.lbUnitRisoM_AP = new System.Windows.Forms.Label();
            this.lbUnitRisoM_W = new System.Windows.Forms.Label();
            this.lbUnitRisoW_PE = new System.Windows.Forms.Label();
            this.lbUnitRisoM_PE = new System.Windows.Forms.Label();
            this.lbUnitIdifTouch = new System.Windows.Forms.Label();
            this.lbUnitIdifExt = new System.Windows.Forms.Label();
            this.lbUnitIdifEqPE = new System.Windows.Forms.Label();
            this.lbUnitIdifEq = new System.Windows.Forms.Label();
            this.lbUnitIaltEq = new System.Windows.Forms.Label();
            this.lbUnitIaltEqPE = new System.Windows.Forms.Label();
            this.lbUnitRpe = new System.Windows.Forms.Label();
            this.lbUnitIaltPat = new System.Windows.Forms.Label();
            this.lbUnitU10A = new System.Windows.Forms.Label();
            this.tabMeasOther = new System.Windows.Forms.TabPage();
            this.lbUnitI60601_10 = new System.Windows.Forms.Label();
            this.lbUnitI60601_9 = new System.Windows.Forms.Label();
            this.lbUnitI60601_8 = new System.Windows.Forms.Label();
            this.lbUnitI60601_7 = new System.Windows.Forms.Label();
            this.lbUnitI60601_6 = new System.Windows.Forms.Label();
            this.lbUnitI60601_5 = new System.Windows.Forms.Label();
            this.lbUnitI60601_4 = new System.Windows.Forms.Label();
            this.lbUnitI60601_3 = new System.Windows.Forms.Label();
            this.lbUnitI60601_2 = new System.Windows.Forms.Label();
            this.lbUnitI60601_1 = new System.Windows.Forms.Label();
            this.lbMeas5 = new System.Windows.Forms.Label();
            this.lbMeas4 = new System.Windows.Forms.Label();
            this.lbMeas3 = new System.Windows.Forms.Label();
            this.lbMeas2 = new System.Windows.Forms.Label();
            this.lbMeas1 = new System.Windows.Forms.Label();
            this.lbI60601MAP2 = new System.Windows.Forms.Label();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.gbNote.SuspendLayout();
            this.gbDeviceNext.SuspendLayout();
            this.gbDevice.SuspendLayout();
            this.gbTechnik.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultMeas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultFunct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultVisual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultTotal)).BeginInit();
            this.tabMeasurement.SuspendLayout();
            this.tabMeasStandard.SuspendLayout();
            this.tabMeasOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbNote
            // 
            this.gbNote.Controls.Add(this.tbNote);
            resources.ApplyResources(this.gbNote, "gbNote");
            this.gbNote.Name = "gbNote";
            this.gbNote.TabStop = false;
            // 
            // tbNote
            // 
            resources.ApplyResources(this.tbNote, "tbNote");
            this.tbNote.Name = "tbNote";
            this.tbNote.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // gbDeviceNext
            // 
            this.gbDeviceNext.Controls.Add(this.lbDevNextSeznam);
            this.gbDeviceNext.Controls.Add(this.tbDevNext);
            this.gbDeviceNext.Controls.Add(this.cbDevNextSeznam);
            resources.ApplyResources(this.gbDeviceNext, "gbDeviceNext");
            this.gbDeviceNext.Name = "gbDeviceNext";
            this.gbDeviceNext.TabStop = false;
            // 
            // lbDevNextSeznam
            // 
            resources.ApplyResources(this.lbDevNextSeznam, "lbDevNextSeznam");
            this.lbDevNextSeznam.Name = "lbDevNextSeznam";
            // 
            // tbDevNext
            // 
            resources.ApplyResources(this.tbDevNext, "tbDevNext");
            this.tbDevNext.Name = "tbDevNext";
            this.tbDevNext.Tag = "";
            this.tbDevNext.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // cbDevNextSeznam
            // 
            this.cbDevNextSeznam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDevNextSeznam, "cbDevNextSeznam");
            this.cbDevNextSeznam.Name = "cbDevNextSeznam";
            this.cbDevNextSeznam.Tag = "";
            this.cbDevNextSeznam.SelectedIndexChanged += new System.EventHandler(this.cbDevNextSeznam_SelectedIndexChanged);
            // 
            // gbDevice
            // 
            this.gbDevice.Controls.Add(this.lbDevSeznam);
            this.gbDevice.Controls.Add(this.lbDevName);
            this.gbDevice.Controls.Add(this.lbDevValidity);
            this.gbDevice.Controls.Add(this.lbDevCalibration);
            this.gbDevice.Controls.Add(this.lbDevSerialNumber);
            this.gbDevice.Controls.Add(this.tbDevValidity);
            this.gbDevice.Controls.Add(this.tbDevCalibration);
            this.gbDevice.Controls.Add(this.tbDevSerialNumber);
            this.gbDevice.Controls.Add(this.tbDevName);
            this.gbDevice.Controls.Add(this.cbDevSeznam);
            resources.ApplyResources(this.gbDevice, "gbDevice");
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.TabStop = false;
            // 
            // lbDevSeznam
            // 
            resources.ApplyResources(this.lbDevSeznam, "lbDevSeznam");
            this.lbDevSeznam.Name = "lbDevSeznam";
            // 
            // lbDevName
            // 
            resources.ApplyResources(this.lbDevName, "lbDevName");
            this.lbDevName.Name = "lbDevName";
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
            // tbDevValidity
            // 
            resources.ApplyResources(this.tbDevValidity, "tbDevValidity");
            this.tbDevValidity.Name = "tbDevValidity";
            this.tbDevValidity.Tag = "";
            this.tbDevValidity.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbDevCalibration
            // 
            resources.ApplyResources(this.tbDevCalibration, "tbDevCalibration");
            this.tbDevCalibration.Name = "tbDevCalibration";
            this.tbDevCalibration.Tag = "";
            this.tbDevCalibration.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbDevSerialNumber
            // 
            resources.ApplyResources(this.tbDevSerialNumber, "tbDevSerialNumber");
            this.tbDevSerialNumber.Name = "tbDevSerialNumber";
            this.tbDevSerialNumber.Tag = "";
            this.tbDevSerialNumber.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbDevName
            // 
            resources.ApplyResources(this.tbDevName, "tbDevName");
            this.tbDevName.Name = "tbDevName";
            this.tbDevName.Tag = "";
            this.tbDevName.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // cbDevSeznam
            // 
            this.cbDevSeznam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDevSeznam, "cbDevSeznam");
            this.cbDevSeznam.Name = "cbDevSeznam";
            this.cbDevSeznam.Tag = "";
            this.cbDevSeznam.SelectedIndexChanged += new System.EventHandler(this.cbDevSeznam_SelectedIndexChanged);
            // 
            // gbTechnik
            // 
            this.gbTechnik.Controls.Add(this.lbTechSeznam);
            this.gbTechnik.Controls.Add(this.lbTechName);
            this.gbTechnik.Controls.Add(this.lbTechEmail);
            this.gbTechnik.Controls.Add(this.lbTechPhone);
            this.gbTechnik.Controls.Add(this.lbTechLicence);
            this.gbTechnik.Controls.Add(this.lbTechSurname);
            this.gbTechnik.Controls.Add(this.tbTechEmail);
            this.gbTechnik.Controls.Add(this.tbTechPhone);
            this.gbTechnik.Controls.Add(this.tbTechLicence);
            this.gbTechnik.Controls.Add(this.tbTechSurname);
            this.gbTechnik.Controls.Add(this.tbTechName);
            this.gbTechnik.Controls.Add(this.cbTechSeznam);
            resources.ApplyResources(this.gbTechnik, "gbTechnik");
            this.gbTechnik.Name = "gbTechnik";
            this.gbTechnik.TabStop = false;
            // 
            // lbTechSeznam
            // 
            resources.ApplyResources(this.lbTechSeznam, "lbTechSeznam");
            this.lbTechSeznam.Name = "lbTechSeznam";
            // 
            // lbTechName
            // 
            resources.ApplyResources(this.lbTechName, "lbTechName");
            this.lbTechName.Name = "lbTechName";
            // 
            // lbTechEmail
            // 
            resources.ApplyResources(this.lbTechEmail, "lbTechEmail");
            this.lbTechEmail.Name = "lbTechEmail";
            // 
            // lbTechPhone
            // 
            resources.ApplyResources(this.lbTechPhone, "lbTechPhone");
            this.lbTechPhone.Name = "lbTechPhone";
            // 
            // lbTechLicence
            // 
            resources.ApplyResources(this.lbTechLicence, "lbTechLicence");
            this.lbTechLicence.Name = "lbTechLicence";
            // 
            // lbTechSurname
            // 
            resources.ApplyResources(this.lbTechSurname, "lbTechSurname");
            this.lbTechSurname.Name = "lbTechSurname";
            // 
            // tbTechEmail
            // 
            resources.ApplyResources(this.tbTechEmail, "tbTechEmail");
            this.tbTechEmail.Name = "tbTechEmail";
            this.tbTechEmail.Tag = "";
            this.tbTechEmail.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbTechPhone
            // 
            resources.ApplyResources(this.tbTechPhone, "tbTechPhone");
            this.tbTechPhone.Name = "tbTechPhone";
            this.tbTechPhone.Tag = "";
            this.tbTechPhone.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbTechLicence
            // 
            resources.ApplyResources(this.tbTechLicence, "tbTechLicence");
            this.tbTechLicence.Name = "tbTechLicence";
            this.tbTechLicence.Tag = "";
            this.tbTechLicence.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbTechSurname
            // 
            resources.ApplyResources(this.tbTechSurname, "tbTechSurname");
            this.tbTechSurname.Name = "tbTechSurname";
            this.tbTechSurname.Tag = "";
            this.tbTechSurname.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbTechName
            // 
            resources.ApplyResources(this.tbTechName, "tbTechName");
            this.tbTechName.Name = "tbTechName";
            this.tbTechName.Tag = "";
            this.tbTechName.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // cbTechSeznam
            // 
            this.cbTechSeznam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbTechSeznam, "cbTechSeznam");
            this.cbTechSeznam.Name = "cbTechSeznam";
            this.cbTechSeznam.Tag = "";
            this.cbTechSeznam.SelectedIndexChanged += new System.EventHandler(this.cbTechSeznam_SelectedIndexChanged);
            // 
            // cbResultMeas
            // 
            this.cbResultMeas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultMeas.FormattingEnabled = true;
            resources.ApplyResources(this.cbResultMeas, "cbResultMeas");
            this.cbResultMeas.Name = "cbResultMeas";
            this.cbResultMeas.Tag = "ResultMeas";
            this.cbResultMeas.SelectedIndexChanged += new System.EventHandler(this.element_IndexChanged);
            // 
            // cbResultFunct
            // 
            this.cbResultFunct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultFunct.FormattingEnabled = true;
            resources.ApplyResources(this.cbResultFunct, "cbResultFunct");
            this.cbResultFunct.Name = "cbResultFunct";
            this.cbResultFunct.Tag = "ResultFunct";
            this.cbResultFunct.SelectedIndexChanged += new System.EventHandler(this.element_IndexChanged);
            // 
            // cbResultVisual
            // 
            this.cbResultVisual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultVisual.FormattingEnabled = true;
            resources.ApplyResources(this.cbResultVisual, "cbResultVisual");
            this.cbResultVisual.Name = "cbResultVisual";
            this.cbResultVisual.Tag = "ResultVisual";
            this.cbResultVisual.SelectedIndexChanged += new System.EventHandler(this.element_IndexChanged);
            // 
            // cbResultTotal
            // 
            this.cbResultTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbResultTotal, "cbResultTotal");
            this.cbResultTotal.Name = "cbResultTotal";
            this.cbResultTotal.Tag = "ResultTotal";
            this.cbResultTotal.SelectedIndexChanged += new System.EventHandler(this.element_IndexChanged);
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.ValueChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // lbRisoW_PE
            // 
            resources.ApplyResources(this.lbRisoW_PE, "lbRisoW_PE");
            this.lbRisoW_PE.Name = "lbRisoW_PE";
            this.lbRisoW_PE.Tag = "";
            // 
            // lbRisoM_W
            // 
            resources.ApplyResources(this.lbRisoM_W, "lbRisoM_W");
            this.lbRisoM_W.Name = "lbRisoM_W";
            this.lbRisoM_W.Tag = "";
            // 
            // lbU10A
            // 
            resources.ApplyResources(this.lbU10A, "lbU10A");
            this.lbU10A.Name = "lbU10A";
            this.lbU10A.Tag = "";
            // 
            // lbRisoM_AP
            // 
            resources.ApplyResources(this.lbRisoM_AP, "lbRisoM_AP");
            this.lbRisoM_AP.Name = "lbRisoM_AP";
            this.lbRisoM_AP.Tag = "";
            // 
            // lbRisoAP_PE
            // 
            resources.ApplyResources(this.lbRisoAP_PE, "lbRisoAP_PE");
            this.lbRisoAP_PE.Name = "lbRisoAP_PE";
            this.lbRisoAP_PE.Tag = "";
            // 
            // lbRisoM_PE
            // 
            resources.ApplyResources(this.lbRisoM_PE, "lbRisoM_PE");
            this.lbRisoM_PE.Name = "lbRisoM_PE";
            this.lbRisoM_PE.Tag = "";
            // 
            // lbUline
            // 
            resources.ApplyResources(this.lbUline, "lbUline");
            this.lbUline.Name = "lbUline";
            this.lbUline.Tag = "";
            // 
            // lbIEq
            // 
            resources.ApplyResources(this.lbIEq, "lbIEq");
            this.lbIEq.Name = "lbIEq";
            this.lbIEq.Tag = "";
            // 
            // lbUo_Vrms
            // 
            resources.ApplyResources(this.lbUo_Vrms, "lbUo_Vrms");
            this.lbUo_Vrms.Name = "lbUo_Vrms";
            this.lbUo_Vrms.Tag = "";
            // 
            // lbS
            // 
            resources.ApplyResources(this.lbS, "lbS");
            this.lbS.Name = "lbS";
            this.lbS.Tag = "";
            // 
            // lbIdifTouch
            // 
            resources.ApplyResources(this.lbIdifTouch, "lbIdifTouch");
            this.lbIdifTouch.Name = "lbIdifTouch";
            this.lbIdifTouch.Tag = "";
            // 
            // lbP
            // 
            resources.ApplyResources(this.lbP, "lbP");
            this.lbP.Name = "lbP";
            this.lbP.Tag = "";
            // 
            // lbIdirTouch
            // 
            resources.ApplyResources(this.lbIdirTouch, "lbIdirTouch");
            this.lbIdirTouch.Name = "lbIdirTouch";
            this.lbIdirTouch.Tag = "";
            // 
            // lbIaltPat
            // 
            resources.ApplyResources(this.lbIaltPat, "lbIaltPat");
            this.lbIaltPat.Name = "lbIaltPat";
            this.lbIaltPat.Tag = "";
            // 
            // lbIdifExt
            // 
            resources.ApplyResources(this.lbIdifExt, "lbIdifExt");
            this.lbIdifExt.Name = "lbIdifExt";
            this.lbIdifExt.Tag = "";
            // 
            // lbIaltEq
            // 
            resources.ApplyResources(this.lbIaltEq, "lbIaltEq");
            this.lbIaltEq.Name = "lbIaltEq";
            this.lbIaltEq.Tag = "";
            // 
            // lbIdirPatB
            // 
            resources.ApplyResources(this.lbIdirPatB, "lbIdirPatB");
            this.lbIdirPatB.Name = "lbIdirPatB";
            this.lbIdirPatB.Tag = "";
            // 
            // lbIdirPat
            // 
            resources.ApplyResources(this.lbIdirPat, "lbIdirPat");
            this.lbIdirPat.Name = "lbIdirPat";
            this.lbIdirPat.Tag = "";
            // 
            // lbIdirExt
            // 
            resources.ApplyResources(this.lbIdirExt, "lbIdirExt");
            this.lbIdirExt.Name = "lbIdirExt";
            this.lbIdirExt.Tag = "";
            // 
            // lbIdirEq
            // 
            resources.ApplyResources(this.lbIdirEq, "lbIdirEq");
            this.lbIdirEq.Name = "lbIdirEq";
            this.lbIdirEq.Tag = "";
            // 
            // lbIdirW
            // 
            resources.ApplyResources(this.lbIdirW, "lbIdirW");
            this.lbIdirW.Name = "lbIdirW";
            this.lbIdirW.Tag = "";
            // 
            // lbIdifEq
            // 
            resources.ApplyResources(this.lbIdifEq, "lbIdifEq");
            this.lbIdifEq.Name = "lbIdifEq";
            this.lbIdifEq.Tag = "";
            // 
            // lbRpe
            // 
            resources.ApplyResources(this.lbRpe, "lbRpe");
            this.lbRpe.Name = "lbRpe";
            this.lbRpe.Tag = "";
            // 
            // lbResultMeas
            // 
            resources.ApplyResources(this.lbResultMeas, "lbResultMeas");
            this.lbResultMeas.Name = "lbResultMeas";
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
            // lbDate
            // 
            resources.ApplyResources(this.lbDate, "lbDate");
            this.lbDate.Name = "lbDate";
            // 
            // tbRisoW_PE
            // 
            resources.ApplyResources(this.tbRisoW_PE, "tbRisoW_PE");
            this.tbRisoW_PE.Name = "tbRisoW_PE";
            this.tbRisoW_PE.Tag = "#weld";
            this.toolTipTextBox.SetToolTip(this.tbRisoW_PE, resources.GetString("tbRisoW_PE.ToolTip"));
            this.tbRisoW_PE.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRisoW_PE.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRisoW_PE.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbRisoM_W
            // 
            resources.ApplyResources(this.tbRisoM_W, "tbRisoM_W");
            this.tbRisoM_W.Name = "tbRisoM_W";
            this.tbRisoM_W.Tag = "#weld";
            this.toolTipTextBox.SetToolTip(this.tbRisoM_W, resources.GetString("tbRisoM_W.ToolTip"));
            this.tbRisoM_W.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRisoM_W.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRisoM_W.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbRisoM_PE100
            // 
            resources.ApplyResources(this.tbRisoM_PE100, "tbRisoM_PE100");
            this.tbRisoM_PE100.Name = "tbRisoM_PE100";
            this.tbRisoM_PE100.Tag = "#norm";
            this.toolTipTextBox.SetToolTip(this.tbRisoM_PE100, resources.GetString("tbRisoM_PE100.ToolTip"));
            this.tbRisoM_PE100.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRisoM_PE100.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRisoM_PE100.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbU10A
            // 
            resources.ApplyResources(this.tbU10A, "tbU10A");
            this.tbU10A.Name = "tbU10A";
            this.tbU10A.Tag = "#norm#medi";
            this.toolTipTextBox.SetToolTip(this.tbU10A, resources.GetString("tbU10A.ToolTip"));
            this.tbU10A.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbU10A.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbU10A.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbRisoM_AP
            // 
            resources.ApplyResources(this.tbRisoM_AP, "tbRisoM_AP");
            this.tbRisoM_AP.Name = "tbRisoM_AP";
            this.tbRisoM_AP.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbRisoM_AP, resources.GetString("tbRisoM_AP.ToolTip"));
            this.tbRisoM_AP.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRisoM_AP.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRisoM_AP.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbRisoM_PE250
            // 
            resources.ApplyResources(this.tbRisoM_PE250, "tbRisoM_PE250");
            this.tbRisoM_PE250.Name = "tbRisoM_PE250";
            this.tbRisoM_PE250.Tag = "#norm#medi";
            this.toolTipTextBox.SetToolTip(this.tbRisoM_PE250, resources.GetString("tbRisoM_PE250.ToolTip"));
            this.tbRisoM_PE250.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRisoM_PE250.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRisoM_PE250.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbRpe10A
            // 
            resources.ApplyResources(this.tbRpe10A, "tbRpe10A");
            this.tbRpe10A.Name = "tbRpe10A";
            this.tbRpe10A.Tag = "#norm#medi";
            this.toolTipTextBox.SetToolTip(this.tbRpe10A, resources.GetString("tbRpe10A.ToolTip"));
            this.tbRpe10A.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRpe10A.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRpe10A.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbRisoAP_PE
            // 
            resources.ApplyResources(this.tbRisoAP_PE, "tbRisoAP_PE");
            this.tbRisoAP_PE.Name = "tbRisoAP_PE";
            this.tbRisoAP_PE.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbRisoAP_PE, resources.GetString("tbRisoAP_PE.ToolTip"));
            this.tbRisoAP_PE.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRisoAP_PE.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRisoAP_PE.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbUline
            // 
            resources.ApplyResources(this.tbUline, "tbUline");
            this.tbUline.Name = "tbUline";
            this.tbUline.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbUline, resources.GetString("tbUline.ToolTip"));
            this.tbUline.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbUline.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbUline.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIEqExt
            // 
            resources.ApplyResources(this.tbIEqExt, "tbIEqExt");
            this.tbIEqExt.Name = "tbIEqExt";
            this.tbIEqExt.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbIEqExt, resources.GetString("tbIEqExt.ToolTip"));
            this.tbIEqExt.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIEqExt.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIEqExt.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbUo_Vpp
            // 
            resources.ApplyResources(this.tbUo_Vpp, "tbUo_Vpp");
            this.tbUo_Vpp.Name = "tbUo_Vpp";
            this.tbUo_Vpp.Tag = "#weld";
            this.toolTipTextBox.SetToolTip(this.tbUo_Vpp, resources.GetString("tbUo_Vpp.ToolTip"));
            this.tbUo_Vpp.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbUo_Vpp.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbUo_Vpp.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbU
            // 
            resources.ApplyResources(this.tbU, "tbU");
            this.tbU.Name = "tbU";
            this.tbU.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbU, resources.GetString("tbU.ToolTip"));
            this.tbU.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbU.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbU.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdifTouchR
            // 
            this.tbIdifTouchR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbIdifTouchR, "tbIdifTouchR");
            this.tbIdifTouchR.Name = "tbIdifTouchR";
            this.tbIdifTouchR.Tag = "#norm#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdifTouchR, resources.GetString("tbIdifTouchR.ToolTip"));
            this.tbIdifTouchR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdifTouchR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdifTouchR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIEq
            // 
            resources.ApplyResources(this.tbIEq, "tbIEq");
            this.tbIEq.Name = "tbIEq";
            this.tbIEq.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbIEq, resources.GetString("tbIEq.ToolTip"));
            this.tbIEq.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIEq.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIEq.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbUo_Vrms
            // 
            resources.ApplyResources(this.tbUo_Vrms, "tbUo_Vrms");
            this.tbUo_Vrms.Name = "tbUo_Vrms";
            this.tbUo_Vrms.Tag = "#weld";
            this.toolTipTextBox.SetToolTip(this.tbUo_Vrms, resources.GetString("tbUo_Vrms.ToolTip"));
            this.tbUo_Vrms.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbUo_Vrms.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbUo_Vrms.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbS
            // 
            resources.ApplyResources(this.tbS, "tbS");
            this.tbS.Name = "tbS";
            this.tbS.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbS, resources.GetString("tbS.ToolTip"));
            this.tbS.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbS.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbS.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdifTouch
            // 
            resources.ApplyResources(this.tbIdifTouch, "tbIdifTouch");
            this.tbIdifTouch.Name = "tbIdifTouch";
            this.tbIdifTouch.Tag = "#norm#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdifTouch, resources.GetString("tbIdifTouch.ToolTip"));
            this.tbIdifTouch.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdifTouch.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdifTouch.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirTouchR
            // 
            this.tbIdirTouchR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbIdirTouchR, "tbIdirTouchR");
            this.tbIdirTouchR.Name = "tbIdirTouchR";
            this.tbIdirTouchR.Tag = "#norm#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdirTouchR, resources.GetString("tbIdirTouchR.ToolTip"));
            this.tbIdirTouchR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirTouchR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirTouchR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbP
            // 
            resources.ApplyResources(this.tbP, "tbP");
            this.tbP.Name = "tbP";
            this.tbP.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbP, resources.GetString("tbP.ToolTip"));
            this.tbP.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbP.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbP.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirTouch
            // 
            resources.ApplyResources(this.tbIdirTouch, "tbIdirTouch");
            this.tbIdirTouch.Name = "tbIdirTouch";
            this.tbIdirTouch.Tag = "#norm#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdirTouch, resources.GetString("tbIdirTouch.ToolTip"));
            this.tbIdirTouch.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirTouch.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirTouch.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIaltPat
            // 
            resources.ApplyResources(this.tbIaltPat, "tbIaltPat");
            this.tbIaltPat.Name = "tbIaltPat";
            this.tbIaltPat.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbIaltPat, resources.GetString("tbIaltPat.ToolTip"));
            this.tbIaltPat.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIaltPat.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIaltPat.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirPatR
            // 
            this.tbIdirPatR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbIdirPatR, "tbIdirPatR");
            this.tbIdirPatR.Name = "tbIdirPatR";
            this.tbIdirPatR.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdirPatR, resources.GetString("tbIdirPatR.ToolTip"));
            this.tbIdirPatR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirPatR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirPatR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdifExt
            // 
            resources.ApplyResources(this.tbIdifExt, "tbIdifExt");
            this.tbIdifExt.Name = "tbIdifExt";
            this.tbIdifExt.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbIdifExt, resources.GetString("tbIdifExt.ToolTip"));
            this.tbIdifExt.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdifExt.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdifExt.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirPatB
            // 
            resources.ApplyResources(this.tbIdirPatB, "tbIdirPatB");
            this.tbIdirPatB.Name = "tbIdirPatB";
            this.tbIdirPatB.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdirPatB, resources.GetString("tbIdirPatB.ToolTip"));
            this.tbIdirPatB.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirPatB.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirPatB.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIaltEq
            // 
            resources.ApplyResources(this.tbIaltEq, "tbIaltEq");
            this.tbIaltEq.Name = "tbIaltEq";
            this.tbIaltEq.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbIaltEq, resources.GetString("tbIaltEq.ToolTip"));
            this.tbIaltEq.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIaltEq.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIaltEq.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirPat
            // 
            resources.ApplyResources(this.tbIdirPat, "tbIdirPat");
            this.tbIdirPat.Name = "tbIdirPat";
            this.tbIdirPat.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdirPat, resources.GetString("tbIdirPat.ToolTip"));
            this.tbIdirPat.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirPat.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirPat.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirExt
            // 
            resources.ApplyResources(this.tbIdirExt, "tbIdirExt");
            this.tbIdirExt.Name = "tbIdirExt";
            this.tbIdirExt.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbIdirExt, resources.GetString("tbIdirExt.ToolTip"));
            this.tbIdirExt.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirExt.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirExt.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirWR
            // 
            this.tbIdirWR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbIdirWR, "tbIdirWR");
            this.tbIdirWR.Name = "tbIdirWR";
            this.tbIdirWR.Tag = "#weld";
            this.toolTipTextBox.SetToolTip(this.tbIdirWR, resources.GetString("tbIdirWR.ToolTip"));
            this.tbIdirWR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirWR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirWR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirEqR
            // 
            this.tbIdirEqR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbIdirEqR, "tbIdirEqR");
            this.tbIdirEqR.Name = "tbIdirEqR";
            this.tbIdirEqR.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbIdirEqR, resources.GetString("tbIdirEqR.ToolTip"));
            this.tbIdirEqR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirEqR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirEqR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdifEqR
            // 
            this.tbIdifEqR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbIdifEqR, "tbIdifEqR");
            this.tbIdifEqR.Name = "tbIdifEqR";
            this.tbIdifEqR.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbIdifEqR, resources.GetString("tbIdifEqR.ToolTip"));
            this.tbIdifEqR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdifEqR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdifEqR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirW
            // 
            resources.ApplyResources(this.tbIdirW, "tbIdirW");
            this.tbIdirW.Name = "tbIdirW";
            this.tbIdirW.Tag = "#weld";
            this.toolTipTextBox.SetToolTip(this.tbIdirW, resources.GetString("tbIdirW.ToolTip"));
            this.tbIdirW.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirW.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirW.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirEq
            // 
            resources.ApplyResources(this.tbIdirEq, "tbIdirEq");
            this.tbIdirEq.Name = "tbIdirEq";
            this.tbIdirEq.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbIdirEq, resources.GetString("tbIdirEq.ToolTip"));
            this.tbIdirEq.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirEq.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirEq.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdifEq
            // 
            resources.ApplyResources(this.tbIdifEq, "tbIdifEq");
            this.tbIdifEq.Name = "tbIdifEq";
            this.tbIdifEq.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbIdifEq, resources.GetString("tbIdifEq.ToolTip"));
            this.tbIdifEq.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdifEq.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdifEq.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbRisoM_PE
            // 
            resources.ApplyResources(this.tbRisoM_PE, "tbRisoM_PE");
            this.tbRisoM_PE.Name = "tbRisoM_PE";
            this.tbRisoM_PE.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbRisoM_PE, resources.GetString("tbRisoM_PE.ToolTip"));
            this.tbRisoM_PE.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRisoM_PE.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRisoM_PE.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbRpe
            // 
            resources.ApplyResources(this.tbRpe, "tbRpe");
            this.tbRpe.Name = "tbRpe";
            this.tbRpe.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbRpe, resources.GetString("tbRpe.ToolTip"));
            this.tbRpe.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRpe.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRpe.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // lbResultTotal
            // 
            resources.ApplyResources(this.lbResultTotal, "lbResultTotal");
            this.lbResultTotal.Name = "lbResultTotal";
            // 
            // lbNadpis
            // 
            resources.ApplyResources(this.lbNadpis, "lbNadpis");
            this.lbNadpis.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lbNadpis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNadpis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNadpis.Name = "lbNadpis";
            // 
            // lb500V
            // 
            resources.ApplyResources(this.lb500V, "lb500V");
            this.lb500V.Name = "lb500V";
            this.lb500V.Tag = "";
            // 
            // lb250V
            // 
            resources.ApplyResources(this.lb250V, "lb250V");
            this.lb250V.Name = "lb250V";
            this.lb250V.Tag = "";
            // 
            // lb100V
            // 
            resources.ApplyResources(this.lb100V, "lb100V");
            this.lb100V.Name = "lb100V";
            this.lb100V.Tag = "";
            // 
            // lbI60601EarthN
            // 
            resources.ApplyResources(this.lbI60601EarthN, "lbI60601EarthN");
            this.lbI60601EarthN.Name = "lbI60601EarthN";
            this.lbI60601EarthN.Tag = "";
            // 
            // lbI60601Earth
            // 
            resources.ApplyResources(this.lbI60601Earth, "lbI60601Earth");
            this.lbI60601Earth.Name = "lbI60601Earth";
            this.lbI60601Earth.Tag = "";
            // 
            // lbI60601TouchN
            // 
            resources.ApplyResources(this.lbI60601TouchN, "lbI60601TouchN");
            this.lbI60601TouchN.Name = "lbI60601TouchN";
            this.lbI60601TouchN.Tag = "";
            // 
            // lbI60601Touch
            // 
            resources.ApplyResources(this.lbI60601Touch, "lbI60601Touch");
            this.lbI60601Touch.Name = "lbI60601Touch";
            this.lbI60601Touch.Tag = "";
            // 
            // lbI60601PatN
            // 
            resources.ApplyResources(this.lbI60601PatN, "lbI60601PatN");
            this.lbI60601PatN.Name = "lbI60601PatN";
            this.lbI60601PatN.Tag = "";
            // 
            // lbI60601Pat
            // 
            resources.ApplyResources(this.lbI60601Pat, "lbI60601Pat");
            this.lbI60601Pat.Name = "lbI60601Pat";
            this.lbI60601Pat.Tag = "";
            // 
            // lbI60601MAP1
            // 
            resources.ApplyResources(this.lbI60601MAP1, "lbI60601MAP1");
            this.lbI60601MAP1.Name = "lbI60601MAP1";
            this.lbI60601MAP1.Tag = "";
            // 
            // lbMeasShortcuts2
            // 
            resources.ApplyResources(this.lbMeasShortcuts2, "lbMeasShortcuts2");
            this.lbMeasShortcuts2.Name = "lbMeasShortcuts2";
            this.lbMeasShortcuts2.Tag = "";
            // 
            // lbMeasShortcuts1
            // 
            resources.ApplyResources(this.lbMeasShortcuts1, "lbMeasShortcuts1");
            this.lbMeasShortcuts1.BackColor = System.Drawing.Color.LemonChiffon;
            this.lbMeasShortcuts1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMeasShortcuts1.Name = "lbMeasShortcuts1";
            this.lbMeasShortcuts1.Tag = "";
            // 
            // lbI60601PatPE
            // 
            resources.ApplyResources(this.lbI60601PatPE, "lbI60601PatPE");
            this.lbI60601PatPE.Name = "lbI60601PatPE";
            this.lbI60601PatPE.Tag = "";
            // 
            // lbI60601TouchPE
            // 
            resources.ApplyResources(this.lbI60601TouchPE, "lbI60601TouchPE");
            this.lbI60601TouchPE.Name = "lbI60601TouchPE";
            this.lbI60601TouchPE.Tag = "";
            // 
            // tbRisoAP_PE250
            // 
            resources.ApplyResources(this.tbRisoAP_PE250, "tbRisoAP_PE250");
            this.tbRisoAP_PE250.Name = "tbRisoAP_PE250";
            this.tbRisoAP_PE250.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbRisoAP_PE250, resources.GetString("tbRisoAP_PE250.ToolTip"));
            this.tbRisoAP_PE250.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRisoAP_PE250.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRisoAP_PE250.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbRisoM_AP250
            // 
            resources.ApplyResources(this.tbRisoM_AP250, "tbRisoM_AP250");
            this.tbRisoM_AP250.Name = "tbRisoM_AP250";
            this.tbRisoM_AP250.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbRisoM_AP250, resources.GetString("tbRisoM_AP250.ToolTip"));
            this.tbRisoM_AP250.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbRisoM_AP250.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbRisoM_AP250.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbPExt
            // 
            resources.ApplyResources(this.tbPExt, "tbPExt");
            this.tbPExt.Name = "tbPExt";
            this.tbPExt.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbPExt, resources.GetString("tbPExt.ToolTip"));
            this.tbPExt.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbPExt.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbPExt.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbSExt
            // 
            resources.ApplyResources(this.tbSExt, "tbSExt");
            this.tbSExt.Name = "tbSExt";
            this.tbSExt.Tag = "#norm#medi#weld";
            this.toolTipTextBox.SetToolTip(this.tbSExt, resources.GetString("tbSExt.ToolTip"));
            this.tbSExt.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbSExt.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbSExt.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601TouchN
            // 
            resources.ApplyResources(this.tbI60601TouchN, "tbI60601TouchN");
            this.tbI60601TouchN.Name = "tbI60601TouchN";
            this.tbI60601TouchN.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601TouchN, resources.GetString("tbI60601TouchN.ToolTip"));
            this.tbI60601TouchN.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601TouchN.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601TouchN.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601EarthN
            // 
            resources.ApplyResources(this.tbI60601EarthN, "tbI60601EarthN");
            this.tbI60601EarthN.Name = "tbI60601EarthN";
            this.tbI60601EarthN.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601EarthN, resources.GetString("tbI60601EarthN.ToolTip"));
            this.tbI60601EarthN.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601EarthN.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601EarthN.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601Touch
            // 
            resources.ApplyResources(this.tbI60601Touch, "tbI60601Touch");
            this.tbI60601Touch.Name = "tbI60601Touch";
            this.tbI60601Touch.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601Touch, resources.GetString("tbI60601Touch.ToolTip"));
            this.tbI60601Touch.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601Touch.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601Touch.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601TouchNR
            // 
            this.tbI60601TouchNR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbI60601TouchNR, "tbI60601TouchNR");
            this.tbI60601TouchNR.Name = "tbI60601TouchNR";
            this.tbI60601TouchNR.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601TouchNR, resources.GetString("tbI60601TouchNR.ToolTip"));
            this.tbI60601TouchNR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601TouchNR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601TouchNR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601EarthR
            // 
            this.tbI60601EarthR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbI60601EarthR, "tbI60601EarthR");
            this.tbI60601EarthR.Name = "tbI60601EarthR";
            this.tbI60601EarthR.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601EarthR, resources.GetString("tbI60601EarthR.ToolTip"));
            this.tbI60601EarthR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601EarthR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601EarthR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601Earth
            // 
            resources.ApplyResources(this.tbI60601Earth, "tbI60601Earth");
            this.tbI60601Earth.Name = "tbI60601Earth";
            this.tbI60601Earth.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601Earth, resources.GetString("tbI60601Earth.ToolTip"));
            this.tbI60601Earth.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601Earth.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601Earth.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601EarthNR
            // 
            this.tbI60601EarthNR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbI60601EarthNR, "tbI60601EarthNR");
            this.tbI60601EarthNR.Name = "tbI60601EarthNR";
            this.tbI60601EarthNR.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601EarthNR, resources.GetString("tbI60601EarthNR.ToolTip"));
            this.tbI60601EarthNR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601EarthNR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601EarthNR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601TouchR
            // 
            this.tbI60601TouchR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbI60601TouchR, "tbI60601TouchR");
            this.tbI60601TouchR.Name = "tbI60601TouchR";
            this.tbI60601TouchR.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601TouchR, resources.GetString("tbI60601TouchR.ToolTip"));
            this.tbI60601TouchR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601TouchR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601TouchR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601PatN
            // 
            resources.ApplyResources(this.tbI60601PatN, "tbI60601PatN");
            this.tbI60601PatN.Name = "tbI60601PatN";
            this.tbI60601PatN.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601PatN, resources.GetString("tbI60601PatN.ToolTip"));
            this.tbI60601PatN.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601PatN.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601PatN.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601PatR
            // 
            this.tbI60601PatR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbI60601PatR, "tbI60601PatR");
            this.tbI60601PatR.Name = "tbI60601PatR";
            this.tbI60601PatR.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601PatR, resources.GetString("tbI60601PatR.ToolTip"));
            this.tbI60601PatR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601PatR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601PatR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601Pat
            // 
            resources.ApplyResources(this.tbI60601Pat, "tbI60601Pat");
            this.tbI60601Pat.Name = "tbI60601Pat";
            this.tbI60601Pat.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601Pat, resources.GetString("tbI60601Pat.ToolTip"));
            this.tbI60601Pat.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601Pat.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601Pat.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601PatNR
            // 
            this.tbI60601PatNR.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbI60601PatNR, "tbI60601PatNR");
            this.tbI60601PatNR.Name = "tbI60601PatNR";
            this.tbI60601PatNR.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601PatNR, resources.GetString("tbI60601PatNR.ToolTip"));
            this.tbI60601PatNR.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601PatNR.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601PatNR.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601MAP1R
            // 
            this.tbI60601MAP1R.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbI60601MAP1R, "tbI60601MAP1R");
            this.tbI60601MAP1R.Name = "tbI60601MAP1R";
            this.tbI60601MAP1R.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601MAP1R, resources.GetString("tbI60601MAP1R.ToolTip"));
            this.tbI60601MAP1R.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601MAP1R.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601MAP1R.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601MAP1
            // 
            resources.ApplyResources(this.tbI60601MAP1, "tbI60601MAP1");
            this.tbI60601MAP1.Name = "tbI60601MAP1";
            this.tbI60601MAP1.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601MAP1, resources.GetString("tbI60601MAP1.ToolTip"));
            this.tbI60601MAP1.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601MAP1.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601MAP1.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601TouchPER
            // 
            this.tbI60601TouchPER.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbI60601TouchPER, "tbI60601TouchPER");
            this.tbI60601TouchPER.Name = "tbI60601TouchPER";
            this.tbI60601TouchPER.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601TouchPER, resources.GetString("tbI60601TouchPER.ToolTip"));
            this.tbI60601TouchPER.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601TouchPER.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601TouchPER.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601TouchPE
            // 
            resources.ApplyResources(this.tbI60601TouchPE, "tbI60601TouchPE");
            this.tbI60601TouchPE.Name = "tbI60601TouchPE";
            this.tbI60601TouchPE.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601TouchPE, resources.GetString("tbI60601TouchPE.ToolTip"));
            this.tbI60601TouchPE.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601TouchPE.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601TouchPE.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601PatPER
            // 
            this.tbI60601PatPER.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbI60601PatPER, "tbI60601PatPER");
            this.tbI60601PatPER.Name = "tbI60601PatPER";
            this.tbI60601PatPER.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601PatPER, resources.GetString("tbI60601PatPER.ToolTip"));
            this.tbI60601PatPER.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601PatPER.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601PatPER.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601PatPE
            // 
            resources.ApplyResources(this.tbI60601PatPE, "tbI60601PatPE");
            this.tbI60601PatPE.Name = "tbI60601PatPE";
            this.tbI60601PatPE.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601PatPE, resources.GetString("tbI60601PatPE.ToolTip"));
            this.tbI60601PatPE.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601PatPE.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601PatPE.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // cbResultAll
            // 
            this.cbResultAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultAll.FormattingEnabled = true;
            resources.ApplyResources(this.cbResultAll, "cbResultAll");
            this.cbResultAll.Name = "cbResultAll";
            this.cbResultAll.SelectedIndexChanged += new System.EventHandler(this.cbResultAll_SelectedIndexChanged);
            // 
            // lbResultAll
            // 
            resources.ApplyResources(this.lbResultAll, "lbResultAll");
            this.lbResultAll.Name = "lbResultAll";
            // 
            // cbZobrazeni
            // 
            this.cbZobrazeni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZobrazeni.FormattingEnabled = true;
            resources.ApplyResources(this.cbZobrazeni, "cbZobrazeni");
            this.cbZobrazeni.Name = "cbZobrazeni";
            this.cbZobrazeni.SelectedIndexChanged += new System.EventHandler(this.cbZobrazeni_SelectedIndexChanged);
            // 
            // lbZobrazeni
            // 
            resources.ApplyResources(this.lbZobrazeni, "lbZobrazeni");
            this.lbZobrazeni.Name = "lbZobrazeni";
            // 
            // tbIaltEqPE
            // 
            resources.ApplyResources(this.tbIaltEqPE, "tbIaltEqPE");
            this.tbIaltEqPE.Name = "tbIaltEqPE";
            this.tbIaltEqPE.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbIaltEqPE, resources.GetString("tbIaltEqPE.ToolTip"));
            this.tbIaltEqPE.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIaltEqPE.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIaltEqPE.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // lbIaltEqPE
            // 
            resources.ApplyResources(this.lbIaltEqPE, "lbIaltEqPE");
            this.lbIaltEqPE.Name = "lbIaltEqPE";
            this.lbIaltEqPE.Tag = "";
            // 
            // lbIdifEqPE
            // 
            resources.ApplyResources(this.lbIdifEqPE, "lbIdifEqPE");
            this.lbIdifEqPE.Name = "lbIdifEqPE";
            this.lbIdifEqPE.Tag = "";
            // 
            // tbIdifEqPE
            // 
            resources.ApplyResources(this.tbIdifEqPE, "tbIdifEqPE");
            this.tbIdifEqPE.Name = "tbIdifEqPE";
            this.tbIdifEqPE.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdifEqPE, resources.GetString("tbIdifEqPE.ToolTip"));
            this.tbIdifEqPE.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdifEqPE.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdifEqPE.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdifEqPER
            // 
            this.tbIdifEqPER.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbIdifEqPER, "tbIdifEqPER");
            this.tbIdifEqPER.Name = "tbIdifEqPER";
            this.tbIdifEqPER.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdifEqPER, resources.GetString("tbIdifEqPER.ToolTip"));
            this.tbIdifEqPER.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdifEqPER.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdifEqPER.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // lbIdirEqPE
            // 
            resources.ApplyResources(this.lbIdirEqPE, "lbIdirEqPE");
            this.lbIdirEqPE.Name = "lbIdirEqPE";
            this.lbIdirEqPE.Tag = "";
            // 
            // tbIdirEqPE
            // 
            resources.ApplyResources(this.tbIdirEqPE, "tbIdirEqPE");
            this.tbIdirEqPE.Name = "tbIdirEqPE";
            this.tbIdirEqPE.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdirEqPE, resources.GetString("tbIdirEqPE.ToolTip"));
            this.tbIdirEqPE.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirEqPE.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirEqPE.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbIdirEqPER
            // 
            this.tbIdirEqPER.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbIdirEqPER, "tbIdirEqPER");
            this.tbIdirEqPER.Name = "tbIdirEqPER";
            this.tbIdirEqPER.Tag = "#medi";
            this.toolTipTextBox.SetToolTip(this.tbIdirEqPER, resources.GetString("tbIdirEqPER.ToolTip"));
            this.tbIdirEqPER.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbIdirEqPER.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbIdirEqPER.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // rtbMeasShortcuts2
            // 
            this.rtbMeasShortcuts2.BackColor = System.Drawing.SystemColors.Control;
            this.rtbMeasShortcuts2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMeasShortcuts2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.rtbMeasShortcuts2, "rtbMeasShortcuts2");
            this.rtbMeasShortcuts2.Name = "rtbMeasShortcuts2";
            this.rtbMeasShortcuts2.ReadOnly = true;
            this.rtbMeasShortcuts2.TabStop = false;
            // 
            // rtbMeasShortcuts1
            // 
            this.rtbMeasShortcuts1.BackColor = System.Drawing.SystemColors.Control;
            this.rtbMeasShortcuts1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMeasShortcuts1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.rtbMeasShortcuts1, "rtbMeasShortcuts1");
            this.rtbMeasShortcuts1.Name = "rtbMeasShortcuts1";
            this.rtbMeasShortcuts1.ReadOnly = true;
            this.rtbMeasShortcuts1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox1.Image = global::UserControls.Properties.Resources.object_24;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pbResultMeas
            // 
            resources.ApplyResources(this.pbResultMeas, "pbResultMeas");
            this.pbResultMeas.Name = "pbResultMeas";
            this.pbResultMeas.TabStop = false;
            // 
            // pbResultFunct
            // 
            resources.ApplyResources(this.pbResultFunct, "pbResultFunct");
            this.pbResultFunct.Name = "pbResultFunct";
            this.pbResultFunct.TabStop = false;
            // 
            // pbResultVisual
            // 
            resources.ApplyResources(this.pbResultVisual, "pbResultVisual");
            this.pbResultVisual.Name = "pbResultVisual";
            this.pbResultVisual.TabStop = false;
            // 
            // pbResultTotal
            // 
            resources.ApplyResources(this.pbResultTotal, "pbResultTotal");
            this.pbResultTotal.Name = "pbResultTotal";
            this.pbResultTotal.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::UserControls.Properties.Resources.saveItem_16;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbMeasDescription
            // 
            resources.ApplyResources(this.lbMeasDescription, "lbMeasDescription");
            this.lbMeasDescription.BackColor = System.Drawing.SystemColors.Control;
            this.lbMeasDescription.ForeColor = System.Drawing.Color.Crimson;
            this.lbMeasDescription.Name = "lbMeasDescription";
            // 
            // tbSortingKey
            // 
            resources.ApplyResources(this.tbSortingKey, "tbSortingKey");
            this.tbSortingKey.Name = "tbSortingKey";
            this.tbSortingKey.Tag = "";
            this.tbSortingKey.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // lbSortingKey
            // 
            resources.ApplyResources(this.lbSortingKey, "lbSortingKey");
            this.lbSortingKey.Name = "lbSortingKey";
            // 
            // lbUnitP
            // 
            resources.ApplyResources(this.lbUnitP, "lbUnitP");
            this.lbUnitP.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitP.Name = "lbUnitP";
            this.lbUnitP.Tag = "";
            // 
            // lbUnitS
            // 
            resources.ApplyResources(this.lbUnitS, "lbUnitS");
            this.lbUnitS.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitS.Name = "lbUnitS";
            this.lbUnitS.Tag = "";
            // 
            // lbUnitIEq
            // 
            resources.ApplyResources(this.lbUnitIEq, "lbUnitIEq");
            this.lbUnitIEq.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIEq.Name = "lbUnitIEq";
            this.lbUnitIEq.Tag = "";
            // 
            // lbUnitUo_Vrms
            // 
            resources.ApplyResources(this.lbUnitUo_Vrms, "lbUnitUo_Vrms");
            this.lbUnitUo_Vrms.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitUo_Vrms.Name = "lbUnitUo_Vrms";
            this.lbUnitUo_Vrms.Tag = "";
            // 
            // lbUnitUline
            // 
            resources.ApplyResources(this.lbUnitUline, "lbUnitUline");
            this.lbUnitUline.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitUline.Name = "lbUnitUline";
            this.lbUnitUline.Tag = "";
            // 
            // toolTipTextBox
            // 
            this.toolTipTextBox.Active = false;
            // 
            // tbI60601MAP2
            // 
            resources.ApplyResources(this.tbI60601MAP2, "tbI60601MAP2");
            this.tbI60601MAP2.Name = "tbI60601MAP2";
            this.tbI60601MAP2.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601MAP2, resources.GetString("tbI60601MAP2.ToolTip"));
            this.tbI60601MAP2.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601MAP2.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601MAP2.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbI60601MAP2R
            // 
            this.tbI60601MAP2R.BackColor = System.Drawing.Color.LemonChiffon;
            resources.ApplyResources(this.tbI60601MAP2R, "tbI60601MAP2R");
            this.tbI60601MAP2R.Name = "tbI60601MAP2R";
            this.tbI60601MAP2R.Tag = "";
            this.toolTipTextBox.SetToolTip(this.tbI60601MAP2R, resources.GetString("tbI60601MAP2R.ToolTip"));
            this.tbI60601MAP2R.TextChanged += new System.EventHandler(this.element_TextChanged);
            this.tbI60601MAP2R.Enter += new System.EventHandler(this.element_TextBoxEnter);
            this.tbI60601MAP2R.Leave += new System.EventHandler(this.element_TextBoxLeave);
            // 
            // tbMeasName1
            // 
            resources.ApplyResources(this.tbMeasName1, "tbMeasName1");
            this.tbMeasName1.Name = "tbMeasName1";
            this.tbMeasName1.Tag = "";
            this.tbMeasName1.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbMeasValue1
            // 
            resources.ApplyResources(this.tbMeasValue1, "tbMeasValue1");
            this.tbMeasValue1.Name = "tbMeasValue1";
            this.tbMeasValue1.Tag = "";
            this.tbMeasValue1.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbMeasValue2
            // 
            resources.ApplyResources(this.tbMeasValue2, "tbMeasValue2");
            this.tbMeasValue2.Name = "tbMeasValue2";
            this.tbMeasValue2.Tag = "";
            this.tbMeasValue2.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbMeasName2
            // 
            resources.ApplyResources(this.tbMeasName2, "tbMeasName2");
            this.tbMeasName2.Name = "tbMeasName2";
            this.tbMeasName2.Tag = "";
            this.tbMeasName2.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbMeasValue3
            // 
            resources.ApplyResources(this.tbMeasValue3, "tbMeasValue3");
            this.tbMeasValue3.Name = "tbMeasValue3";
            this.tbMeasValue3.Tag = "";
            this.tbMeasValue3.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbMeasName3
            // 
            resources.ApplyResources(this.tbMeasName3, "tbMeasName3");
            this.tbMeasName3.Name = "tbMeasName3";
            this.tbMeasName3.Tag = "";
            this.tbMeasName3.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbMeasValue5
            // 
            resources.ApplyResources(this.tbMeasValue5, "tbMeasValue5");
            this.tbMeasValue5.Name = "tbMeasValue5";
            this.tbMeasValue5.Tag = "";
            this.tbMeasValue5.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbMeasName5
            // 
            resources.ApplyResources(this.tbMeasName5, "tbMeasName5");
            this.tbMeasName5.Name = "tbMeasName5";
            this.tbMeasName5.Tag = "";
            this.tbMeasName5.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbMeasValue4
            // 
            resources.ApplyResources(this.tbMeasValue4, "tbMeasValue4");
            this.tbMeasValue4.Name = "tbMeasValue4";
            this.tbMeasValue4.Tag = "";
            this.tbMeasValue4.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // tbMeasName4
            // 
            resources.ApplyResources(this.tbMeasName4, "tbMeasName4");
            this.tbMeasName4.Name = "tbMeasName4";
            this.tbMeasName4.Tag = "";
            this.tbMeasName4.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // lbMeasUserValue
            // 
            resources.ApplyResources(this.lbMeasUserValue, "lbMeasUserValue");
            this.lbMeasUserValue.Name = "lbMeasUserValue";
            // 
            // lbMeasUserName
            // 
            resources.ApplyResources(this.lbMeasUserName, "lbMeasUserName");
            this.lbMeasUserName.Name = "lbMeasUserName";
            // 
            // tabMeasurement
            // 
            this.tabMeasurement.Controls.Add(this.tabMeasStandard);
            this.tabMeasurement.Controls.Add(this.tabMeasOther);
            resources.ApplyResources(this.tabMeasurement, "tabMeasurement");
            this.tabMeasurement.Name = "tabMeasurement";
            this.tabMeasurement.SelectedIndex = 0;
            this.tabMeasurement.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            // 
            // tabMeasStandard
            // 
            this.tabMeasStandard.BackColor = System.Drawing.SystemColors.Control;
            this.tabMeasStandard.Controls.Add(this.lbUo_Vpp);
            this.tabMeasStandard.Controls.Add(this.lbUnitUo_Vpp);
            this.tabMeasStandard.Controls.Add(this.lbUnitU);
            this.tabMeasStandard.Controls.Add(this.lbU);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdirW);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdirPatB);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdirPat);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdirTouch);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdirExt);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdirEqPER);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdirEqPE);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdirEqR);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdirEq);
            this.tabMeasStandard.Controls.Add(this.lbUnitRisoAP_PE);
            this.tabMeasStandard.Controls.Add(this.lbUnitRisoM_AP);
            this.tabMeasStandard.Controls.Add(this.lbUnitRisoM_W);
            this.tabMeasStandard.Controls.Add(this.lbUnitRisoW_PE);
            this.tabMeasStandard.Controls.Add(this.lbUnitRisoM_PE);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdifTouch);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdifExt);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdifEqPE);
            this.tabMeasStandard.Controls.Add(this.lbUnitIdifEq);
            this.tabMeasStandard.Controls.Add(this.lbUnitIaltEq);
            this.tabMeasStandard.Controls.Add(this.lbUnitIaltEqPE);
            this.tabMeasStandard.Controls.Add(this.lbUnitRpe);
            this.tabMeasStandard.Controls.Add(this.lbUnitIaltPat);
            this.tabMeasStandard.Controls.Add(this.lbUnitU10A);
            this.tabMeasStandard.Controls.Add(this.lbIaltPat);
            this.tabMeasStandard.Controls.Add(this.lbIaltEqPE);
            this.tabMeasStandard.Controls.Add(this.tbIaltEqPE);
            this.tabMeasStandard.Controls.Add(this.lbIaltEq);
            this.tabMeasStandard.Controls.Add(this.tbIaltPat);
            this.tabMeasStandard.Controls.Add(this.tbRisoAP_PE250);
            this.tabMeasStandard.Controls.Add(this.tbIdirWR);
            this.tabMeasStandard.Controls.Add(this.tbIaltEq);
            this.tabMeasStandard.Controls.Add(this.tbRisoM_AP250);
            this.tabMeasStandard.Controls.Add(this.tbIdirW);
            this.tabMeasStandard.Controls.Add(this.lb100V);
            this.tabMeasStandard.Controls.Add(this.tbIdirPat);
            this.tabMeasStandard.Controls.Add(this.lb250V);
            this.tabMeasStandard.Controls.Add(this.tbIdirTouchR);
            this.tabMeasStandard.Controls.Add(this.lb500V);
            this.tabMeasStandard.Controls.Add(this.lbIdirW);
            this.tabMeasStandard.Controls.Add(this.tbRisoM_PE);
            this.tabMeasStandard.Controls.Add(this.tbIdirPatB);
            this.tabMeasStandard.Controls.Add(this.tbRisoM_PE250);
            this.tabMeasStandard.Controls.Add(this.tbIdirTouch);
            this.tabMeasStandard.Controls.Add(this.tbRisoM_PE100);
            this.tabMeasStandard.Controls.Add(this.tbIdirPatR);
            this.tabMeasStandard.Controls.Add(this.lbRisoM_PE);
            this.tabMeasStandard.Controls.Add(this.tbRisoAP_PE);
            this.tabMeasStandard.Controls.Add(this.lbIdirPatB);
            this.tabMeasStandard.Controls.Add(this.tbRisoM_AP);
            this.tabMeasStandard.Controls.Add(this.tbIdirExt);
            this.tabMeasStandard.Controls.Add(this.tbRisoM_W);
            this.tabMeasStandard.Controls.Add(this.tbIdirEqPE);
            this.tabMeasStandard.Controls.Add(this.tbRisoW_PE);
            this.tabMeasStandard.Controls.Add(this.lbIdirTouch);
            this.tabMeasStandard.Controls.Add(this.lbRisoAP_PE);
            this.tabMeasStandard.Controls.Add(this.tbIdirEqPER);
            this.tabMeasStandard.Controls.Add(this.lbRisoM_AP);
            this.tabMeasStandard.Controls.Add(this.lbIdirPat);
            this.tabMeasStandard.Controls.Add(this.lbRisoM_W);
            this.tabMeasStandard.Controls.Add(this.lbIdirEqPE);
            this.tabMeasStandard.Controls.Add(this.lbRisoW_PE);
            this.tabMeasStandard.Controls.Add(this.lbIdirExt);
            this.tabMeasStandard.Controls.Add(this.tbIdifTouchR);
            this.tabMeasStandard.Controls.Add(this.tbIdifTouch);
            this.tabMeasStandard.Controls.Add(this.tbIdifExt);
            this.tabMeasStandard.Controls.Add(this.tbIdirEqR);
            this.tabMeasStandard.Controls.Add(this.lbIdirEq);
            this.tabMeasStandard.Controls.Add(this.tbIdifEqPER);
            this.tabMeasStandard.Controls.Add(this.tbIdirEq);
            this.tabMeasStandard.Controls.Add(this.lbIdifTouch);
            this.tabMeasStandard.Controls.Add(this.lbIdifExt);
            this.tabMeasStandard.Controls.Add(this.tbIdifEqPE);
            this.tabMeasStandard.Controls.Add(this.lbIdifEqPE);
            this.tabMeasStandard.Controls.Add(this.tbU10A);
            this.tabMeasStandard.Controls.Add(this.tbRpe10A);
            this.tabMeasStandard.Controls.Add(this.lbU10A);
            this.tabMeasStandard.Controls.Add(this.tbIdifEqR);
            this.tabMeasStandard.Controls.Add(this.tbIdifEq);
            this.tabMeasStandard.Controls.Add(this.lbIdifEq);
            this.tabMeasStandard.Controls.Add(this.tbRpe);
            this.tabMeasStandard.Controls.Add(this.lbRpe);
            this.tabMeasStandard.Controls.Add(this.lbIEq);
            this.tabMeasStandard.Controls.Add(this.tbP);
            this.tabMeasStandard.Controls.Add(this.tbPExt);
            this.tabMeasStandard.Controls.Add(this.tbS);
            this.tabMeasStandard.Controls.Add(this.tbUo_Vrms);
            this.tabMeasStandard.Controls.Add(this.tbIEq);
            this.tabMeasStandard.Controls.Add(this.tbSExt);
            this.tabMeasStandard.Controls.Add(this.tbU);
            this.tabMeasStandard.Controls.Add(this.tbUo_Vpp);
            this.tabMeasStandard.Controls.Add(this.tbIEqExt);
            this.tabMeasStandard.Controls.Add(this.tbUline);
            this.tabMeasStandard.Controls.Add(this.lbP);
            this.tabMeasStandard.Controls.Add(this.lbS);
            this.tabMeasStandard.Controls.Add(this.lbUo_Vrms);
            this.tabMeasStandard.Controls.Add(this.lbUline);
            this.tabMeasStandard.Controls.Add(this.lbUnitP);
            this.tabMeasStandard.Controls.Add(this.lbUnitS);
            this.tabMeasStandard.Controls.Add(this.lbUnitIEq);
            this.tabMeasStandard.Controls.Add(this.lbUnitUo_Vrms);
            this.tabMeasStandard.Controls.Add(this.lbUnitUline);
            resources.ApplyResources(this.tabMeasStandard, "tabMeasStandard");
            this.tabMeasStandard.Name = "tabMeasStandard";
            this.tabMeasStandard.Tag = "";
            // 
            // lbUo_Vpp
            // 
            resources.ApplyResources(this.lbUo_Vpp, "lbUo_Vpp");
            this.lbUo_Vpp.Name = "lbUo_Vpp";
            this.lbUo_Vpp.Tag = "";
            // 
            // lbUnitUo_Vpp
            // 
            resources.ApplyResources(this.lbUnitUo_Vpp, "lbUnitUo_Vpp");
            this.lbUnitUo_Vpp.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitUo_Vpp.Name = "lbUnitUo_Vpp";
            this.lbUnitUo_Vpp.Tag = "";
            // 
            // lbUnitU
            // 
            resources.ApplyResources(this.lbUnitU, "lbUnitU");
            this.lbUnitU.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitU.Name = "lbUnitU";
            this.lbUnitU.Tag = "";
            // 
            // lbU
            // 
            resources.ApplyResources(this.lbU, "lbU");
            this.lbU.Name = "lbU";
            this.lbU.Tag = "";
            // 
            // lbUnitIdirW
            // 
            resources.ApplyResources(this.lbUnitIdirW, "lbUnitIdirW");
            this.lbUnitIdirW.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdirW.Name = "lbUnitIdirW";
            this.lbUnitIdirW.Tag = "";
            // 
            // lbUnitIdirPatB
            // 
            resources.ApplyResources(this.lbUnitIdirPatB, "lbUnitIdirPatB");
            this.lbUnitIdirPatB.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdirPatB.Name = "lbUnitIdirPatB";
            this.lbUnitIdirPatB.Tag = "";
            // 
            // lbUnitIdirPat
            // 
            resources.ApplyResources(this.lbUnitIdirPat, "lbUnitIdirPat");
            this.lbUnitIdirPat.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdirPat.Name = "lbUnitIdirPat";
            this.lbUnitIdirPat.Tag = "";
            // 
            // lbUnitIdirTouch
            // 
            resources.ApplyResources(this.lbUnitIdirTouch, "lbUnitIdirTouch");
            this.lbUnitIdirTouch.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdirTouch.Name = "lbUnitIdirTouch";
            this.lbUnitIdirTouch.Tag = "";
            // 
            // lbUnitIdirExt
            // 
            resources.ApplyResources(this.lbUnitIdirExt, "lbUnitIdirExt");
            this.lbUnitIdirExt.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdirExt.Name = "lbUnitIdirExt";
            this.lbUnitIdirExt.Tag = "";
            // 
            // lbUnitIdirEqPER
            // 
            resources.ApplyResources(this.lbUnitIdirEqPER, "lbUnitIdirEqPER");
            this.lbUnitIdirEqPER.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdirEqPER.Name = "lbUnitIdirEqPER";
            this.lbUnitIdirEqPER.Tag = "";
            // 
            // lbUnitIdirEqPE
            // 
            resources.ApplyResources(this.lbUnitIdirEqPE, "lbUnitIdirEqPE");
            this.lbUnitIdirEqPE.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdirEqPE.Name = "lbUnitIdirEqPE";
            this.lbUnitIdirEqPE.Tag = "";
            // 
            // lbUnitIdirEqR
            // 
            resources.ApplyResources(this.lbUnitIdirEqR, "lbUnitIdirEqR");
            this.lbUnitIdirEqR.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdirEqR.Name = "lbUnitIdirEqR";
            this.lbUnitIdirEqR.Tag = "";
            // 
            // lbUnitIdirEq
            // 
            resources.ApplyResources(this.lbUnitIdirEq, "lbUnitIdirEq");
            this.lbUnitIdirEq.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdirEq.Name = "lbUnitIdirEq";
            this.lbUnitIdirEq.Tag = "";
            // 
            // lbUnitRisoAP_PE
            // 
            resources.ApplyResources(this.lbUnitRisoAP_PE, "lbUnitRisoAP_PE");
            this.lbUnitRisoAP_PE.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitRisoAP_PE.Name = "lbUnitRisoAP_PE";
            this.lbUnitRisoAP_PE.Tag = "";
            // 
            // lbUnitRisoM_AP
            // 
            resources.ApplyResources(this.lbUnitRisoM_AP, "lbUnitRisoM_AP");
            this.lbUnitRisoM_AP.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitRisoM_AP.Name = "lbUnitRisoM_AP";
            this.lbUnitRisoM_AP.Tag = "";
            // 
            // lbUnitRisoM_W
            // 
            resources.ApplyResources(this.lbUnitRisoM_W, "lbUnitRisoM_W");
            this.lbUnitRisoM_W.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitRisoM_W.Name = "lbUnitRisoM_W";
            this.lbUnitRisoM_W.Tag = "";
            // 
            // lbUnitRisoW_PE
            // 
            resources.ApplyResources(this.lbUnitRisoW_PE, "lbUnitRisoW_PE");
            this.lbUnitRisoW_PE.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitRisoW_PE.Name = "lbUnitRisoW_PE";
            this.lbUnitRisoW_PE.Tag = "";
            // 
            // lbUnitRisoM_PE
            // 
            resources.ApplyResources(this.lbUnitRisoM_PE, "lbUnitRisoM_PE");
            this.lbUnitRisoM_PE.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitRisoM_PE.Name = "lbUnitRisoM_PE";
            this.lbUnitRisoM_PE.Tag = "";
            // 
            // lbUnitIdifTouch
            // 
            resources.ApplyResources(this.lbUnitIdifTouch, "lbUnitIdifTouch");
            this.lbUnitIdifTouch.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdifTouch.Name = "lbUnitIdifTouch";
            this.lbUnitIdifTouch.Tag = "";
            // 
            // lbUnitIdifExt
            // 
            resources.ApplyResources(this.lbUnitIdifExt, "lbUnitIdifExt");
            this.lbUnitIdifExt.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdifExt.Name = "lbUnitIdifExt";
            this.lbUnitIdifExt.Tag = "";
            // 
            // lbUnitIdifEqPE
            // 
            resources.ApplyResources(this.lbUnitIdifEqPE, "lbUnitIdifEqPE");
            this.lbUnitIdifEqPE.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdifEqPE.Name = "lbUnitIdifEqPE";
            this.lbUnitIdifEqPE.Tag = "";
            // 
            // lbUnitIdifEq
            // 
            resources.ApplyResources(this.lbUnitIdifEq, "lbUnitIdifEq");
            this.lbUnitIdifEq.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIdifEq.Name = "lbUnitIdifEq";
            this.lbUnitIdifEq.Tag = "";
            // 
            // lbUnitIaltEq
            // 
            resources.ApplyResources(this.lbUnitIaltEq, "lbUnitIaltEq");
            this.lbUnitIaltEq.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIaltEq.Name = "lbUnitIaltEq";
            this.lbUnitIaltEq.Tag = "";
            // 
            // lbUnitIaltEqPE
            // 
            resources.ApplyResources(this.lbUnitIaltEqPE, "lbUnitIaltEqPE");
            this.lbUnitIaltEqPE.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIaltEqPE.Name = "lbUnitIaltEqPE";
            this.lbUnitIaltEqPE.Tag = "";
            // 
            // lbUnitRpe
            // 
            resources.ApplyResources(this.lbUnitRpe, "lbUnitRpe");
            this.lbUnitRpe.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitRpe.Name = "lbUnitRpe";
            this.lbUnitRpe.Tag = "";
            // 
            // lbUnitIaltPat
            // 
            resources.ApplyResources(this.lbUnitIaltPat, "lbUnitIaltPat");
            this.lbUnitIaltPat.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitIaltPat.Name = "lbUnitIaltPat";
            this.lbUnitIaltPat.Tag = "";
            // 
            // lbUnitU10A
            // 
            resources.ApplyResources(this.lbUnitU10A, "lbUnitU10A");
            this.lbUnitU10A.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitU10A.Name = "lbUnitU10A";
            this.lbUnitU10A.Tag = "";
            // 
            // tabMeasOther
            // 
            this.tabMeasOther.BackColor = System.Drawing.SystemColors.Control;
            this.tabMeasOther.Controls.Add(this.lbUnitI60601_10);
            this.tabMeasOther.Controls.Add(this.lbUnitI60601_9);
            this.tabMeasOther.Controls.Add(this.lbUnitI60601_8);
            this.tabMeasOther.Controls.Add(this.lbUnitI60601_7);
            this.tabMeasOther.Controls.Add(this.lbUnitI60601_6);
            this.tabMeasOther.Controls.Add(this.lbUnitI60601_5);
            this.tabMeasOther.Controls.Add(this.lbUnitI60601_4);
            this.tabMeasOther.Controls.Add(this.lbUnitI60601_3);
            this.tabMeasOther.Controls.Add(this.lbUnitI60601_2);
            this.tabMeasOther.Controls.Add(this.lbUnitI60601_1);
            this.tabMeasOther.Controls.Add(this.lbI60601TouchPE);
            this.tabMeasOther.Controls.Add(this.tbI60601TouchPER);
            this.tabMeasOther.Controls.Add(this.tbI60601TouchPE);
            this.tabMeasOther.Controls.Add(this.tbI60601PatPER);
            this.tabMeasOther.Controls.Add(this.lbI60601PatPE);
            this.tabMeasOther.Controls.Add(this.tbI60601PatPE);
            this.tabMeasOther.Controls.Add(this.lbI60601MAP1);
            this.tabMeasOther.Controls.Add(this.lbI60601Pat);
            this.tabMeasOther.Controls.Add(this.lbMeas5);
            this.tabMeasOther.Controls.Add(this.lbI60601PatN);
            this.tabMeasOther.Controls.Add(this.lbMeas4);
            this.tabMeasOther.Controls.Add(this.tbI60601MAP1);
            this.tabMeasOther.Controls.Add(this.lbMeas3);
            this.tabMeasOther.Controls.Add(this.tbI60601MAP2R);
            this.tabMeasOther.Controls.Add(this.lbMeas2);
            this.tabMeasOther.Controls.Add(this.tbI60601MAP1R);
            this.tabMeasOther.Controls.Add(this.lbMeas1);
            this.tabMeasOther.Controls.Add(this.tbI60601MAP2);
            this.tabMeasOther.Controls.Add(this.tbI60601PatNR);
            this.tabMeasOther.Controls.Add(this.tbMeasName1);
            this.tabMeasOther.Controls.Add(this.tbI60601Pat);
            this.tabMeasOther.Controls.Add(this.tbI60601PatR);
            this.tabMeasOther.Controls.Add(this.lbMeasUserName);
            this.tabMeasOther.Controls.Add(this.lbI60601Touch);
            this.tabMeasOther.Controls.Add(this.tbI60601PatN);
            this.tabMeasOther.Controls.Add(this.tbMeasValue1);
            this.tabMeasOther.Controls.Add(this.lbI60601TouchN);
            this.tabMeasOther.Controls.Add(this.lbI60601MAP2);
            this.tabMeasOther.Controls.Add(this.lbMeasUserValue);
            this.tabMeasOther.Controls.Add(this.tbI60601TouchR);
            this.tabMeasOther.Controls.Add(this.tbI60601EarthNR);
            this.tabMeasOther.Controls.Add(this.tbMeasName2);
            this.tabMeasOther.Controls.Add(this.tbI60601Earth);
            this.tabMeasOther.Controls.Add(this.tbI60601EarthR);
            this.tabMeasOther.Controls.Add(this.tbI60601TouchNR);
            this.tabMeasOther.Controls.Add(this.tbMeasValue2);
            this.tabMeasOther.Controls.Add(this.lbI60601Earth);
            this.tabMeasOther.Controls.Add(this.tbI60601Touch);
            this.tabMeasOther.Controls.Add(this.tbMeasName3);
            this.tabMeasOther.Controls.Add(this.tbI60601EarthN);
            this.tabMeasOther.Controls.Add(this.tbI60601TouchN);
            this.tabMeasOther.Controls.Add(this.tbMeasValue3);
            this.tabMeasOther.Controls.Add(this.lbI60601EarthN);
            this.tabMeasOther.Controls.Add(this.tbMeasValue5);
            this.tabMeasOther.Controls.Add(this.tbMeasName4);
            this.tabMeasOther.Controls.Add(this.tbMeasName5);
            this.tabMeasOther.Controls.Add(this.tbMeasValue4);
            resources.ApplyResources(this.tabMeasOther, "tabMeasOther");
            this.tabMeasOther.Name = "tabMeasOther";
            // 
            // lbUnitI60601_10
            // 
            resources.ApplyResources(this.lbUnitI60601_10, "lbUnitI60601_10");
            this.lbUnitI60601_10.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitI60601_10.Name = "lbUnitI60601_10";
            this.lbUnitI60601_10.Tag = "";
            // 
            // lbUnitI60601_9
            // 
            resources.ApplyResources(this.lbUnitI60601_9, "lbUnitI60601_9");
            this.lbUnitI60601_9.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitI60601_9.Name = "lbUnitI60601_9";
            this.lbUnitI60601_9.Tag = "";
            // 
            // lbUnitI60601_8
            // 
            resources.ApplyResources(this.lbUnitI60601_8, "lbUnitI60601_8");
            this.lbUnitI60601_8.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitI60601_8.Name = "lbUnitI60601_8";
            this.lbUnitI60601_8.Tag = "";
            // 
            // lbUnitI60601_7
            // 
            resources.ApplyResources(this.lbUnitI60601_7, "lbUnitI60601_7");
            this.lbUnitI60601_7.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitI60601_7.Name = "lbUnitI60601_7";
            this.lbUnitI60601_7.Tag = "";
            // 
            // lbUnitI60601_6
            // 
            resources.ApplyResources(this.lbUnitI60601_6, "lbUnitI60601_6");
            this.lbUnitI60601_6.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitI60601_6.Name = "lbUnitI60601_6";
            this.lbUnitI60601_6.Tag = "";
            // 
            // lbUnitI60601_5
            // 
            resources.ApplyResources(this.lbUnitI60601_5, "lbUnitI60601_5");
            this.lbUnitI60601_5.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitI60601_5.Name = "lbUnitI60601_5";
            this.lbUnitI60601_5.Tag = "";
            // 
            // lbUnitI60601_4
            // 
            resources.ApplyResources(this.lbUnitI60601_4, "lbUnitI60601_4");
            this.lbUnitI60601_4.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitI60601_4.Name = "lbUnitI60601_4";
            this.lbUnitI60601_4.Tag = "";
            // 
            // lbUnitI60601_3
            // 
            resources.ApplyResources(this.lbUnitI60601_3, "lbUnitI60601_3");
            this.lbUnitI60601_3.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitI60601_3.Name = "lbUnitI60601_3";
            this.lbUnitI60601_3.Tag = "";
            // 
            // lbUnitI60601_2
            // 
            resources.ApplyResources(this.lbUnitI60601_2, "lbUnitI60601_2");
            this.lbUnitI60601_2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitI60601_2.Name = "lbUnitI60601_2";
            this.lbUnitI60601_2.Tag = "";
            // 
            // lbUnitI60601_1
            // 
            resources.ApplyResources(this.lbUnitI60601_1, "lbUnitI60601_1");
            this.lbUnitI60601_1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbUnitI60601_1.Name = "lbUnitI60601_1";
            this.lbUnitI60601_1.Tag = "";
            // 
            // lbMeas5
            // 
            resources.ApplyResources(this.lbMeas5, "lbMeas5");
            this.lbMeas5.Name = "lbMeas5";
            // 
            // lbMeas4
            // 
            resources.ApplyResources(this.lbMeas4, "lbMeas4");
            this.lbMeas4.Name = "lbMeas4";
            // 
            // lbMeas3
            // 
            resources.ApplyResources(this.lbMeas3, "lbMeas3");
            this.lbMeas3.Name = "lbMeas3";
            // 
            // lbMeas2
            // 
            resources.ApplyResources(this.lbMeas2, "lbMeas2");
            this.lbMeas2.Name = "lbMeas2";
            // 
            // lbMeas1
            // 
            resources.ApplyResources(this.lbMeas1, "lbMeas1");
            this.lbMeas1.Name = "lbMeas1";
            // 
            // lbI60601MAP2
            // 
            resources.ApplyResources(this.lbI60601MAP2, "lbI60601MAP2");
            this.lbI60601MAP2.Name = "lbI60601MAP2";
            this.lbI60601MAP2.Tag = "";
            // 
            // tbTime
            // 
            resources.ApplyResources(this.tbTime, "tbTime");
            this.tbTime.Name = "tbTime";
            this.tbTime.Tag = "";
            this.tbTime.TextChanged += new System.EventHandler(this.element_TextChanged);
            // 
            // MereniControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tbTime);
            this.Controls.Add(this.lbMeasDescription);
            this.Controls.Add(this.lbMeasShortcuts1);
            this.Controls.Add(this.lbMeasShortcuts2);
            this.Controls.Add(this.gbNote);
            this.Controls.Add(this.tabMeasurement);
            this.Controls.Add(this.lbSortingKey);
            this.Controls.Add(this.tbSortingKey);
            this.Controls.Add(this.rtbMeasShortcuts2);
            this.Controls.Add(this.rtbMeasShortcuts1);
            this.Controls.Add(this.lbZobrazeni);
            this.Controls.Add(this.lbResultAll);
            this.Controls.Add(this.cbZobrazeni);
            this.Controls.Add(this.cbResultAll);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.gbDeviceNext);
            this.Controls.Add(this.gbDevice);
            this.Controls.Add(this.gbTechnik);
            this.Controls.Add(this.pbResultMeas);
            this.Controls.Add(this.pbResultFunct);
            this.Controls.Add(this.pbResultVisual);
            this.Controls.Add(this.pbResultTotal);
            this.Controls.Add(this.cbResultMeas);
            this.Controls.Add(this.cbResultFunct);
            this.Controls.Add(this.cbResultVisual);
            this.Controls.Add(this.cbResultTotal);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lbResultMeas);
            this.Controls.Add(this.lbResultFunct);
            this.Controls.Add(this.lbResultVisual);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lbResultTotal);
            this.Controls.Add(this.lbNadpis);
            this.Name = "MereniControl";
            resources.ApplyResources(this, "$this");
            this.Click += new System.EventHandler(this.MereniControl_Click);
            this.gbNote.ResumeLayout(false);
            this.gbNote.PerformLayout();
            this.gbDeviceNext.ResumeLayout(false);
            this.gbDeviceNext.PerformLayout();
            this.gbDevice.ResumeLayout(false);
            this.gbDevice.PerformLayout();
            this.gbTechnik.ResumeLayout(false);
            this.gbTechnik.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultMeas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultFunct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultVisual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultTotal)).EndInit();
            this.tabMeasurement.ResumeLayout(false);
            this.tabMeasStandard.ResumeLayout(false);
            this.tabMeasStandard.PerformLayout();
            this.tabMeasOther.ResumeLayout(false);
            this.tabMeasOther.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbNote;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.GroupBox gbDeviceNext;
        private System.Windows.Forms.Label lbDevNextSeznam;
        private System.Windows.Forms.TextBox tbDevNext;
        private System.Windows.Forms.ComboBox cbDevNextSeznam;
        private System.Windows.Forms.GroupBox gbDevice;
        private System.Windows.Forms.Label lbDevSeznam;
        private System.Windows.Forms.Label lbDevName;
        private System.Windows.Forms.Label lbDevValidity;
        private System.Windows.Forms.Label lbDevCalibration;
        private System.Windows.Forms.Label lbDevSerialNumber;
        private System.Windows.Forms.TextBox tbDevValidity;
        private System.Windows.Forms.TextBox tbDevCalibration;
        private System.Windows.Forms.TextBox tbDevSerialNumber;
        private System.Windows.Forms.TextBox tbDevName;
        private System.Windows.Forms.ComboBox cbDevSeznam;
        private System.Windows.Forms.GroupBox gbTechnik;
        private System.Windows.Forms.Label lbTechSeznam;
        private System.Windows.Forms.Label lbTechName;
        private System.Windows.Forms.Label lbTechEmail;
        private System.Windows.Forms.Label lbTechPhone;
        private System.Windows.Forms.Label lbTechLicence;
        private System.Windows.Forms.Label lbTechSurname;
        private System.Windows.Forms.TextBox tbTechEmail;
        private System.Windows.Forms.TextBox tbTechPhone;
        private System.Windows.Forms.TextBox tbTechLicence;
        private System.Windows.Forms.TextBox tbTechSurname;
        private System.Windows.Forms.TextBox tbTechName;
        private System.Windows.Forms.ComboBox cbTechSeznam;
        private System.Windows.Forms.PictureBox pbResultMeas;
        private System.Windows.Forms.PictureBox pbResultFunct;
        private System.Windows.Forms.PictureBox pbResultVisual;
        private System.Windows.Forms.PictureBox pbResultTotal;
        private System.Windows.Forms.ComboBox cbResultMeas;
        private System.Windows.Forms.ComboBox cbResultFunct;
        private System.Windows.Forms.ComboBox cbResultVisual;
        private System.Windows.Forms.ComboBox cbResultTotal;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lbRisoW_PE;
        private System.Windows.Forms.Label lbRisoM_W;
        private System.Windows.Forms.Label lbU10A;
        private System.Windows.Forms.Label lbRisoM_AP;
        private System.Windows.Forms.Label lbRisoAP_PE;
        private System.Windows.Forms.Label lbRisoM_PE;
        private System.Windows.Forms.Label lbUline;
        private System.Windows.Forms.Label lbIEq;
        private System.Windows.Forms.Label lbUo_Vrms;
        private System.Windows.Forms.Label lbS;
        private System.Windows.Forms.Label lbIdifTouch;
        private System.Windows.Forms.Label lbP;
        private System.Windows.Forms.Label lbIdirTouch;
        private System.Windows.Forms.Label lbIaltPat;
        private System.Windows.Forms.Label lbIdifExt;
        private System.Windows.Forms.Label lbIaltEq;
        private System.Windows.Forms.Label lbIdirPatB;
        private System.Windows.Forms.Label lbIdirPat;
        private System.Windows.Forms.Label lbIdirExt;
        private System.Windows.Forms.Label lbIdirEq;
        private System.Windows.Forms.Label lbIdirW;
        private System.Windows.Forms.Label lbIdifEq;
        private System.Windows.Forms.Label lbRpe;
        private System.Windows.Forms.Label lbResultMeas;
        private System.Windows.Forms.Label lbResultFunct;
        private System.Windows.Forms.Label lbResultVisual;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox tbRisoW_PE;
        private System.Windows.Forms.TextBox tbRisoM_W;
        private System.Windows.Forms.TextBox tbRisoM_PE100;
        private System.Windows.Forms.TextBox tbU10A;
        private System.Windows.Forms.TextBox tbRisoM_AP;
        private System.Windows.Forms.TextBox tbRisoM_PE250;
        private System.Windows.Forms.TextBox tbRpe10A;
        private System.Windows.Forms.TextBox tbRisoAP_PE;
        private System.Windows.Forms.TextBox tbUline;
        private System.Windows.Forms.TextBox tbIEqExt;
        private System.Windows.Forms.TextBox tbUo_Vpp;
        private System.Windows.Forms.TextBox tbU;
        private System.Windows.Forms.TextBox tbIdifTouchR;
        private System.Windows.Forms.TextBox tbIEq;
        private System.Windows.Forms.TextBox tbUo_Vrms;
        private System.Windows.Forms.TextBox tbS;
        private System.Windows.Forms.TextBox tbIdifTouch;
        private System.Windows.Forms.TextBox tbIdirTouchR;
        private System.Windows.Forms.TextBox tbP;
        private System.Windows.Forms.TextBox tbIdirTouch;
        private System.Windows.Forms.TextBox tbIaltPat;
        private System.Windows.Forms.TextBox tbIdirPatR;
        private System.Windows.Forms.TextBox tbIdifExt;
        private System.Windows.Forms.TextBox tbIdirPatB;
        private System.Windows.Forms.TextBox tbIaltEq;
        private System.Windows.Forms.TextBox tbIdirPat;
        private System.Windows.Forms.TextBox tbIdirExt;
        private System.Windows.Forms.TextBox tbIdirWR;
        private System.Windows.Forms.TextBox tbIdirEqR;
        private System.Windows.Forms.TextBox tbIdifEqR;
        private System.Windows.Forms.TextBox tbIdirW;
        private System.Windows.Forms.TextBox tbIdirEq;
        private System.Windows.Forms.TextBox tbIdifEq;
        private System.Windows.Forms.TextBox tbRisoM_PE;
        private System.Windows.Forms.TextBox tbRpe;
        private System.Windows.Forms.Label lbResultTotal;
        private System.Windows.Forms.Label lbNadpis;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cbResultAll;
        private System.Windows.Forms.Label lbResultAll;
        private System.Windows.Forms.ComboBox cbZobrazeni;
        private System.Windows.Forms.Label lbZobrazeni;
        private System.Windows.Forms.TextBox tbPExt;
        private System.Windows.Forms.TextBox tbSExt;
        private System.Windows.Forms.RichTextBox rtbMeasShortcuts2;
        private System.Windows.Forms.RichTextBox rtbMeasShortcuts1;
        private System.Windows.Forms.Label lb500V;
        private System.Windows.Forms.TextBox tbRisoAP_PE250;
        private System.Windows.Forms.TextBox tbRisoM_AP250;
        private System.Windows.Forms.Label lb100V;
        private System.Windows.Forms.Label lb250V;

        private System.Windows.Forms.Label lbI60601EarthN;
        private System.Windows.Forms.TextBox tbI60601TouchN;
        private System.Windows.Forms.TextBox tbI60601EarthN;
        private System.Windows.Forms.TextBox tbI60601Touch;
        private System.Windows.Forms.Label lbI60601Earth;
        private System.Windows.Forms.TextBox tbI60601TouchNR;
        private System.Windows.Forms.TextBox tbI60601EarthR;
        private System.Windows.Forms.TextBox tbI60601Earth;
        private System.Windows.Forms.TextBox tbI60601EarthNR;
        private System.Windows.Forms.TextBox tbI60601TouchR;
        private System.Windows.Forms.Label lbI60601TouchN;
        private System.Windows.Forms.TextBox tbI60601PatN;
        private System.Windows.Forms.Label lbI60601Touch;
        private System.Windows.Forms.TextBox tbI60601PatR;
        private System.Windows.Forms.TextBox tbI60601Pat;
        private System.Windows.Forms.TextBox tbI60601PatNR;
        private System.Windows.Forms.TextBox tbI60601MAP1R;
        private System.Windows.Forms.TextBox tbI60601MAP1;
        private System.Windows.Forms.Label lbI60601PatN;
        private System.Windows.Forms.Label lbI60601Pat;
        private System.Windows.Forms.Label lbMeasDescription;
        private System.Windows.Forms.Label lbI60601MAP1;
        private System.Windows.Forms.Label lbMeasShortcuts2;
        private System.Windows.Forms.Label lbMeasShortcuts1;
        private System.Windows.Forms.TextBox tbI60601PatPER;
        private System.Windows.Forms.Label lbI60601PatPE;
        private System.Windows.Forms.TextBox tbI60601PatPE;
        private System.Windows.Forms.Label lbI60601TouchPE;
        private System.Windows.Forms.TextBox tbI60601TouchPER;
        private System.Windows.Forms.TextBox tbI60601TouchPE;
        private System.Windows.Forms.TextBox tbSortingKey;
        private System.Windows.Forms.Label lbSortingKey;

        private System.Windows.Forms.ToolTip toolTipTextBox;
        private System.Windows.Forms.Label lbUnitP;
        private System.Windows.Forms.Label lbUnitS;
        private System.Windows.Forms.Label lbUnitIEq;
        private System.Windows.Forms.Label lbUnitUo_Vrms;
        private System.Windows.Forms.Label lbUnitUline;
        private System.Windows.Forms.TextBox tbIaltEqPE;
        private System.Windows.Forms.Label lbIaltEqPE;
        private System.Windows.Forms.Label lbIdifEqPE;
        private System.Windows.Forms.TextBox tbIdifEqPE;
        private System.Windows.Forms.TextBox tbIdifEqPER;
        private System.Windows.Forms.Label lbIdirEqPE;
        private System.Windows.Forms.TextBox tbIdirEqPE;
        private System.Windows.Forms.TextBox tbIdirEqPER;
        private System.Windows.Forms.TextBox tbMeasValue5;
        private System.Windows.Forms.TextBox tbMeasName5;
        private System.Windows.Forms.TextBox tbMeasValue4;
        private System.Windows.Forms.TextBox tbMeasName4;
        private System.Windows.Forms.TextBox tbMeasValue3;
        private System.Windows.Forms.TextBox tbMeasName3;
        private System.Windows.Forms.TextBox tbMeasValue2;
        private System.Windows.Forms.TextBox tbMeasName2;
        private System.Windows.Forms.Label lbMeasUserValue;
        private System.Windows.Forms.TextBox tbMeasValue1;
        private System.Windows.Forms.TextBox tbMeasName1;
        private System.Windows.Forms.Label lbMeasUserName;
        private System.Windows.Forms.TabControl tabMeasurement;
        private System.Windows.Forms.TabPage tabMeasStandard;
        private System.Windows.Forms.TabPage tabMeasOther;
        private System.Windows.Forms.Label lbUo_Vpp;
        private System.Windows.Forms.Label lbUnitUo_Vpp;
        private System.Windows.Forms.Label lbUnitU;
        private System.Windows.Forms.Label lbU;
        private System.Windows.Forms.Label lbUnitIdirW;
        private System.Windows.Forms.Label lbUnitIdirPatB;
        private System.Windows.Forms.Label lbUnitIdirPat;
        private System.Windows.Forms.Label lbUnitIdirTouch;
        private System.Windows.Forms.Label lbUnitIdirExt;
        private System.Windows.Forms.Label lbUnitIdirEqPER;
        private System.Windows.Forms.Label lbUnitIdirEqPE;
        private System.Windows.Forms.Label lbUnitIdirEqR;
        private System.Windows.Forms.Label lbUnitIdirEq;
        private System.Windows.Forms.Label lbUnitRisoAP_PE;
        private System.Windows.Forms.Label lbUnitRisoM_AP;
        private System.Windows.Forms.Label lbUnitRisoM_W;
        private System.Windows.Forms.Label lbUnitRisoW_PE;
        private System.Windows.Forms.Label lbUnitRisoM_PE;
        private System.Windows.Forms.Label lbUnitIdifTouch;
        private System.Windows.Forms.Label lbUnitIdifExt;
        private System.Windows.Forms.Label lbUnitIdifEqPE;
        private System.Windows.Forms.Label lbUnitIdifEq;
        private System.Windows.Forms.Label lbUnitIaltEq;
        private System.Windows.Forms.Label lbUnitIaltEqPE;
        private System.Windows.Forms.Label lbUnitRpe;
        private System.Windows.Forms.Label lbUnitIaltPat;
        private System.Windows.Forms.Label lbUnitU10A;
        private System.Windows.Forms.Label lbMeas5;
        private System.Windows.Forms.Label lbMeas4;
        private System.Windows.Forms.Label lbMeas3;
        private System.Windows.Forms.TextBox tbI60601MAP2R;
        private System.Windows.Forms.Label lbMeas2;
        private System.Windows.Forms.Label lbMeas1;
        private System.Windows.Forms.TextBox tbI60601MAP2;
        private System.Windows.Forms.Label lbI60601MAP2;
        private System.Windows.Forms.Label lbUnitI60601_8;
        private System.Windows.Forms.Label lbUnitI60601_7;
        private System.Windows.Forms.Label lbUnitI60601_6;
        private System.Windows.Forms.Label lbUnitI60601_5;
        private System.Windows.Forms.Label lbUnitI60601_4;
        private System.Windows.Forms.Label lbUnitI60601_3;
        private System.Windows.Forms.Label lbUnitI60601_2;
        private System.Windows.Forms.Label lbUnitI60601_1;
        private System.Windows.Forms.Label lbUnitI60601_10;
        private System.Windows.Forms.Label lbUnitI60601_9;
        private System.Windows.Forms.TextBox tbTime;
    }
}

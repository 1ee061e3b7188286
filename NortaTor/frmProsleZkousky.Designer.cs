namespace NortaTor
{
    partial class frmProsleZkousky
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProsleZkousky));
            this.btnVybratSoubory = new System.Windows.Forms.Button();
            this.lbZkouskaDoData = new System.Windows.Forms.Label();
            this.dtpOdData = new System.Windows.Forms.DateTimePicker();
            this.rbVybratSoubory = new System.Windows.Forms.RadioButton();
            this.rbAktualniSoubor = new System.Windows.Forms.RadioButton();
            this.lboxSeznamSouboru = new System.Windows.Forms.ListBox();
            this.lbPracujiPopis = new System.Windows.Forms.Label();
            this.dgvTabulka = new System.Windows.Forms.DataGridView();
            this.dlgOtevrit = new System.Windows.Forms.OpenFileDialog();
            this.btnZavrit = new System.Windows.Forms.Button();
            this.gbVolbaSouboru = new System.Windows.Forms.GroupBox();
            this.btnVybratSlozku = new System.Windows.Forms.Button();
            this.rbVybratSlozku = new System.Windows.Forms.RadioButton();
            this.btnExportCSVRev = new System.Windows.Forms.Button();
            this.btnVyhledatZkousky = new System.Windows.Forms.Button();
            this.dlgOtevritSlozku = new System.Windows.Forms.FolderBrowserDialog();
            this.dsProsleZkousky = new NortaTor.DataSetProsleZkousky();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabulka)).BeginInit();
            this.gbVolbaSouboru.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsProsleZkousky)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVybratSoubory
            // 
            resources.ApplyResources(this.btnVybratSoubory, "btnVybratSoubory");
            this.btnVybratSoubory.Name = "btnVybratSoubory";
            this.btnVybratSoubory.UseVisualStyleBackColor = true;
            this.btnVybratSoubory.Click += new System.EventHandler(this.btnVybratSoubory_Click);
            // 
            // lbZkouskaDoData
            // 
            resources.ApplyResources(this.lbZkouskaDoData, "lbZkouskaDoData");
            this.lbZkouskaDoData.Name = "lbZkouskaDoData";
            // 
            // dtpOdData
            // 
            this.dtpOdData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpOdData, "dtpOdData");
            this.dtpOdData.Name = "dtpOdData";
            // 
            // rbVybratSoubory
            // 
            resources.ApplyResources(this.rbVybratSoubory, "rbVybratSoubory");
            this.rbVybratSoubory.Name = "rbVybratSoubory";
            this.rbVybratSoubory.UseVisualStyleBackColor = true;
            this.rbVybratSoubory.CheckedChanged += new System.EventHandler(this.rbVybratSoubory_CheckedChanged);
            // 
            // rbAktualniSoubor
            // 
            resources.ApplyResources(this.rbAktualniSoubor, "rbAktualniSoubor");
            this.rbAktualniSoubor.Checked = true;
            this.rbAktualniSoubor.Name = "rbAktualniSoubor";
            this.rbAktualniSoubor.TabStop = true;
            this.rbAktualniSoubor.UseVisualStyleBackColor = true;
            this.rbAktualniSoubor.CheckedChanged += new System.EventHandler(this.rbAktualniSoubor_CheckedChanged);
            // 
            // lboxSeznamSouboru
            // 
            resources.ApplyResources(this.lboxSeznamSouboru, "lboxSeznamSouboru");
            this.lboxSeznamSouboru.FormattingEnabled = true;
            this.lboxSeznamSouboru.Name = "lboxSeznamSouboru";
            this.lboxSeznamSouboru.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // lbPracujiPopis
            // 
            resources.ApplyResources(this.lbPracujiPopis, "lbPracujiPopis");
            this.lbPracujiPopis.Name = "lbPracujiPopis";
            // 
            // dgvTabulka
            // 
            this.dgvTabulka.AllowUserToAddRows = false;
            this.dgvTabulka.AllowUserToDeleteRows = false;
            this.dgvTabulka.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvTabulka, "dgvTabulka");
            this.dgvTabulka.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTabulka.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvTabulka.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTabulka.MultiSelect = false;
            this.dgvTabulka.Name = "dgvTabulka";
            this.dgvTabulka.ReadOnly = true;
            this.dgvTabulka.RowHeadersVisible = false;
            this.dgvTabulka.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTabulka.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dlgOtevrit
            // 
            resources.ApplyResources(this.dlgOtevrit, "dlgOtevrit");
            this.dlgOtevrit.Multiselect = true;
            // 
            // btnZavrit
            // 
            resources.ApplyResources(this.btnZavrit, "btnZavrit");
            this.btnZavrit.Name = "btnZavrit";
            this.btnZavrit.UseVisualStyleBackColor = true;
            this.btnZavrit.Click += new System.EventHandler(this.btnZavrit_Click);
            // 
            // gbVolbaSouboru
            // 
            resources.ApplyResources(this.gbVolbaSouboru, "gbVolbaSouboru");
            this.gbVolbaSouboru.Controls.Add(this.btnVybratSlozku);
            this.gbVolbaSouboru.Controls.Add(this.rbVybratSlozku);
            this.gbVolbaSouboru.Controls.Add(this.btnVybratSoubory);
            this.gbVolbaSouboru.Controls.Add(this.rbVybratSoubory);
            this.gbVolbaSouboru.Controls.Add(this.rbAktualniSoubor);
            this.gbVolbaSouboru.Controls.Add(this.lboxSeznamSouboru);
            this.gbVolbaSouboru.Name = "gbVolbaSouboru";
            this.gbVolbaSouboru.TabStop = false;
            // 
            // btnVybratSlozku
            // 
            resources.ApplyResources(this.btnVybratSlozku, "btnVybratSlozku");
            this.btnVybratSlozku.Name = "btnVybratSlozku";
            this.btnVybratSlozku.UseVisualStyleBackColor = true;
            this.btnVybratSlozku.Click += new System.EventHandler(this.btnVybratSlozku_Click);
            // 
            // rbVybratSlozku
            // 
            resources.ApplyResources(this.rbVybratSlozku, "rbVybratSlozku");
            this.rbVybratSlozku.Name = "rbVybratSlozku";
            this.rbVybratSlozku.UseVisualStyleBackColor = true;
            this.rbVybratSlozku.CheckedChanged += new System.EventHandler(this.rbVybratSlozku_CheckedChanged);
            // 
            // btnExportCSVRev
            // 
            resources.ApplyResources(this.btnExportCSVRev, "btnExportCSVRev");
            this.btnExportCSVRev.Image = global::NortaTor.Properties.Resources.export_16;
            this.btnExportCSVRev.Name = "btnExportCSVRev";
            this.btnExportCSVRev.UseVisualStyleBackColor = true;
            this.btnExportCSVRev.Click += new System.EventHandler(this.btnExportCSVRev_Click);
            // 
            // btnVyhledatZkousky
            // 
            this.btnVyhledatZkousky.Image = global::NortaTor.Properties.Resources.search_16;
            resources.ApplyResources(this.btnVyhledatZkousky, "btnVyhledatZkousky");
            this.btnVyhledatZkousky.Name = "btnVyhledatZkousky";
            this.btnVyhledatZkousky.UseVisualStyleBackColor = true;
            this.btnVyhledatZkousky.Click += new System.EventHandler(this.btnVyhledatZkousky_Click);
            // 
            // dsProsleZkousky
            // 
            this.dsProsleZkousky.DataSetName = "DataSetProsleZkousky";
            this.dsProsleZkousky.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmProsleZkousky
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbVolbaSouboru);
            this.Controls.Add(this.btnExportCSVRev);
            this.Controls.Add(this.btnZavrit);
            this.Controls.Add(this.btnVyhledatZkousky);
            this.Controls.Add(this.dtpOdData);
            this.Controls.Add(this.dgvTabulka);
            this.Controls.Add(this.lbPracujiPopis);
            this.Controls.Add(this.lbZkouskaDoData);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::NortaTor.Properties.Settings.Default, "ExpRevWindowLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::NortaTor.Properties.Settings.Default.ExpRevWindowLocation;
            this.Name = "frmProsleZkousky";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProsleZkousky_FormClosing);
            this.Load += new System.EventHandler(this.frmProsleZkousky_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabulka)).EndInit();
            this.gbVolbaSouboru.ResumeLayout(false);
            this.gbVolbaSouboru.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsProsleZkousky)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbZkouskaDoData;
        private System.Windows.Forms.DateTimePicker dtpOdData;
        private System.Windows.Forms.RadioButton rbVybratSoubory;
        private System.Windows.Forms.RadioButton rbAktualniSoubor;
        private System.Windows.Forms.Button btnVyhledatZkousky;
        private System.Windows.Forms.DataGridView dgvTabulka;
        private System.Windows.Forms.Label lbPracujiPopis;
        private System.Windows.Forms.OpenFileDialog dlgOtevrit;
        private System.Windows.Forms.Button btnVybratSoubory;
        private System.Windows.Forms.ListBox lboxSeznamSouboru;
        private System.Windows.Forms.Button btnZavrit;
        private System.Windows.Forms.Button btnExportCSVRev;
        private System.Windows.Forms.GroupBox gbVolbaSouboru;
        private DataSetProsleZkousky dsProsleZkousky;
        private System.Windows.Forms.Button btnVybratSlozku;
        private System.Windows.Forms.RadioButton rbVybratSlozku;
        private System.Windows.Forms.FolderBrowserDialog dlgOtevritSlozku;
    }
}

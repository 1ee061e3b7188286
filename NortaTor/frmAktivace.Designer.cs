namespace NortaTor
{
    partial class frmAktivace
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAktivace));
            this.btnOK = new System.Windows.Forms.Button();
            this.tbAktivFirma = new System.Windows.Forms.TextBox();
            this.lbAktivFirma = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbAktivICO = new System.Windows.Forms.TextBox();
            this.lbAktivICO = new System.Windows.Forms.Label();
            this.lbAktivKodLoad = new System.Windows.Forms.Label();
            this.tbAktivKod = new System.Windows.Forms.TextBox();
            this.gbAktivacniKod = new System.Windows.Forms.GroupBox();
            this.btnAktivLoad = new System.Windows.Forms.Button();
            this.rbAktivMDtest = new System.Windows.Forms.RadioButton();
            this.rbAktivREVEXprofi2 = new System.Windows.Forms.RadioButton();
            this.rbAktivREVEXmax = new System.Windows.Forms.RadioButton();
            this.rbAktivManual = new System.Windows.Forms.RadioButton();
            this.gbAktivacniKod.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbAktivFirma
            // 
            resources.ApplyResources(this.tbAktivFirma, "tbAktivFirma");
            this.tbAktivFirma.Name = "tbAktivFirma";
            this.tbAktivFirma.TextChanged += new System.EventHandler(this.AktivaceTextChanged);
            // 
            // lbAktivFirma
            // 
            resources.ApplyResources(this.lbAktivFirma, "lbAktivFirma");
            this.lbAktivFirma.Name = "lbAktivFirma";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbAktivICO
            // 
            resources.ApplyResources(this.tbAktivICO, "tbAktivICO");
            this.tbAktivICO.Name = "tbAktivICO";
            // 
            // lbAktivICO
            // 
            resources.ApplyResources(this.lbAktivICO, "lbAktivICO");
            this.lbAktivICO.Name = "lbAktivICO";
            // 
            // lbAktivKodLoad
            // 
            resources.ApplyResources(this.lbAktivKodLoad, "lbAktivKodLoad");
            this.lbAktivKodLoad.ForeColor = System.Drawing.Color.Red;
            this.lbAktivKodLoad.Name = "lbAktivKodLoad";
            // 
            // tbAktivKod
            // 
            resources.ApplyResources(this.tbAktivKod, "tbAktivKod");
            this.tbAktivKod.Name = "tbAktivKod";
            this.tbAktivKod.TextChanged += new System.EventHandler(this.AktivaceTextChanged);
            // 
            // gbAktivacniKod
            // 
            this.gbAktivacniKod.Controls.Add(this.btnAktivLoad);
            this.gbAktivacniKod.Controls.Add(this.rbAktivMDtest);
            this.gbAktivacniKod.Controls.Add(this.rbAktivREVEXprofi2);
            this.gbAktivacniKod.Controls.Add(this.rbAktivREVEXmax);
            this.gbAktivacniKod.Controls.Add(this.rbAktivManual);
            this.gbAktivacniKod.Controls.Add(this.lbAktivKodLoad);
            this.gbAktivacniKod.Controls.Add(this.tbAktivKod);
            resources.ApplyResources(this.gbAktivacniKod, "gbAktivacniKod");
            this.gbAktivacniKod.Name = "gbAktivacniKod";
            this.gbAktivacniKod.TabStop = false;
            // 
            // btnAktivLoad
            // 
            resources.ApplyResources(this.btnAktivLoad, "btnAktivLoad");
            this.btnAktivLoad.Name = "btnAktivLoad";
            this.btnAktivLoad.UseVisualStyleBackColor = true;
            this.btnAktivLoad.Click += new System.EventHandler(this.btnAktivLoad_Click);
            // 
            // rbAktivMDtest
            // 
            resources.ApplyResources(this.rbAktivMDtest, "rbAktivMDtest");
            this.rbAktivMDtest.Name = "rbAktivMDtest";
            this.rbAktivMDtest.TabStop = true;
            this.rbAktivMDtest.UseVisualStyleBackColor = true;
            this.rbAktivMDtest.CheckedChanged += new System.EventHandler(this.rbAktivMode_CheckedChanged);
            // 
            // rbAktivREVEXprofi2
            // 
            resources.ApplyResources(this.rbAktivREVEXprofi2, "rbAktivREVEXprofi2");
            this.rbAktivREVEXprofi2.Name = "rbAktivREVEXprofi2";
            this.rbAktivREVEXprofi2.TabStop = true;
            this.rbAktivREVEXprofi2.UseVisualStyleBackColor = true;
            this.rbAktivREVEXprofi2.CheckedChanged += new System.EventHandler(this.rbAktivMode_CheckedChanged);
            // 
            // rbAktivREVEXmax
            // 
            resources.ApplyResources(this.rbAktivREVEXmax, "rbAktivREVEXmax");
            this.rbAktivREVEXmax.Name = "rbAktivREVEXmax";
            this.rbAktivREVEXmax.TabStop = true;
            this.rbAktivREVEXmax.UseVisualStyleBackColor = true;
            this.rbAktivREVEXmax.CheckedChanged += new System.EventHandler(this.rbAktivMode_CheckedChanged);
            // 
            // rbAktivManual
            // 
            resources.ApplyResources(this.rbAktivManual, "rbAktivManual");
            this.rbAktivManual.Checked = true;
            this.rbAktivManual.Name = "rbAktivManual";
            this.rbAktivManual.TabStop = true;
            this.rbAktivManual.UseVisualStyleBackColor = true;
            this.rbAktivManual.CheckedChanged += new System.EventHandler(this.rbAktivMode_CheckedChanged);
            // 
            // frmAktivace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbAktivacniKod);
            this.Controls.Add(this.lbAktivICO);
            this.Controls.Add(this.lbAktivFirma);
            this.Controls.Add(this.tbAktivICO);
            this.Controls.Add(this.tbAktivFirma);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAktivace";
            this.Load += new System.EventHandler(this.frmAktivace_Load);
            this.gbAktivacniKod.ResumeLayout(false);
            this.gbAktivacniKod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbAktivFirma;
        private System.Windows.Forms.Label lbAktivFirma;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox tbAktivICO;
        private System.Windows.Forms.Label lbAktivICO;
        private System.Windows.Forms.Label lbAktivKodLoad;
        private System.Windows.Forms.TextBox tbAktivKod;
        private System.Windows.Forms.GroupBox gbAktivacniKod;
        private System.Windows.Forms.RadioButton rbAktivMDtest;
        private System.Windows.Forms.RadioButton rbAktivREVEXprofi2;
        private System.Windows.Forms.RadioButton rbAktivREVEXmax;
        private System.Windows.Forms.RadioButton rbAktivManual;
        private System.Windows.Forms.Button btnAktivLoad;
    }
}

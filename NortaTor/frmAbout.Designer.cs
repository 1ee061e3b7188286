using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NortaTor
{
    partial class frmAbout
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAbout));
            lbAboutVersion = new Label();
            lbAboutwww = new Label();
            lbAboutmailto = new Label();
            lbAboutLicence = new Label();
            lbAboutFirma2 = new Label();
            lbAboutFirma1 = new Label();
            lbAboutICO1 = new Label();
            lbAboutICO2 = new Label();
            lbAboutCopyright = new Label();
            lbAboutVersionView = new Label();
            lbAboutCopyrightView = new Label();
            SuspendLayout();
            // 
            // lbAboutVersion
            // 
            lbAboutVersion.BackColor = Color.Transparent;
            resources.ApplyResources(lbAboutVersion, "lbAboutVersion");
            lbAboutVersion.Name = "lbAboutVersion";
            // 
            // lbAboutwww
            // 
            resources.ApplyResources(lbAboutwww, "lbAboutwww");
            lbAboutwww.BackColor = Color.Transparent;
            lbAboutwww.Cursor = Cursors.Hand;
            lbAboutwww.ForeColor = SystemColors.ControlText;
            lbAboutwww.Name = "lbAboutwww";
            lbAboutwww.Click += lbAboutwww_Click;
            // 
            // lbAboutmailto
            // 
            resources.ApplyResources(lbAboutmailto, "lbAboutmailto");
            lbAboutmailto.BackColor = Color.Transparent;
            lbAboutmailto.Cursor = Cursors.Hand;
            lbAboutmailto.ForeColor = SystemColors.ControlText;
            lbAboutmailto.Name = "lbAboutmailto";
            lbAboutmailto.Click += lbAboutmailto_Click;
            // 
            // lbAboutLicence
            // 
            resources.ApplyResources(lbAboutLicence, "lbAboutLicence");
            lbAboutLicence.BackColor = Color.Transparent;
            lbAboutLicence.Name = "lbAboutLicence";
            // 
            // lbAboutFirma2
            // 
            resources.ApplyResources(lbAboutFirma2, "lbAboutFirma2");
            lbAboutFirma2.BackColor = Color.Transparent;
            lbAboutFirma2.Name = "lbAboutFirma2";
            // 
            // lbAboutFirma1
            // 
            resources.ApplyResources(lbAboutFirma1, "lbAboutFirma1");
            lbAboutFirma1.BackColor = Color.Transparent;
            lbAboutFirma1.Name = "lbAboutFirma1";
            // 
            // lbAboutICO1
            // 
            resources.ApplyResources(lbAboutICO1, "lbAboutICO1");
            lbAboutICO1.BackColor = Color.Transparent;
            lbAboutICO1.Name = "lbAboutICO1";
            // 
            // lbAboutICO2
            // 
            resources.ApplyResources(lbAboutICO2, "lbAboutICO2");
            lbAboutICO2.BackColor = Color.Transparent;
            lbAboutICO2.Name = "lbAboutICO2";
            // 
            // lbAboutCopyright
            // 
            resources.ApplyResources(lbAboutCopyright, "lbAboutCopyright");
            lbAboutCopyright.BackColor = Color.Transparent;
            lbAboutCopyright.Name = "lbAboutCopyright";
            // 
            // lbAboutVersionView
            // 
            lbAboutVersionView.BackColor = Color.Transparent;
            resources.ApplyResources(lbAboutVersionView, "lbAboutVersionView");
            lbAboutVersionView.Name = "lbAboutVersionView";
            // 
            // lbAboutCopyrightView
            // 
            resources.ApplyResources(lbAboutCopyrightView, "lbAboutCopyrightView");
            lbAboutCopyrightView.BackColor = Color.Transparent;
            lbAboutCopyrightView.Name = "lbAboutCopyrightView";
            // 
            // frmAbout
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            BackgroundImage = Properties.Resources.about;
            Controls.Add(lbAboutCopyright);
            Controls.Add(lbAboutCopyrightView);
            Controls.Add(lbAboutVersionView);
            Controls.Add(lbAboutmailto);
            Controls.Add(lbAboutwww);
            Controls.Add(lbAboutLicence);
            Controls.Add(lbAboutICO2);
            Controls.Add(lbAboutICO1);
            Controls.Add(lbAboutFirma1);
            Controls.Add(lbAboutFirma2);
            Controls.Add(lbAboutVersion);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            Load += frmAbout_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private Label lbAboutVersion;
        private Label lbAboutwww;
        private Label lbAboutmailto;
        private Label lbAboutLicence;
        private Label lbAboutFirma2;
        private Label lbAboutFirma1;
        private Label lbAboutICO1;
        private Label lbAboutICO2;
        private Label lbAboutCopyright;
        private Label lbAboutVersionView;
        private Label lbAboutCopyrightView;
    }
}

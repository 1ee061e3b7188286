using System.ComponentModel;
using System.Windows.Forms;

namespace NortaTor
{
    partial class frmCekejte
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCekejte));
            lbCekejte = new Label();
            panel1 = new Panel();
            lbCekejtePopis = new Label();
            progressBar1 = new ProgressBar();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // lbCekejte
            // 
            resources.ApplyResources(lbCekejte, "lbCekejte");
            lbCekejte.Name = "lbCekejte";
            lbCekejte.UseWaitCursor = true;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(lbCekejtePopis);
            panel1.Controls.Add(progressBar1);
            panel1.Controls.Add(lbCekejte);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            panel1.UseWaitCursor = true;
            // 
            // lbCekejtePopis
            // 
            resources.ApplyResources(lbCekejtePopis, "lbCekejtePopis");
            lbCekejtePopis.Name = "lbCekejtePopis";
            lbCekejtePopis.UseWaitCursor = true;
            // 
            // progressBar1
            // 
            resources.ApplyResources(progressBar1, "progressBar1");
            progressBar1.Name = "progressBar1";
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.UseWaitCursor = true;
            // 
            // frmCekejte
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmCekejte";
            UseWaitCursor = true;
            Load += frmCekejte_Load;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Label lbCekejte;
        private Panel panel1;
        private ProgressBar progressBar1;
        private Label lbCekejtePopis;
    }
}

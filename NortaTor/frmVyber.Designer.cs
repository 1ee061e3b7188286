using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NortaTor
{
    partial class frmVyber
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
            lboxSeznam = new ListBox();
            panelTlacitka = new Panel();
            btnOK = new Button();
            btnStorno = new Button();
            panelTlacitka.SuspendLayout();
            SuspendLayout();
            // 
            // lboxSeznam
            // 
            lboxSeznam.Dock = DockStyle.Fill;
            lboxSeznam.IntegralHeight = false;
            lboxSeznam.Name = "lboxSeznam";
            lboxSeznam.TabIndex = 0;
            lboxSeznam.DoubleClick += lboxSeznam_DoubleClick;
            // 
            // panelTlacitka
            // 
            panelTlacitka.Controls.Add(btnOK);
            panelTlacitka.Controls.Add(btnStorno);
            panelTlacitka.Dock = DockStyle.Bottom;
            panelTlacitka.Name = "panelTlacitka";
            panelTlacitka.Size = new Size(400, 40);
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(214, 8);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(85, 25);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            // 
            // btnStorno
            // 
            btnStorno.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnStorno.DialogResult = DialogResult.Cancel;
            btnStorno.Location = new Point(305, 8);
            btnStorno.Name = "btnStorno";
            btnStorno.Size = new Size(85, 25);
            btnStorno.TabIndex = 2;
            btnStorno.Text = "Storno";
            // 
            // frmVyber
            // 
            AcceptButton = btnOK;
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnStorno;
            ClientSize = new Size(400, 360);
            Controls.Add(lboxSeznam);
            Controls.Add(panelTlacitka);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmVyber";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            panelTlacitka.ResumeLayout(false);
            ResumeLayout(false);
        }

        protected ListBox lboxSeznam;
        private Panel panelTlacitka;
        private Button btnOK;
        private Button btnStorno;
    }
}

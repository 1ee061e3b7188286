using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NortaTor
{
    partial class frmTisk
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
            lblSablona = new Label();
            cbSablona = new ComboBox();
            chbMeasAll = new CheckBox();
            chbArchive = new CheckBox();
            chbSortByTree = new CheckBox();
            chbShowSignature = new CheckBox();
            btnTisk = new Button();
            btnTiskarnaNahled = new Button();
            btnStorno = new Button();
            SuspendLayout();
            // 
            // lblSablona
            // 
            lblSablona.AutoSize = true;
            lblSablona.Location = new Point(12, 15);
            lblSablona.Name = "lblSablona";
            lblSablona.Text = "Šablona tisku:";
            // 
            // cbSablona
            // 
            cbSablona.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbSablona.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSablona.Location = new Point(12, 35);
            cbSablona.Name = "cbSablona";
            cbSablona.Size = new Size(396, 23);
            cbSablona.TabIndex = 0;
            // 
            // chbMeasAll
            // 
            chbMeasAll.AutoSize = true;
            chbMeasAll.Location = new Point(12, 72);
            chbMeasAll.Name = "chbMeasAll";
            chbMeasAll.TabIndex = 1;
            chbMeasAll.Text = "Tisknout všechna měření (jinak jen z poslední revize)";
            // 
            // chbArchive
            // 
            chbArchive.AutoSize = true;
            chbArchive.Location = new Point(12, 97);
            chbArchive.Name = "chbArchive";
            chbArchive.TabIndex = 2;
            chbArchive.Text = "Tisknout i archivované spotřebiče";
            // 
            // chbSortByTree
            // 
            chbSortByTree.AutoSize = true;
            chbSortByTree.Location = new Point(12, 122);
            chbSortByTree.Name = "chbSortByTree";
            chbSortByTree.TabIndex = 3;
            chbSortByTree.Text = "Řadit podle umístění (jinak podle Id)";
            // 
            // chbShowSignature
            // 
            chbShowSignature.AutoSize = true;
            chbShowSignature.Location = new Point(12, 147);
            chbShowSignature.Name = "chbShowSignature";
            chbShowSignature.TabIndex = 4;
            chbShowSignature.Text = "Zobrazit podpis technika";
            // 
            // btnTisk
            // 
            btnTisk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnTisk.DialogResult = DialogResult.OK;
            btnTisk.Location = new Point(92, 185);
            btnTisk.Name = "btnTisk";
            btnTisk.Size = new Size(85, 25);
            btnTisk.TabIndex = 5;
            btnTisk.Text = "Tisk";
            btnTisk.Click += btnTisk_Click;
            // 
            // btnTiskarnaNahled
            // 
            btnTiskarnaNahled.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnTiskarnaNahled.DialogResult = DialogResult.Retry;
            btnTiskarnaNahled.Location = new Point(183, 185);
            btnTiskarnaNahled.Name = "btnTiskarnaNahled";
            btnTiskarnaNahled.Size = new Size(134, 25);
            btnTiskarnaNahled.TabIndex = 6;
            btnTiskarnaNahled.Text = "Tiskárna a náhled";
            btnTiskarnaNahled.Click += btnTisk_Click;
            // 
            // btnStorno
            // 
            btnStorno.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnStorno.DialogResult = DialogResult.Cancel;
            btnStorno.Location = new Point(323, 185);
            btnStorno.Name = "btnStorno";
            btnStorno.Size = new Size(85, 25);
            btnStorno.TabIndex = 7;
            btnStorno.Text = "Storno";
            // 
            // frmTisk
            // 
            AcceptButton = btnTisk;
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnStorno;
            ClientSize = new Size(420, 222);
            Controls.Add(lblSablona);
            Controls.Add(cbSablona);
            Controls.Add(chbMeasAll);
            Controls.Add(chbArchive);
            Controls.Add(chbSortByTree);
            Controls.Add(chbShowSignature);
            Controls.Add(btnTisk);
            Controls.Add(btnTiskarnaNahled);
            Controls.Add(btnStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTisk";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tisk";
            ResumeLayout(false);
            PerformLayout();
        }

        private Label lblSablona;
        internal ComboBox cbSablona;
        internal CheckBox chbMeasAll;
        internal CheckBox chbArchive;
        internal CheckBox chbSortByTree;
        internal CheckBox chbShowSignature;
        private Button btnTisk;
        private Button btnTiskarnaNahled;
        private Button btnStorno;
    }
}

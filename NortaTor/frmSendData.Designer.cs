using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NortaTor
{
    partial class frmSendData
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
            lbVyberPristroje = new Label();
            cbVyberPristroje = new ComboBox();
            gbVyberPortu = new GroupBox();
            rbUSB = new RadioButton();
            rbCOM = new RadioButton();
            cbVyberCOM = new ComboBox();
            btnAktualizovatCOM = new Button();
            lbPocet = new Label();
            lbPopis = new Label();
            progressBar1 = new ProgressBar();
            btnOdeslat = new Button();
            btnZavrit = new Button();
            gbVyberPortu.SuspendLayout();
            SuspendLayout();
            // 
            // lbVyberPristroje
            // 
            lbVyberPristroje.Location = new Point(10, 14);
            lbVyberPristroje.Name = "lbVyberPristroje";
            lbVyberPristroje.Size = new Size(70, 20);
            lbVyberPristroje.Text = "Přístroj:";
            // 
            // cbVyberPristroje
            // 
            cbVyberPristroje.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVyberPristroje.Items.AddRange(new object[] { "REVEXmax", "REVEXprofi (II)", "MDtest" });
            cbVyberPristroje.Location = new Point(85, 11);
            cbVyberPristroje.Name = "cbVyberPristroje";
            cbVyberPristroje.Size = new Size(180, 23);
            cbVyberPristroje.TabIndex = 0;
            cbVyberPristroje.SelectedIndexChanged += cbVyberPristroje_SelectedIndexChanged;
            // 
            // gbVyberPortu
            // 
            gbVyberPortu.Controls.Add(rbUSB);
            gbVyberPortu.Controls.Add(rbCOM);
            gbVyberPortu.Controls.Add(cbVyberCOM);
            gbVyberPortu.Controls.Add(btnAktualizovatCOM);
            gbVyberPortu.Location = new Point(10, 42);
            gbVyberPortu.Name = "gbVyberPortu";
            gbVyberPortu.Size = new Size(400, 56);
            gbVyberPortu.TabIndex = 1;
            gbVyberPortu.Text = "Komunikace";
            // 
            // rbUSB
            // 
            rbUSB.Checked = true;
            rbUSB.Location = new Point(10, 22);
            rbUSB.Name = "rbUSB";
            rbUSB.Size = new Size(60, 22);
            rbUSB.TabIndex = 0;
            rbUSB.TabStop = true;
            rbUSB.Text = "USB";
            // 
            // rbCOM
            // 
            rbCOM.Location = new Point(75, 22);
            rbCOM.Name = "rbCOM";
            rbCOM.Size = new Size(60, 22);
            rbCOM.TabIndex = 1;
            rbCOM.Text = "COM";
            // 
            // cbVyberCOM
            // 
            cbVyberCOM.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVyberCOM.Location = new Point(140, 21);
            cbVyberCOM.Name = "cbVyberCOM";
            cbVyberCOM.Size = new Size(160, 23);
            cbVyberCOM.TabIndex = 2;
            // 
            // btnAktualizovatCOM
            // 
            btnAktualizovatCOM.Location = new Point(306, 20);
            btnAktualizovatCOM.Name = "btnAktualizovatCOM";
            btnAktualizovatCOM.Size = new Size(85, 25);
            btnAktualizovatCOM.TabIndex = 3;
            btnAktualizovatCOM.Text = "Obnovit";
            btnAktualizovatCOM.Click += btnAktualizovatCOM_Click;
            // 
            // lbPocet
            // 
            lbPocet.Location = new Point(10, 106);
            lbPocet.Name = "lbPocet";
            lbPocet.Size = new Size(400, 20);
            // 
            // lbPopis
            // 
            lbPopis.Location = new Point(10, 130);
            lbPopis.Name = "lbPopis";
            lbPopis.Size = new Size(400, 20);
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(10, 154);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(400, 20);
            // 
            // btnOdeslat
            // 
            btnOdeslat.Location = new Point(234, 184);
            btnOdeslat.Name = "btnOdeslat";
            btnOdeslat.Size = new Size(85, 27);
            btnOdeslat.TabIndex = 2;
            btnOdeslat.Text = "Odeslat";
            btnOdeslat.Click += btnOdeslat_Click;
            // 
            // btnZavrit
            // 
            btnZavrit.DialogResult = DialogResult.Cancel;
            btnZavrit.Location = new Point(325, 184);
            btnZavrit.Name = "btnZavrit";
            btnZavrit.Size = new Size(85, 27);
            btnZavrit.TabIndex = 3;
            btnZavrit.Text = "Zavřít";
            // 
            // frmSendData
            // 
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnZavrit;
            ClientSize = new Size(420, 220);
            Controls.Add(lbVyberPristroje);
            Controls.Add(cbVyberPristroje);
            Controls.Add(gbVyberPortu);
            Controls.Add(lbPocet);
            Controls.Add(lbPopis);
            Controls.Add(progressBar1);
            Controls.Add(btnOdeslat);
            Controls.Add(btnZavrit);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSendData";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Odeslání spotřebičů do přístroje";
            FormClosing += frmSendData_FormClosing;
            Load += frmSendData_Load;
            gbVyberPortu.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Label lbVyberPristroje;
        private ComboBox cbVyberPristroje;
        private GroupBox gbVyberPortu;
        private RadioButton rbUSB;
        private RadioButton rbCOM;
        private ComboBox cbVyberCOM;
        private Button btnAktualizovatCOM;
        private Label lbPocet;
        private Label lbPopis;
        private ProgressBar progressBar1;
        private Button btnOdeslat;
        private Button btnZavrit;
    }
}

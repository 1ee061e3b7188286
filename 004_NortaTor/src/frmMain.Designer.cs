using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MWControls;

namespace NortaTor
{
    partial class frmMain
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
            components = new Container();
            menuStrip1 = new MenuStrip();
            menuSoubor = new ToolStripMenuItem();
            menuNovy = new ToolStripMenuItem();
            menuOtevrit = new ToolStripMenuItem();
            menuUlozit = new ToolStripMenuItem();
            menuKonec = new ToolStripMenuItem();
            splitContainer1 = new SplitContainer();
            treeView1 = new MWTreeView();
            imageList1 = new ImageList(components);
            statusStrip1 = new StatusStrip();
            slbStav = new ToolStripStatusLabel();
            dlgOtevrit = new OpenFileDialog();
            dlgNovy = new SaveFileDialog();
            menuStrip1.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { menuSoubor });
            menuStrip1.Name = "menuStrip1";
            // 
            // menuSoubor
            // 
            menuSoubor.DropDownItems.AddRange(new ToolStripItem[] { menuNovy, menuOtevrit, menuUlozit, menuKonec });
            menuSoubor.Name = "menuSoubor";
            menuSoubor.Text = "&Soubor";
            // 
            // menuNovy
            // 
            menuNovy.Name = "menuNovy";
            menuNovy.ShortcutKeys = Keys.Control | Keys.N;
            menuNovy.Text = "&Nový";
            menuNovy.Click += menuNovy_Click;
            // 
            // menuOtevrit
            // 
            menuOtevrit.Name = "menuOtevrit";
            menuOtevrit.ShortcutKeys = Keys.Control | Keys.O;
            menuOtevrit.Text = "&Otevřít";
            menuOtevrit.Click += menuOtevrit_Click;
            // 
            // menuUlozit
            // 
            menuUlozit.Name = "menuUlozit";
            menuUlozit.ShortcutKeys = Keys.Control | Keys.S;
            menuUlozit.Text = "&Uložit";
            menuUlozit.Click += menuUlozit_Click;
            // 
            // menuKonec
            // 
            menuKonec.Name = "menuKonec";
            menuKonec.Text = "&Konec";
            menuKonec.Click += menuKonec_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(treeView1);
            splitContainer1.Size = new Size(1000, 604);
            splitContainer1.SplitterDistance = 320;
            // 
            // treeView1
            // 
            treeView1.Dock = DockStyle.Fill;
            treeView1.ImageList = imageList1;
            treeView1.Name = "treeView1";
            treeView1.BeforeExpand += treeView1_BeforeExpand;
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            imageList1.ImageSize = new Size(16, 16);
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { slbStav });
            statusStrip1.Name = "statusStrip1";
            // 
            // slbStav
            // 
            slbStav.Name = "slbStav";
            // 
            // dlgOtevrit
            // 
            dlgOtevrit.Filter = "Datový soubor (*.isd)|*.isd|Všechny soubory|*.*";
            // 
            // dlgNovy
            // 
            dlgNovy.DefaultExt = "isd";
            dlgNovy.Filter = "Datový soubor (*.isd)|*.isd";
            // 
            // frmMain
            // 
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 650);
            Controls.Add(splitContainer1);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "NortaTor";
            FormClosing += frmMain_FormClosing;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuSoubor;
        private ToolStripMenuItem menuNovy;
        private ToolStripMenuItem menuOtevrit;
        private ToolStripMenuItem menuUlozit;
        private ToolStripMenuItem menuKonec;
        private SplitContainer splitContainer1;
        internal MWTreeView treeView1;
        private ImageList imageList1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel slbStav;
        private OpenFileDialog dlgOtevrit;
        private SaveFileDialog dlgNovy;
    }
}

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
            menuImportRBK16 = new ToolStripMenuItem();
            menuImportRBK20 = new ToolStripMenuItem();
            menuExportCSV = new ToolStripMenuItem();
            menuExportXML = new ToolStripMenuItem();
            menuKonec = new ToolStripMenuItem();
            menuUpravy = new ToolStripMenuItem();
            menuPristroj = new ToolStripMenuItem();
            menuStahnoutData = new ToolStripMenuItem();
            menuNapoveda = new ToolStripMenuItem();
            menuAktivace = new ToolStripMenuItem();
            menuOProgramu = new ToolStripMenuItem();
            menuPridatUmisteni = new ToolStripMenuItem();
            menuPridatSpotrebic = new ToolStripMenuItem();
            menuPridatMereni = new ToolStripMenuItem();
            menuKopirovatMereni = new ToolStripMenuItem();
            menuVytvoritSablonu = new ToolStripMenuItem();
            menuSmazat = new ToolStripMenuItem();
            menuVyjmout = new ToolStripMenuItem();
            menuVlozit = new ToolStripMenuItem();
            menuFiltr = new ToolStripMenuItem();
            menuProsleRevize = new ToolStripMenuItem();
            panelHledat = new Panel();
            cbHledatPodle = new ComboBox();
            tbHledat = new TextBox();
            btnHledat = new Button();
            splitContainer1 = new SplitContainer();
            treeView1 = new MWTreeView();
            spotrebicControl1 = new UserControls.SpotrebicControl();
            mereniControl1 = new UserControls.MereniControl();
            imageList1 = new ImageList(components);
            statusStrip1 = new StatusStrip();
            slbStav = new ToolStripStatusLabel();
            dlgOtevrit = new OpenFileDialog();
            dlgNovy = new SaveFileDialog();
            dlgImport = new OpenFileDialog();
            dlgExport = new SaveFileDialog();
            menuStrip1.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { menuSoubor, menuUpravy, menuPristroj, menuNapoveda });
            menuStrip1.Name = "menuStrip1";
            // 
            // menuSoubor
            // 
            menuSoubor.DropDownItems.AddRange(new ToolStripItem[] { menuNovy, menuOtevrit, menuUlozit, menuImportRBK16, menuImportRBK20, menuExportCSV, menuExportXML, menuKonec });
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
            // menuImportRBK16
            // 
            menuImportRBK16.Name = "menuImportRBK16";
            menuImportRBK16.Text = "Import RBK 1.6";
            menuImportRBK16.Click += menuImportRBK16_Click;
            // 
            // menuImportRBK20
            // 
            menuImportRBK20.Name = "menuImportRBK20";
            menuImportRBK20.Text = "Import RBK 2.0";
            menuImportRBK20.Click += menuImportRBK20_Click;
            // 
            // menuExportCSV
            // 
            menuExportCSV.Name = "menuExportCSV";
            menuExportCSV.Text = "Export CSV";
            menuExportCSV.Click += menuExportCSV_Click;
            // 
            // menuExportXML
            // 
            menuExportXML.Name = "menuExportXML";
            menuExportXML.Text = "Export XML";
            menuExportXML.Click += menuExportXML_Click;
            // 
            // menuKonec
            // 
            menuKonec.Name = "menuKonec";
            menuKonec.Text = "&Konec";
            menuKonec.Click += menuKonec_Click;
            // 
            // menuUpravy
            // 
            menuUpravy.DropDownItems.AddRange(new ToolStripItem[] { menuPridatUmisteni, menuPridatSpotrebic, menuPridatMereni, menuKopirovatMereni, menuVytvoritSablonu, menuSmazat, menuVyjmout, menuVlozit, menuFiltr, menuProsleRevize });
            menuUpravy.Name = "menuUpravy";
            menuUpravy.Text = "Ú&pravy";
            // 
            // menuPridatUmisteni
            // 
            menuPridatUmisteni.Name = "menuPridatUmisteni";
            menuPridatUmisteni.Text = "Přidat umístění";
            menuPridatUmisteni.Click += menuPridatUmisteni_Click;
            // 
            // menuPridatSpotrebic
            // 
            menuPridatSpotrebic.Name = "menuPridatSpotrebic";
            menuPridatSpotrebic.Text = "Přidat spotřebič ze šablony";
            menuPridatSpotrebic.Click += menuPridatSpotrebic_Click;
            // 
            // menuPridatMereni
            // 
            menuPridatMereni.Name = "menuPridatMereni";
            menuPridatMereni.Text = "Přidat měření";
            menuPridatMereni.Click += menuPridatMereni_Click;
            // 
            // menuKopirovatMereni
            // 
            menuKopirovatMereni.Name = "menuKopirovatMereni";
            menuKopirovatMereni.Text = "Kopírovat měření";
            menuKopirovatMereni.Click += menuKopirovatMereni_Click;
            // 
            // menuVytvoritSablonu
            // 
            menuVytvoritSablonu.Name = "menuVytvoritSablonu";
            menuVytvoritSablonu.Text = "Vytvořit šablonu ze spotřebiče";
            menuVytvoritSablonu.Click += menuVytvoritSablonu_Click;
            // 
            // menuSmazat
            // 
            menuSmazat.Name = "menuSmazat";
            menuSmazat.Text = "Smazat";
            menuSmazat.Click += menuSmazat_Click;
            // 
            // menuVyjmout
            // 
            menuVyjmout.Name = "menuVyjmout";
            menuVyjmout.Text = "Vyjmout";
            menuVyjmout.Click += menuVyjmout_Click;
            // 
            // menuVlozit
            // 
            menuVlozit.Name = "menuVlozit";
            menuVlozit.Text = "Vložit";
            menuVlozit.Click += menuVlozit_Click;
            // 
            // menuFiltr
            // 
            menuFiltr.Name = "menuFiltr";
            menuFiltr.Text = "Filtr a hromadné úpravy";
            menuFiltr.Click += menuFiltr_Click;
            // 
            // menuPristroj
            // 
            menuPristroj.DropDownItems.AddRange(new ToolStripItem[] { menuStahnoutData });
            menuPristroj.Name = "menuPristroj";
            menuPristroj.Text = "P&řístroj";
            // 
            // menuStahnoutData
            // 
            menuStahnoutData.Name = "menuStahnoutData";
            menuStahnoutData.Text = "Stáhnout data z přístroje";
            menuStahnoutData.Click += menuStahnoutData_Click;
            // 
            // menuProsleRevize
            // 
            menuProsleRevize.Name = "menuProsleRevize";
            menuProsleRevize.Text = "Prošlé revize";
            menuProsleRevize.Click += menuProsleRevize_Click;
            // 
            // menuNapoveda
            // 
            menuNapoveda.DropDownItems.AddRange(new ToolStripItem[] { menuAktivace, menuOProgramu });
            menuNapoveda.Name = "menuNapoveda";
            menuNapoveda.Text = "&Nápověda";
            // 
            // menuAktivace
            // 
            menuAktivace.Name = "menuAktivace";
            menuAktivace.Text = "Aktivace";
            menuAktivace.Click += menuAktivace_Click;
            // 
            // menuOProgramu
            // 
            menuOProgramu.Name = "menuOProgramu";
            menuOProgramu.Text = "O programu";
            menuOProgramu.Click += menuOProgramu_Click;
            // 
            // panelHledat
            // 
            panelHledat.Controls.Add(cbHledatPodle);
            panelHledat.Controls.Add(tbHledat);
            panelHledat.Controls.Add(btnHledat);
            panelHledat.Dock = DockStyle.Top;
            panelHledat.Name = "panelHledat";
            panelHledat.Size = new Size(1000, 32);
            // 
            // cbHledatPodle
            // 
            cbHledatPodle.DropDownStyle = ComboBoxStyle.DropDownList;
            cbHledatPodle.Items.AddRange(new object[] { "Id", "Inventární číslo", "Výrobní číslo", "Třídicí klíč" });
            cbHledatPodle.Location = new Point(4, 4);
            cbHledatPodle.Name = "cbHledatPodle";
            cbHledatPodle.Size = new Size(140, 23);
            cbHledatPodle.TabIndex = 0;
            // 
            // tbHledat
            // 
            tbHledat.Location = new Point(150, 4);
            tbHledat.Name = "tbHledat";
            tbHledat.Size = new Size(160, 23);
            tbHledat.TabIndex = 1;
            // 
            // btnHledat
            // 
            btnHledat.Location = new Point(316, 3);
            btnHledat.Name = "btnHledat";
            btnHledat.Size = new Size(80, 25);
            btnHledat.TabIndex = 2;
            btnHledat.Text = "Hledat";
            btnHledat.Click += btnHledat_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(treeView1);
            splitContainer1.Panel2.Controls.Add(spotrebicControl1);
            splitContainer1.Panel2.Controls.Add(mereniControl1);
            splitContainer1.Size = new Size(1000, 604);
            splitContainer1.SplitterDistance = 320;
            // 
            // treeView1
            // 
            treeView1.Dock = DockStyle.Fill;
            treeView1.ImageList = imageList1;
            treeView1.Name = "treeView1";
            treeView1.BeforeExpand += treeView1_BeforeExpand;
            treeView1.AfterSelect += treeView1_AfterSelect;
            // 
            // spotrebicControl1
            // 
            spotrebicControl1.Dock = DockStyle.Fill;
            spotrebicControl1.Name = "spotrebicControl1";
            spotrebicControl1.Visible = false;
            spotrebicControl1.SpotrebicSaveClicked += spotrebicControl1_SpotrebicSaveClicked;
            spotrebicControl1.SpotrebicEscapeClicked += ZavritEditor;
            spotrebicControl1.SpotrebicUnikatniIdText += spotrebicControl1_SpotrebicUnikatniIdText;
            spotrebicControl1.SpotrebicAddSequenceClicked += spotrebicControl1_SpotrebicAddSequenceClicked;
            // 
            // mereniControl1
            // 
            mereniControl1.Dock = DockStyle.Fill;
            mereniControl1.Name = "mereniControl1";
            mereniControl1.Visible = false;
            mereniControl1.MereniSaveClicked += mereniControl1_MereniSaveClicked;
            mereniControl1.MereniEscapeClicked += ZavritEditor;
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
            // dlgImport
            // 
            dlgImport.Filter = "RBK (*.rbk)|*.rbk|Všechny soubory|*.*";
            // 
            // frmMain
            // 
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 650);
            Controls.Add(splitContainer1);
            Controls.Add(statusStrip1);
            Controls.Add(panelHledat);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "NortaTor";
            FormClosing += frmMain_FormClosing;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuImportRBK16;
        private ToolStripMenuItem menuImportRBK20;
        private ToolStripMenuItem menuExportCSV;
        private ToolStripMenuItem menuExportXML;
        private ToolStripMenuItem menuUpravy;
        private ToolStripMenuItem menuPristroj;
        private ToolStripMenuItem menuStahnoutData;
        private ToolStripMenuItem menuPridatUmisteni;
        private ToolStripMenuItem menuPridatSpotrebic;
        private ToolStripMenuItem menuPridatMereni;
        private ToolStripMenuItem menuKopirovatMereni;
        private ToolStripMenuItem menuVytvoritSablonu;
        private ToolStripMenuItem menuSmazat;
        private ToolStripMenuItem menuVyjmout;
        private ToolStripMenuItem menuVlozit;
        private ToolStripMenuItem menuFiltr;
        private ToolStripMenuItem menuProsleRevize;
        private Panel panelHledat;
        private ComboBox cbHledatPodle;
        private TextBox tbHledat;
        private Button btnHledat;
        private OpenFileDialog dlgImport;
        private SaveFileDialog dlgExport;
        private ToolStripMenuItem menuSoubor;
        private ToolStripMenuItem menuNovy;
        private ToolStripMenuItem menuOtevrit;
        private ToolStripMenuItem menuUlozit;
        private ToolStripMenuItem menuKonec;
        private SplitContainer splitContainer1;
        internal MWTreeView treeView1;
        internal UserControls.SpotrebicControl spotrebicControl1;
        internal UserControls.MereniControl mereniControl1;
        private ImageList imageList1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel slbStav;
        private OpenFileDialog dlgOtevrit;
        private SaveFileDialog dlgNovy;
        private ToolStripMenuItem menuNapoveda;
        private ToolStripMenuItem menuAktivace;
        private ToolStripMenuItem menuOProgramu;
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;

namespace NortaTor
{
    /// <summary>
    /// Hlavni okno: otevreny datovy soubor a strom zakaznika. Spojuje ostatni casti programu.
    /// </summary>
    public partial class frmMain : Form
    {
        public SQL Sql = new SQL();
        public Soubor SouborData = new Soubor();
        public bool IsDEMOVERSION;

        public frmMain()
        {
            InitializeComponent();
            Font = SystemFonts.IconTitleFont;
            ZakladniFce.KontrolaAdresaru();

            // Poradi ikon podle StrukturaIkon: 0-6 spotrebice, 7-10 mereni, zakaznik a umisteni
            // (bez obrazku).
            foreach (byte[] ikona in ZakladniFce.VysledekZkouskyByteNepruhledny(1))
            {
                imageList1.Images.Add(Image.FromStream(new MemoryStream(ikona)));
            }
            for (int i = (int)StrukturaIkon.merFailed; i <= (int)StrukturaIkon.umisteni; i++)
            {
                imageList1.Images.Add(new Bitmap(16, 16));
            }

            IsDEMOVERSION = new Security().ReadLicence().Count == 0;
            slbStav.Text = IsDEMOVERSION ? Texty.StrDemoVersion : "";
        }

        /// <summary>
        /// Otevre datovy soubor a nacte jeho strom.
        /// </summary>
        internal void OtevritSoubor(string cesta)
        {
            if (!ZavritSoubor()) return;
            Sql = SouborData.Otevrit(cesta, Sql);
            if (SouborData.TempFile == "")
            {
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrLoadFile, cesta);
                return;
            }
            Nastaveni.SetLastPathISD(Path.GetDirectoryName(cesta));
            NacistStrom();
        }

        /// <summary>
        /// Vytvori prazdny datovy soubor a otevre ho.
        /// </summary>
        internal void NovySoubor(string cesta)
        {
            if (!ZavritSoubor()) return;
            if (File.Exists(cesta)) File.Delete(cesta);
            NovaDatabaze.Vytvorit(cesta);
            OtevritSoubor(cesta);
        }

        /// <summary>
        /// Zapise pracovni kopii do souboru; demoverze neuklada.
        /// </summary>
        internal bool UlozitSoubor()
        {
            if (IsDEMOVERSION)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoDemoSave);
                return false;
            }
            try
            {
                SouborData.Ulozit();
                return true;
            }
            catch (Exception ex)
            {
                Logger.Inst().LogError(Texty.MsgErrSaveFile + " " + ex.Message);
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrSaveFile);
                return false;
            }
        }

        /// <summary>
        /// Zavre otevreny soubor; neulozene zmeny nejdriv nabidne ulozit. False, kdyz zustava otevren.
        /// </summary>
        internal bool ZavritSoubor()
        {
            if (SouborData.Zmeneno())
            {
                DialogResult odpoved = ZakladniFce.HlaseniMBoxQuestion(MessageBoxButtons.YesNoCancel, Texty.MsgQueUlozitZmeny);
                if (odpoved == DialogResult.Cancel) return false;
                if (odpoved == DialogResult.Yes && !UlozitSoubor()) return false;
            }
            SouborData.Zavrit(Sql);
            Sql = new SQL();
            treeView1.Nodes.Clear();
            Text = "NortaTor";
            return true;
        }

        /// <summary>
        /// Nacte strom zakaznika; kazdy uzel ma nactene i sve deti, aby slo poznat, co jde rozbalit.
        /// </summary>
        internal void NacistStrom()
        {
            Text = "NortaTor - " + SouborData.ISD_ISVFile;
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            TreeNode zakaznik = new Uzly(Sql).NactiZakaznika();
            treeView1.Nodes.Add(zakaznik);
            NacistDeti(zakaznik);
            zakaznik.Expand();
            treeView1.EndUpdate();
        }

        private void NacistDeti(TreeNode uzel)
        {
            Uzly uzly = new Uzly(Sql);
            foreach (TreeNode dite in uzel.Nodes)
            {
                if (dite.Nodes.Count == 0)
                {
                    foreach (TreeNode vnuk in uzly.NactiUzly(dite.Tag as INode))
                    {
                        dite.Nodes.Add(vnuk);
                    }
                }
            }
        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            NacistDeti(e.Node);
        }

        private void menuNovy_Click(object sender, EventArgs e)
        {
            if (dlgNovy.ShowDialog() == DialogResult.OK)
            {
                NovySoubor(dlgNovy.FileName);
            }
        }

        private void menuOtevrit_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(Nastaveni.GetLastPathISD()))
            {
                dlgOtevrit.InitialDirectory = Nastaveni.GetLastPathISD();
            }
            if (dlgOtevrit.ShowDialog() == DialogResult.OK)
            {
                OtevritSoubor(dlgOtevrit.FileName);
            }
        }

        private void menuUlozit_Click(object sender, EventArgs e)
        {
            if (SouborData.TempFile != "") UlozitSoubor();
        }

        private void menuKonec_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ZavritSoubor()) e.Cancel = true;
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataLayer.Funkce;

namespace NortaTor
{
    /// <summary>
    /// Volby tisku: sablona sestavy (soubor ve slozce reports) a ctyri volby vyberu. Vraci OK (tisk),
    /// Retry (rovnou tiskarna a nahled) nebo Cancel; pri tisku se volby ulozi do nastaveni.
    /// </summary>
    public partial class frmTisk : Form
    {
        public frmTisk()
        {
            InitializeComponent();
            Font = SystemFonts.IconTitleFont;
            foreach (string soubor in Directory.GetFiles(ZakladniFce.GetReportsDirectory()).OrderBy(s => s))
            {
                cbSablona.Items.Add(Path.GetFileName(soubor));
            }
            // Vybrana je naposledy pouzita sablona, pokud jeste existuje.
            cbSablona.SelectedItem = Path.GetFileName(Nastaveni.GetTiskLastPath());
            chbMeasAll.Checked = Nastaveni.GetTiskMeasAll();
            chbArchive.Checked = Nastaveni.GetTiskArchive();
            chbSortByTree.Checked = Nastaveni.GetTiskSortByTree();
            chbShowSignature.Checked = Nastaveni.GetTiskShowSignature();
        }

        /// <summary>Cesta k vybrane sablone, "" kdyz neni vybrana zadna.</summary>
        public string Sablona => cbSablona.SelectedIndex < 0 ? "" : ZakladniFce.GetReportsDirectory() + cbSablona.SelectedItem;

        /// <summary>
        /// Tisk i Tiskarna a nahled ulozi sablonu a volby najednou.
        /// </summary>
        internal void btnTisk_Click(object sender, EventArgs e)
        {
            Nastaveni.SetTiskFormulare(Sablona, chbMeasAll.Checked, chbArchive.Checked, chbSortByTree.Checked, chbShowSignature.Checked);
        }
    }
}

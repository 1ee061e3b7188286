using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NortaTor
{
    /// <summary>
    /// Dialog s vyberem jedne polozky ze seznamu (zakaznik souboru RBK, sablona, postup).
    /// </summary>
    public partial class frmVyber : Form
    {
        protected frmVyber()
        {
            InitializeComponent();
            Font = SystemFonts.IconTitleFont;
        }

        public frmVyber(string nadpis, IEnumerable<string> polozky) : this()
        {
            Text = nadpis;
            foreach (string polozka in polozky)
            {
                lboxSeznam.Items.Add(polozka);
            }
            if (lboxSeznam.Items.Count > 0) lboxSeznam.SelectedIndex = 0;
        }

        /// <summary>Index vybrane polozky, -1 kdyz neni vybrana zadna.</summary>
        public int VybranyIndex => lboxSeznam.SelectedIndex;

        private void lboxSeznam_DoubleClick(object sender, EventArgs e)
        {
            if (VybranyIndex >= 0) DialogResult = DialogResult.OK;
        }
    }
}

/*
 * About box: the constructor fills its labels, subscribes to the static user-preference event and
 * arranges to unsubscribe on closing. Load adds the application's short version number. The two
 * clickable labels open an external link through the shell and ignore any failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NortaTor
{
    public partial class frmAbout : Form
    {
        /// <summary>
        /// The list is used only when it holds exactly four entries; then entries 1 and 2 replace
        /// the designer text of the second company and ID labels, and entries 0 and 3 are not read.
        /// Any other count leaves the designer text in place.
        /// </summary>
        public frmAbout(List<string> udaje)
        {
            InitializeComponent();

            Font = SystemFonts.IconTitleFont;

            // SystemEvents is static and keeps a reference to this handler, so the matching
            // unsubscribe in FormClosing is needed to release the form.
            SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
            FormClosing += OdpojitSystemEvents_FormClosing;

            if (udaje.Count == 4)
            {
                lbAboutFirma2.Text = udaje[1];
                lbAboutICO2.Text = udaje[2];
            }
        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            // Font musi byt refreshnout i v inicializacni casti, protoze je zde psan napevno v
            // reakci na udalost SystemEvents ...UserPreferenceCategory.Window at
            // System.Drawing.SystemFonts.CreateFontFromDesc(IntPtr buffer)
            // at System.Drawing.SystemFonts.EnumerateIconTitleFonts  - pokud se vola pozdeji,
            // Font neexistuje - SystemFonts - se zatim nenastavil
            // https://windowssdk.msdn.microsoft.com/en-us/library/system.drawing.systemfonts.aspx

            if (e.Category == UserPreferenceCategory.Window) Font = SystemFonts.IconTitleFont;
        }

        private void OdpojitSystemEvents_FormClosing(object sender, FormClosingEventArgs e)
        {
            SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            lbAboutVersion.Text += " " + new Version(Application.ProductVersion).Major + "." + new Version(Application.ProductVersion).Minor;
            lbAboutVersionView.Text = lbAboutVersion.Text;

            Show();
        }

        private void lbAboutwww_Click(object sender, EventArgs e)
        {
            // Any exception from opening the link is swallowed, so a click without a registered
            // handler does nothing.
            try
            {
                Process.Start("https://www.studio-vendor.example");
            }
            catch { }
        }

        private void lbAboutmailto_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("mailto:info@studio-vendor.example");
            }
            catch { }
        }
    }
}

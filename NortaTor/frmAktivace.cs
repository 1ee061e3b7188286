/*
 * Builds and checks a 10-character activation code, either typed in or derived from a connected
 * measuring device, and saves it with the company name and ICO. The code is six characters of body
 * (a two-letter prefix plus four hex digits) followed by four hex characters taken from a SHA-384
 * hash of the body plus AktivMask. btnAktivLoad_Click derives the code and btnOK_Click verifies it
 * the same way before calling Security.WriteLicence. The radio buttons choose between typing the
 * code and loading it from a device, and AktivaceTextChanged keeps OK disabled until the inputs
 * are complete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Text;
using DataLayer.Funkce;
using System.Collections.Generic;
using DataLayer;
using Communication;

namespace NortaTor
{
    public partial class frmAktivace : Form
    {
        /// <summary>
        /// Appended to the code body before hashing in both btnOK_Click and btnAktivLoad_Click; the
        /// two must use the same value, and changing it makes previously issued codes fail
        /// verification.
        /// </summary>
        private const string AktivMask = "ACTIVATION_SALT_PLACEHOLDER";

        public frmAktivace()
        {
            InitializeComponent();
            // Set the font automatically based on users theme
            this.Font = SystemFonts.IconTitleFont;
            // SystemEvents is static and keeps a reference to this handler, so it must be removed
            // on close or the closed form stays reachable.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

            // Unsubscribe the SystemEvents once the form is closed
            this.FormClosing += new FormClosingEventHandler(OdpojitSystemEvents_FormClosing);
        }

        // Font settings are changed if Windows theme has changed
        private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window)
            {
                this.Font = SystemFonts.IconTitleFont;
            }
        }

        private void OdpojitSystemEvents_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing a new delegate works because delegates compare equal by target and method.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SHA384Managed shaM = new SHA384Managed();

            // Any other length is ignored silently; AktivaceTextChanged already keeps OK disabled
            // in that case.
            if (tbAktivKod.Text.Length == 10 )
            {
                string sCode1 = tbAktivKod.Text.Substring(0, 6);
                string sCode2 = tbAktivKod.Text.Substring(6, 4);
                // E.g. "MD04D2" is hashed as "MD04D2" + AktivMask, and the expected suffix is the
                // last hash byte then the second-to-last, each as two uppercase hex digits.
                byte[] message = Encoding.ASCII.GetBytes(sCode1 + AktivMask);
                shaM.ComputeHash(message);
                byte[] hash = shaM.Hash;
                string sHash = hash[hash.Length - 1].ToString("X2") + hash[hash.Length - 2].ToString("X2");
                // Ordinal comparison, so a suffix typed in lowercase is rejected.
                if (sCode2 == sHash)
                {
                    Security security = new Security();
                    // Spaces are stripped from the ICO before saving; the full 10-character code
                    // is stored.
                    if (security.WriteLicence(tbAktivFirma.Text, tbAktivICO.Text.Replace(" ", ""), tbAktivKod.Text))
                    {
                        ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoAktivace);
                        Close();
                    }
                    else ZakladniFce.HlaseniMBoxError(Texty.MsgErrAktivaceSave);
                }
                else ZakladniFce.HlaseniMBoxError(Texty.MsgErrAktivaceKod);
            }
        }

        /// <summary>
        /// Only the company name and code are required; the ICO may stay empty.
        /// </summary>
        private void AktivaceTextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = true;

            if (tbAktivFirma.Text.Length == 0)
                btnOK.Enabled = false;

            if (tbAktivKod.Text.Length != 10)
                btnOK.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAktivace_Load(object sender, EventArgs e)
        {
            Security security = new Security();
            // Elements 1 and 2 of the stored licence hold company and ICO, which are pre-filled so
            // reactivation keeps them.
            List<string> Licence = new List<string>(security.ReadLicence());
            if (Licence.Count > 0)
            {
                tbAktivFirma.Text = Licence[1];
                tbAktivICO.Text = Licence[2];
            }
        }

        /// <summary>
        /// Runs for both the button being unchecked and the one being checked, so it reads the
        /// current state rather than the sender. Clearing tbAktivKod also fires
        /// AktivaceTextChanged, which disables OK until a new code arrives.
        /// </summary>
        private void rbAktivMode_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAktivManual.Checked)
            {
                btnAktivLoad.Enabled = false;
                tbAktivKod.Enabled = true;
                tbAktivKod.Text = "";
                tbAktivKod.UseSystemPasswordChar = false;
                lbAktivKodLoad.Visible = false;
            }

            if (rbAktivREVEXmax.Checked || rbAktivREVEXprofi2.Checked || rbAktivMDtest.Checked)
            {
                btnAktivLoad.Enabled = true;
                // In device modes the code can only come from btnAktivLoad_Click and is shown
                // masked.
                tbAktivKod.Enabled = false;
                tbAktivKod.Text = "";
                tbAktivKod.UseSystemPasswordChar = true;
                lbAktivKodLoad.Visible = false;
            }
        }

        private void btnAktivLoad_Click(object sender, EventArgs e)
        {
            // Replaced below to match the chosen radio button.
            IKomunikace device = new REVEXmax();
            string sCode1;
            string sPrefix = "";
            byte[] message;
            byte[] hash;
            string sPocet = "0000";
            int iPocet = 0;
            string sDevice = "";
            SHA384Managed shaM = new SHA384Managed();
            lbAktivKodLoad.Visible = false;

            if (rbAktivREVEXmax.Checked)
            {
                sDevice = "REVEXmax";
                device = new REVEXmax();
            }

            if (rbAktivMDtest.Checked)
            {
                sDevice = "MDtest";
                device = new MDtest();
            }

            if (rbAktivREVEXprofi2.Checked)
            {
                sDevice = "REVEXprofi II";
                device = new REVEXprofi();
            }

            try
            {
                // Every failure path disconnects before returning.
                if (!device.Pripojit(""))
                {
                    device.Odpojit();
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrDeviceConnect, sDevice);
                    return;
                }

                if (!device.Link())
                {
                    device.Odpojit();
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrDeviceTimeout, sDevice);
                    return;
                }

                // DevName and DevSerialNumber are read after disconnecting, so they must already
                // be filled in by Link.
                device.Odpojit();

                // REVEXprofi pozastaveno
                if (device.DevName.ToLower() == "revexprofi")
                {
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrAktivaceLoadREVEXprofi);
                    return;
                }
                else if (device.DevName.ToLower() == sDevice.ToLower())
                {
                    switch (device.DevName.ToLower())
                    {
                        case "revexmax":
                            if (device.DevSerialNumber.Contains("W"))
                            {
                                sPrefix = "RW";
                                sPocet = device.DevSerialNumber.Replace("W", "");
                            }

                            // Checked after "W", so a serial containing both letters gets the "RS"
                            // prefix.
                            if (device.DevSerialNumber.Contains("S"))
                            {
                                sPrefix = "RS";
                                sPocet = device.DevSerialNumber.Replace("S", "");
                            }
                            break;

                        case "mdtest":
                            sPrefix = "MD";
                            sPocet = device.DevSerialNumber;
                            break;

                        // The first three digits choose a base and the last three are added:
                        // "115042" gives 8192 + 42 = 8234, formatted decimal as "8234".
                        case "revexprofi ii":
                            sPrefix = "RP";
                            string sNum = device.DevSerialNumber;
                            int iRev2typ = 0;
                            // A seven-digit serial starting "1500" is shortened to six, e.g.
                            // "1500123" becomes "150123", so it matches the "150" case.
                            if (sNum.Length == 7 && sNum.Substring(0, 4) == "1500")
                                sNum = sNum.Replace("1500", "150");
                            if (sNum.Length == 6)
                            {
                                string sTyp = sNum.Substring(0, 3);
                                switch (sTyp)
                                {
                                    case "114":
                                        iRev2typ = 4096; break;
                                    case "115":
                                        iRev2typ = 8192; break;
                                    case "140":
                                        iRev2typ = 16384; break;
                                    case "150":
                                        iRev2typ = 20480; break;
                                    case "160":
                                        iRev2typ = 24576; break;
                                    case "170":
                                        iRev2typ = 28672; break;
                                    default:
                                        iRev2typ = 0; break;
                                }

                                if (iRev2typ > 0)
                                {
                                    int.TryParse(sNum.Substring(3, 3), out iPocet);
                                    // A zero or unparsable count leaves sPocet at "0000", which
                                    // fails the check below.
                                    if (iPocet > 0)
                                    {
                                        iPocet = iRev2typ + iPocet;
                                        sPocet = iPocet.ToString("D");
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ZakladniFce.HlaseniMBoxError(ex.Message);
            }

            // Parses the decimal count from whichever branch ran; a non-numeric serial yields 0.
            int.TryParse(sPocet, out iPocet);

            // Counts below 100 are rejected along with an empty prefix.
            if (sPrefix != "" && iPocet >= 100)
            {
                // The decimal count is written as four hex digits: MDtest serial "1234" gives
                // "MD04D2".
                sCode1 = sPrefix + iPocet.ToString("X4");
                message = Encoding.ASCII.GetBytes(sCode1 + AktivMask);
                hash = shaM.ComputeHash(message);
                // Builds the suffix exactly as btnOK_Click verifies it, so a loaded code always
                // passes that check while it keeps 10 characters.
                tbAktivKod.Text = sCode1 + hash[hash.Length - 1].ToString("X2") + hash[hash.Length - 2].ToString("X2");
                lbAktivKodLoad.Visible = true;

                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoAktivaceLoad, device.DevName, device.DevSerialNumber);
            }
            else ZakladniFce.HlaseniMBoxError(Texty.MsgErrAktivaceLoad);
        }
    }
}

/*
 * Sends the appliances picked in the tree to a measuring instrument. On load the selected nodes
 * become a list of appliances, the serial ports are listed and the last used instrument is
 * restored. Pressing send stores the chosen instrument, interface and port in NastaveniComm, hands
 * the list to an IKomunikace object and starts thread T. That thread connects, links, sets the
 * time, erases the instrument memory and sends the data. The worker touches controls only through
 * BeginInvoke, and the form will not close while T is alive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Communication;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;

namespace NortaTor
{
    /// <summary>
    /// Odeslani vybranych spotrebicu (IdText a sekvence mereni) do pristroje. Pristroj a port se
    /// vybiraji jako ve formulari stahovani (nastaveni NastaveniComm).
    /// </summary>
    public partial class frmSendData : Form
    {
        /// <summary>
        /// Set by the caller before the form is shown: Load reads IsDEMO, VybraneUzly and Sql, and
        /// the worker passes Zakaznik and Umisteni to SendDB.
        /// </summary>
        public bool IsDEMO;
        public List<TreeNode> VybraneUzly = new List<TreeNode>();
        public SQL Sql;
        public string Zakaznik = "";
        public string Umisteni = "";

        /// <summary>
        /// Replaced in Load. The same list object is handed to the instrument, and its Count is
        /// reported when the transfer succeeds.
        /// </summary>
        private List<Spotrebic> SeznamSpotrebicu = new List<Spotrebic>();
        /// <summary>
        /// Thread of the last send. FormClosing checks it, and it stays null until the first send.
        /// </summary>
        private Thread T;

        /// <summary>Kapacita pameti podle nazvu pristroje (hlaseni MsgErrDeviceMaxMemory).</summary>
        private static readonly Dictionary<string, int> MaxPocet = new Dictionary<string, int> { { "REVEXmax", 16000 }, { "MDtest", 4000 }, { "REVEXprofi", 2047 }, { "REVEXprofi II", 48000 } };

        public frmSendData()
        {
            InitializeComponent();
            Font = SystemFonts.IconTitleFont;
        }

        private void frmSendData_Load(object sender, EventArgs e)
        {
            // Archivovane spotrebice se neposilaji; demoverze posle nejvyse 20 spotrebicu.
            SeznamSpotrebicu = new VybranePolozky(VybraneUzly, Sql, false, false, false, IsDEMO).SeznamSpotrebicu;
            lbPocet.Text = Texty.StrSpotrebic + ": " + SeznamSpotrebicu.Count;
            // The port list is filled before the instrument is chosen, so the saved port the
            // choice brings in can match a listed item.
            btnAktualizovatCOM_Click(null, null);
            cbVyberPristroje.Text = NastaveniComm.GetLastDevice();
            // A saved name that matches no item leaves the selection at -1, so the first
            // instrument is picked instead.
            if (cbVyberPristroje.SelectedIndex < 0) cbVyberPristroje.SelectedIndex = 0;
        }

        private void frmSendData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Behem odesilani okno nejde zavrit.
            if (T != null && T.IsAlive) e.Cancel = true;
        }

        private void btnAktualizovatCOM_Click(object sender, EventArgs e)
        {
            cbVyberCOM.Items.Clear();
            cbVyberCOM.Items.AddRange(Prenos.NajdiCOMporty().ToArray());
        }

        private void cbVyberPristroje_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A name matched by no case keeps these defaults: USB and no port.
            string rozhrani = "USB", port = "";
            switch (cbVyberPristroje.Text)
            {
                case "REVEXmax": rozhrani = NastaveniComm.GetREVEXmax_interface(); port = NastaveniComm.GetREVEXmax_COM(); break;
                case "REVEXprofi (II)": rozhrani = NastaveniComm.GetREVEXprofi_interface(); port = NastaveniComm.GetREVEXprofi_COM(); break;
                case "MDtest": rozhrani = NastaveniComm.GetMDtest_interface(); port = NastaveniComm.GetMDtest_COM(); break;
            }
            // Any stored interface other than COM is shown as USB.
            rbCOM.Checked = rozhrani == "COM";
            rbUSB.Checked = rozhrani != "COM";
            cbVyberCOM.Text = port;
        }

        private void btnOdeslat_Click(object sender, EventArgs e)
        {
            // With USB the port stays empty, so the instrument's saved port is left unchanged
            // below and Pripojit gets an empty string.
            string port = rbCOM.Checked ? cbVyberCOM.Text : "";
            if (rbCOM.Checked && port == "")
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadatCOM);
                return;
            }
            IKomunikace pristroj;
            string rozhrani = rbCOM.Checked ? "COM" : "USB";
            switch (cbVyberPristroje.Text)
            {
                case "REVEXmax":
                    pristroj = new REVEXmax();
                    NastaveniComm.SetREVEXmax_interface(rozhrani);
                    if (port != "") NastaveniComm.SetREVEXmax_COM(port);
                    break;
                case "REVEXprofi (II)":
                    pristroj = new REVEXprofi();
                    NastaveniComm.SetREVEXprofi_interface(rozhrani);
                    if (port != "") NastaveniComm.SetREVEXprofi_COM(port);
                    break;
                // Every name other than the two matched above, including an empty one, gets this
                // instrument type.
                default:
                    pristroj = new MDtest();
                    NastaveniComm.SetMDtest_interface(rozhrani);
                    if (port != "") NastaveniComm.SetMDtest_COM(port);
                    break;
            }
            // The settings are saved before the transfer starts, so the choice is kept even when
            // sending fails.
            NastaveniComm.SetLastDevice(cbVyberPristroje.Text);
            NastaveniComm.Save();

            pristroj.SendSeznamSpotrebicu = SeznamSpotrebicu;
            // The handler may run on thread T, so it posts to the UI thread. Value is capped at
            // celkem because a value above Maximum would throw.
            pristroj.ChangeProgress += (aktualni, celkem) => BeginInvoke((Action)(() =>
            {
                progressBar1.Maximum = celkem;
                progressBar1.Value = Math.Min(aktualni, celkem);
            }));
            // The worker turns the button back on as its last step, so no second send can start
            // while one runs.
            btnOdeslat.Enabled = false;
            lbPopis.Text = Texty.StrKomPripojeniPristroje;
            // The name is read here on the UI thread and passed in, so the worker never reads the
            // combo box.
            string nazev = cbVyberPristroje.Text;
            // The worker takes this thread's UI culture, so culture-dependent text it produces
            // matches the form.
            T = new Thread(() => Odeslat(pristroj, port, nazev)) { CurrentUICulture = Thread.CurrentThread.CurrentUICulture };
            T.Start();
        }

        /// <summary>
        /// Pripojeni, link, cas, smazani pameti a odeslani; bezi ve vlakne T.
        /// </summary>
        private void Odeslat(IKomunikace pristroj, string port, string nazev)
        {
            // parametr holds the instrument name unless sending fails. chyba stays null only if
            // every step succeeded.
            string chyba = null, parametr = nazev;
            // Each step runs only if the previous one succeeded, and the first failure decides the
            // message.
            if (!pristroj.Pripojit(port)) chyba = Texty.MsgErrDeviceConnect;
            else if (!pristroj.Link()) chyba = Texty.MsgErrDeviceTimeout;
            else
            {
                pristroj.SynchronizeTime();
                Popis(Texty.StrKomMazuPametPristroje);
                if (!pristroj.EraseMemory()) chyba = Texty.MsgErrDeviceMazaniPameti;
                else
                {
                    Popis(Texty.StrKomOdesilamData);
                    if (!pristroj.SendDB(Zakaznik, Umisteni))
                    {
                        chyba = pristroj.MemoryOverflow ? Texty.MsgErrDeviceMaxMemory : Texty.MsgErrDeviceSendData;
                        // A DevName found in MaxPocet gives its capacity, for example 4000. A name
                        // not listed leaves max at 0, so "0" is passed. This happens also when the
                        // failure is not an overflow.
                        MaxPocet.TryGetValue(pristroj.DevName, out int max);
                        parametr = max.ToString();
                    }
                }
            }
            if (chyba != null)
            {
                // Odpojit is called only on this failure path.
                pristroj.Odpojit();
                Logger.Inst().LogError("Send data: " + chyba);
                ZakladniFce.HlaseniMBoxError(chyba, parametr);
            }
            else
            {
                Logger.Inst().LogInfo("Send data OK");
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoPrenosDokonceny, SeznamSpotrebicu.Count.ToString());
            }
            // Both the status text and the button change go through BeginInvoke because this
            // method runs on thread T.
            Popis("");
            BeginInvoke((Action)(() => btnOdeslat.Enabled = true));
        }

        private void Popis(string text)
        {
            // BeginInvoke queues the change without waiting, so the worker is never blocked by the
            // UI thread.
            BeginInvoke((Action)(() => lbPopis.Text = text));
        }
    }
}

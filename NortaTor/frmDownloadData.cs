/*
 * Lets the user choose a measuring device and port, downloads the device's stored test records on
 * a worker thread, shows them in a grid for review and editing, and writes them to a
 * semicolon-separated CSV file, either to save them or to merge them. MenuDownload_Click checks
 * the choice, then connects and links the device on the UI thread, and starts DownloadDataVlakno.
 * That method reads the device memory and hands the result back to DekodovaniDat through
 * BeginInvoke. SeznamMereni is the master list: VyplnitTabulkuSpotrebicu rebuilds dsDownload from
 * it and numbers the rows from 1, and every edit, bulk change and delete finds its record as Index
 * minus 1. UkoncitDotaz decides whether closing asks before records that were not exported are
 * discarded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using Communication;
using DataLayer;
using DataLayer.Funkce;

namespace NortaTor
{
    public partial class frmDownloadData : Form
    {
        /// <summary>
        /// Communication object for the chosen device. MenuDownload_Click replaces it on each
        /// download, the worker thread then uses it for reading, and DekodovaniDat uses it for
        /// decoding. Its DevName, DevVersion and DevSerialNumber feed the device labels, the status
        /// bar and the packet log.
        /// </summary>
        IKomunikace Pristroj;
        /// <summary>
        /// Set to true only when DekodovaniDat has filled the list. It is cleared when a new
        /// download starts and after a successful export, so closing then goes ahead without the
        /// question.
        /// </summary>
        Boolean UkoncitDotaz = false;       // proměnná pro uživatelský dotaz při uzavření okna

        /// <summary>
        /// Created unstarted in the Load handler, so it is never null. An unstarted thread reports
        /// IsAlive as false, which lets the form close before any download has run.
        /// </summary>
        Thread T;                           // Vlákno pro stahování dat z přístroje

        /// <summary>
        /// Assigned only after a merge export has written its file, just before the form closes
        /// itself. It stays empty when the form is closed any other way.
        /// </summary>
        public String TempCSV = "";         // Cesta k docasnemu CSV souboru pri volbe slouceni dat (MenuSloucitData)


        /// <summary>
        /// Restores the window from the application settings. The designer also binds the saved
        /// location to the Location property, so the setting is written back whenever the window
        /// moves.
        /// </summary>
        private void SettingsLoad()
        {
            this.Location = Properties.Settings.Default.DwnlWindowLocation; // Restore screen position
            // Example: a saved X of -1920 or 1600 puts the window back at (10, 10), while 1200 is
            // kept. The Y coordinate is not checked.
            if (Math.Abs(this.Location.X) > 1500)
                this.Location = new Point(10, 10);              // Kdyby spadlo mimo monitor na U13-T
            // A saved Minimized state is ignored so the window never opens hidden in the taskbar;
            // the form keeps its current state instead.
            if (Properties.Settings.Default.DwnlWindowState != FormWindowState.Minimized) // Min not allowed
                this.WindowState = Properties.Settings.Default.DwnlWindowState; // Restore screen state
            this.Size = Properties.Settings.Default.DwnlWindowSize;        // Restore defined size
        }

        /// <summary>
        /// Writes the state and size and then saves the settings file. The location needs no line
        /// here because its data binding updates the setting on every change.
        /// </summary>
        private void SettingsSave()
        {
            // Stored as it is, so a minimized state can be saved; SettingsLoad then skips it on
            // the next start.
            Properties.Settings.Default.DwnlWindowState = this.WindowState;
            //Store position variable into application config file
            Properties.Settings.Default.DwnlWindowSize = this.Size;        // Store defined size
            // Save settings
            Properties.Settings.Default.Save();
        }



        /// <summary>
        /// Builds the form, follows the system icon font and DPI, and hooks the static preference
        /// event that OdpojitSystemEvents_FormClosing releases later.
        /// </summary>
        public frmDownloadData()
        {
            InitializeComponent();

            // Set after InitializeComponent so that it replaces the font from the designer
            // resources.
            this.Font = SystemFonts.IconTitleFont;

            // SystemEvents is static, so this subscription keeps a reference to the form until it
            // is removed when the form closes.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
            // Added after InitializeComponent has hooked frmDownloadData_FormClosing, so this
            // handler runs second and sees whether the first one cancelled the close.
            FormClosing += OdpojitSystemEvents_FormClosing;

            /* Automaticky řeší obrázky komponent na formu adekvátně DPI.
             * Jestliže form obsahuje MenuStrip, obrázky v něm se nemění (nejsou v obecném seznamu formu). Tak je nutno přidat odkaz na MenuStrip
             */
            HighDpiHelper.AdjustControlImagesDpiScale(this);
            HighDpiHelper.AdjustControlImagesDpiScale(this, menuStrip1);

            // Aktivace DoubleBuffered pro datagridview - menší blikání při ovládání
            dgvSpotrebic.DoubleBuffered(true);
            dgvMereni.DoubleBuffered(true);

        }
        /// <summary>
        /// Applies the icon title font again when the user changes window metrics, so the form
        /// follows the system setting while it is open.
        /// </summary>
        private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window)
            {
                this.Font = SystemFonts.IconTitleFont;
            }
        }
        private void OdpojitSystemEvents_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing with a new delegate works because delegates compare equal by target and
            // method. A cancelled close keeps the handler.
            if (!e.Cancel)
                Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
        }






        /// <summary>
        /// Master list of downloaded records in display order. A grid row's Index value minus 1 is
        /// its position here, so every change to the list must be followed by
        /// VyplnitTabulkuSpotrebicu, or by a matching in-place update, to keep that mapping.
        /// </summary>
        List<ZaznamDownl> SeznamMereni = new List<ZaznamDownl>();

        /// <summary>
        /// Prepares the form. Everything that needs data is disabled, the port list and the last
        /// device are restored, and the technician, extra-device and result combo boxes are filled
        /// from the profile.
        /// </summary>
        private void frmDownloadData_Load(object sender, EventArgs e)
        {
            // Nastavení formu 
            SettingsLoad();
            // Nothing is loaded yet, so the grids, edit panel, bulk change and export menus stay
            // disabled until DekodovaniDat finds records.
            NastavEnableObjektu(false);
            // Placeholder thread that is never started; MenuDownload_Click replaces it with a new
            // thread for each download.
            T = new Thread(new ThreadStart(DownloadDataVlakno));
            // Called directly with null arguments just to fill the port list; the handler uses
            // neither argument.
            btnAktualizovatCOM_Click(null, null);

            // Nastaveni poslednho pristroje a zatrhavatka
            chbDownloadAll.Checked = NastaveniComm.GetDownloadAll();
            // Setting Text to a listed device selects it and fires
            // cbVyberPristroje_SelectedIndexChanged, which sets up the port group for that device.
            cbVyberPristroje.Text = NastaveniComm.GetLastDevice();
            // When the saved name matched no item, the first device is selected, which also fires
            // the selection handler.
            if (cbVyberPristroje.Text == "") cbVyberPristroje.SelectedIndex = 0;

            // Zpracování jména technika
            foreach (TTechnik technik in XML.NactiXMLProfil().SeznamTechniku)
                if (!technik.NotShow)
                    cbVyberTechnika.Items.Add(technik.Surname + " " + technik.Name + ", " + technik.Licence);
            // With exactly one visible technician that technician is preselected. Otherwise the
            // user must choose one, and the export refuses to run without a choice.
            if (cbVyberTechnika.Items.Count == 1)
                cbVyberTechnika.SelectedIndex = 0;



            // Zpracování jména přístroje
            foreach (TPristroj P in XML.NactiXMLProfil().SeznamPristroju)
                cbDevNextVyber.Items.Add(P.Name + " " + P.SerialNumber);


            // Změna šířky boxů s technikem a přístrojem pro ovládání celého textu formou stringu
            ZmenitVelikostComboBox(cbVyberTechnika);
            // Each drop-down is widened only after its items are added, because its width is
            // measured from those items.
            ZmenitVelikostComboBox(cbDevNextVyber);

            // Doplňuje tabulku s výsledky zkoušek
            cbResultTotal.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbResultVisual.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbResultFunct.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbResultMeas.Items.AddRange(ZakladniFce.PolozkyResultOther());
            // Doplňuje tabulku pro hromadnou změnu 
            cbResultMulti.Items.AddRange(ZakladniFce.PolozkyResultOther());
            // The bulk result starts on the first item, so btnZmenaMulti has a value to apply from
            // the start.
            cbResultMulti.SelectedIndex = 0;
        }

        /// <summary>Ukonční procedury - uchování okna</summary>
        private void frmDownloadData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved before the checks below, so even a close that is cancelled stores
            // the window state and size.
            SettingsSave();

            // While the worker is still downloading, closing is refused without a message. This
            // covers Escape and the Close menu item too.
            if (T.IsAlive)
            {
                e.Cancel = true;
                return;
            }

            // Asks only after a download whose records have not been exported since.
            if (UkoncitDotaz)
            {
                if (ZakladniFce.HlaseniMBoxQuestion(MessageBoxButtons.YesNo, Texty.MsgQueDownloadData) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }


                // === Uvolňování paaměti pomocí DataSet ===
                dgvSpotrebic.DataSource = null;
                // The grid was detached first so it no longer refers to the table being cleared
                // and disposed; DoEvents lets queued window messages run between the steps.
                dsDownload.Clear();
                Application.DoEvents();
                dsDownload.Dispose();
                Application.DoEvents();
                // A fresh empty data set replaces the disposed one, so the field never points at a
                // disposed object.
                dsDownload = new DataSetDownload();
                Application.DoEvents();
                // === Konec uvolňování pameti ===
            }
        }

        /// <summary>
        /// Escape closes the form from any control. The close still runs through the closing
        /// handlers, so it can be refused or asked about.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Uzavření této obrazovky klávesou ESC
            if (keyData == Keys.Escape)
            {
                Close();
                // Returning true marks the key as handled, so no control receives it as well.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Změna velikosti šířky comboboxu s texty u výběru spotřebiče
        /// </summary>
        /// <param name="sender"></param>
        private void ZmenitVelikostComboBox(Object sender)
        {
            // Widens the drop-down list, not the box itself, to the widest item text so that long
            // technician or device entries show in full. The width only grows and never shrinks.
            ComboBox cb = (ComboBox)sender;
            var maxWidth = cb.DropDownWidth; // Initial width

            // eg: 150
            var tmpWidth = 0;
            // A Graphics object of the combo box is needed so each text is measured in the box's
            // own font; it is disposed at the end.
            var gfx = cb.CreateGraphics();
            var fnt = cb.Font;

            // = 16
            var vertScrBarWidth =
                (cb.Items.Count > cb.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            // Select the text with horizontal scroll
            foreach (string s in cb.Items)
            {
                // eg: 430 + 16
                tmpWidth = ((int)gfx.MeasureString(s, fnt).Width) + vertScrBarWidth;
                // Example: with a starting width of 150, an item 430 px wide and a 16 px scroll
                // bar, the width ends at 446. If no item is wider than 150, the width stays 150.
                if (maxWidth < tmpWidth)
                    maxWidth = tmpWidth;
            }
            cb.DropDownWidth = maxWidth;
            gfx.Dispose();
        }


        /// <summary>Výběr přístroje - nastavení komunikačního rozhraní</summary>
        private void cbVyberPristroje_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Zaktualizování portu, který je přiřazen k přístroji
            btnAktualizovatCOM_Click(null, null);
            // The port list was refreshed just above so that the saved port of the newly chosen
            // device is preselected. Each known device then shows the port group, and only the
            // default case hides it again.
            gbVyberPortu.Visible = true;

            // Compares with the exact texts of the device combo box items, which come from
            // resources. An item text that matches no case falls to the default case and hides the
            // port group.
            switch (cbVyberPristroje.Text)
            {
                // For each device that offers both links, the saved interface checks its radio
                // button, which fires Zmena_komunikace. A missing or unknown saved value falls
                // back to USB.
                case "REVEXmax":
                    rbUSB.Visible = true;
                    switch (NastaveniComm.GetREVEXmax_interface())
                    {
                        case "COM": rbCOM.Checked = true; break;
                        case "USB": default: rbUSB.Checked = true; break;
                    }
                    break;

                case "REVEXprofi (II)":
                    rbUSB.Visible = true;
                    switch (NastaveniComm.GetREVEXprofi_interface())
                    {
                        case "COM": rbCOM.Checked = true; break;
                        case "USB": default: rbUSB.Checked = true; break;
                    }
                    break;

                case "QUAVOTIX 2051":
                    // QUAVOTIX 2051 has only COM, so the USB option is hidden and COM forced.
                    rbUSB.Visible = false;         // USB komunikace není možná
                    // Checking COM also unchecks the hidden USB button and enables the port list
                    // through Zmena_komunikace.
                    rbCOM.Checked = true;          // COM
                    break;

                case "MDtest":
                    rbUSB.Visible = true;
                    switch (NastaveniComm.GetMDtest_interface())
                    {
                        case "COM": rbCOM.Checked = true; break;
                        case "USB": default: rbUSB.Checked = true; break;
                    }
                    break;

                default:
                    // An unknown or empty device text gets no port choice, and MenuDownload_Click
                    // does not connect for it either.
                    gbVyberPortu.Visible = false;
                    break;
            }



        }


        /// <summary>Akce po zmáčknutí stahování dat</summary>
        private void MenuDownload_Click(object sender, EventArgs e)
        {
            // Port passed to Pripojit; it stays empty for a USB link.
            String PrijatyPort = "";

            UkoncitDotaz = false;                  // Pokud začne stahování dat, nevyptávat se při ukoncování

            // Vyčištění polí o připojeném přístroj
            lbDevName.Text = "- - - - -";
            // Dashes mark unknown values. They remain when no profile device matches the serial
            // number below, and the export writes them as they are.
            lbDevSerialNumber.Text = "- - - - -";
            lbDevCalibration.Text = "- - - - -";
            lbDevValidity.Text = "- - - - -";

            // Výběr přes třídu dle přístroje
            switch (cbVyberPristroje.Text)
            {
                // Each device case checks that a port is chosen when COM is selected, creates its
                // communication class and stores the port and interface for the next session. A
                // USB choice passes an empty port.
                case "REVEXmax":
                    if ((cbVyberCOM.Text == "") && rbCOM.Checked)
                    {
                        ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadatCOM);
                        return;
                    }
                    Pristroj = new REVEXmax();               // Komunikační třída vytvořena

                    // The chosen port is stored even when USB is selected, so switching back to
                    // COM later offers it again.
                    if (cbVyberCOM.Text != "")
                        NastaveniComm.SetREVEXmax_COM(cbVyberCOM.Text);
                    if (rbCOM.Checked)
                    {
                        PrijatyPort = cbVyberCOM.Text;
                        NastaveniComm.SetREVEXmax_interface("COM");
                    }
                    else
                    {
                        PrijatyPort = "";
                        NastaveniComm.SetREVEXmax_interface("USB");
                    }
                    break;

                case "REVEXprofi (II)":
                    if ((cbVyberCOM.Text == "") && rbCOM.Checked)
                    {
                        ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadatCOM);
                        return;
                    }
                    Pristroj = new REVEXprofi();             // Komunikační třída vytvořena

                    if (cbVyberCOM.Text != "")
                        NastaveniComm.SetREVEXprofi_COM(cbVyberCOM.Text);
                    if (rbCOM.Checked)
                    {
                        PrijatyPort = cbVyberCOM.Text;
                        NastaveniComm.SetREVEXprofi_interface("COM");
                    }
                    else
                    {
                        PrijatyPort = "";
                        NastaveniComm.SetREVEXprofi_interface("USB");
                    }
                    break;

                case "QUAVOTIX 2051":
                    // QUAVOTIX 2051 has only a COM link, so a port is always required.
                    PrijatyPort = cbVyberCOM.Text;
                    if (PrijatyPort == "")
                    {
                        ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadatCOM);
                        return;
                    }
                    Pristroj = new QUAVOTIX2051();              // Komunikační třída vytvořena
                    if (cbVyberCOM.Text != "")
                        NastaveniComm.SetQUAVOTIX2051_COM(cbVyberCOM.Text);
                    break;

                case "MDtest":
                    if ((cbVyberCOM.Text == "") && rbCOM.Checked)
                    {
                        ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadatCOM);
                        return;
                    }
                    Pristroj = new MDtest();               // Komunikační třída vytvořena

                    if (cbVyberCOM.Text != "")
                        NastaveniComm.SetMDtest_COM(cbVyberCOM.Text);
                    if (rbCOM.Checked)
                    {
                        PrijatyPort = cbVyberCOM.Text;
                        NastaveniComm.SetMDtest_interface("COM");
                    }
                    else
                    {
                        PrijatyPort = "";
                        NastaveniComm.SetMDtest_interface("USB");
                    }
                    break;

                // No device selected: the user is told, and nothing is saved or connected.
                case "":
                    ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoVybratPristroj);
                    return;

                default:
                    // An unknown device text leaves the form as it is, without a message.
                    return;
            }

            // Uloží poslední výběr zařízení + Dowload All
            NastaveniComm.SetLastDevice(cbVyberPristroje.Text);
            NastaveniComm.SetDownloadAll(chbDownloadAll.Checked);
            // Settings are saved only after the device and port have passed the checks above.
            NastaveniComm.Save();

            // Zobrazová informační ukazatele a připojuje se k portu COM, kde se nachází přístroj


            lbPopis.Text = Texty.StrKomPripojeniPristroje;
            lbPristroj.Text = "- - - - -";
            lbPocetSpotrebicuCount.Text = "---";
            progressBar1.Style = ProgressBarStyle.Marquee;
            // The progress bar and description replace the work area, and the menu is disabled, so
            // no second download can start while this one runs.
            NastavViditelnostObjektu(false);
            dgvMereni.Rows.Clear();
            // Lets the hidden controls and the marquee repaint before the blocking connect below.
            Application.DoEvents();

            Logger.Inst().LogInfo("Connect to the device " + cbVyberPristroje.Text);
            try
            {
                // Pripojit and Link run on the UI thread; only the memory read moves to the
                // worker.
                if (!Pristroj.Pripojit(PrijatyPort))       // Začne komunikaci s přístrojem
                {
                    // Disconnects even after a failed connect, then UkonceniError brings the work
                    // area back.
                    Pristroj.Odpojit();
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrDeviceConnect, cbVyberPristroje.Text);
                    UkonceniError();
                    return;
                }
            }
            catch (Exception ex)
            {
                // An exception while connecting shows the general error and then the exception
                // details, and it restores the form in the same way.
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrDeviceConnect, cbVyberPristroje.Text);
                ZakladniFce.HlaseniMBoxError(ex.ToString());
                Logger.Inst().LogError(ex.Message);
                UkonceniError();
                return;
            }

            // A failed Link is reported as a timeout.
            if (!Pristroj.Link())                           // Pokusí se o link přes třídu rodiče
            {
                Pristroj.Odpojit();
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrDeviceTimeout, cbVyberPristroje.Text);
                UkonceniError();
                return;
            }

            // QUAVOTIX 2051 - ruční výběr přístroje ze seznamu
            if (cbVyberPristroje.Text == "QUAVOTIX 2051")
            {
                // Formulař, kde se hledá přístroj dle komunikačního čísla
                using frmQUAVOTIX2051 vyber = new frmQUAVOTIX2051();
                // Modal list in which the user picks the profile device. SelIndex is an index into
                // the profile's device list, and -1 means that nothing was chosen.
                vyber.ShowDialog();

                // Očištění a zápis dat do vedlejšího okna
                if (vyber.SelIndex != -1)
                {
                    // The name comes from the device, but serial number, calibration and validity
                    // come from the chosen profile entry. The serial number is written back into
                    // Pristroj so the status bar and packet log show it.
                    lbDevName.Text = Pristroj.DevName;
                    lbDevSerialNumber.Text = XML.NactiXMLProfil().SeznamPristroju[vyber.SelIndex].SerialNumber;
                    lbDevCalibration.Text = XML.NactiXMLProfil().SeznamPristroju[vyber.SelIndex].Calibration;
                    lbDevValidity.Text = XML.NactiXMLProfil().SeznamPristroju[vyber.SelIndex].Validity;
                    Pristroj.DevSerialNumber = XML.NactiXMLProfil().SeznamPristroju[vyber.SelIndex].SerialNumber;
                }

            }
            else
            {
                // Other devices report their own serial number. The first profile device with
                // exactly the same serial number supplies calibration and validity.
                lbDevName.Text = Pristroj.DevName;
                lbDevSerialNumber.Text = Pristroj.DevSerialNumber;

                // Pohledávání kalibrace dle shodného S/N
                foreach (TPristroj P in XML.NactiXMLProfil().SeznamPristroju)
                {
                    if (P.SerialNumber == Pristroj.DevSerialNumber)
                    {
                        lbDevCalibration.Text = P.Calibration;
                        lbDevValidity.Text = P.Validity;
                        break;
                    }
                }
            }

            // Example: name DEV, version 1.2 and serial 123 show as "DEV 1.2 (S/N: 123)".
            lbPristroj.Text = Pristroj.DevName + " " + Pristroj.DevVersion + " (S/N: " + Pristroj.DevSerialNumber + ")";
            lbPopis.Text = string.Format(Texty.StrStahujiData, Pristroj.DevName); 

            // Spuštění vlákna s předáním kultury
            T = new Thread(new ThreadStart(DownloadDataVlakno));
            // The worker gets the UI culture so that culture-dependent lookups on it match the UI
            // thread.
            T.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            // Returning frees the UI thread. The menu stays disabled until DekodovaniDat or
            // UkonceniError shows the work area again.
            T.Start();
            return;
        }


        #region Vlákno pro stahování dat z přístroje
        /// <summary>
        /// Vykonává vlastní proces stahování dat z přístroje 
        /// a následné dopracování informací o přístroji
        /// </summary>
        private void DownloadDataVlakno()
        {
            // Runs on the worker thread, so it does not touch controls directly. Every UI change
            // goes back through BeginInvoke, while message boxes are shown from here. Every exit
            // path disconnects the device.
            try
            {
                // Stažení dat z přístroje
                if (!Pristroj.ReadDB())
                {
                    // A failed read tells an empty device memory, shown as information, apart from
                    // a read error.
                    Pristroj.Odpojit();
                    if (Pristroj.MemoryEmpty)
                        ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoDeviceMemoryEmpty);
                    else
                        ZakladniFce.HlaseniMBoxError(Texty.MsgErrDeviceMemory);
                    // BeginInvoke queues the reset on the UI thread and returns at once, so the
                    // worker ends without waiting for it.
                    this.BeginInvoke((Action)(() => { UkonceniError();}));
                    return;
                }


                // Packet logging has its own try, so a problem with the log file is only logged
                // and the download still completes.
                try
                {
                    // The file name holds the current year as four digits, then month, day, hour,
                    // minute and second as two digits each.
                    StreamWriter logPaketu = new StreamWriter(String.Format(ZakladniFce.GetLogsDirectory() + "download_{0:0000}-{1:00}-{2:00}_{3:00}{4:00}{5:00}.log",
                        DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second));
                    // The header lines hold the time, the device name, version and serial number,
                    // and an empty line; after them comes one line per packet.
                    logPaketu.WriteLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString());
                    logPaketu.WriteLine(Pristroj.DevName + " " + Pristroj.DevVersion + " (S/N: " + Pristroj.DevSerialNumber + ")");
                    logPaketu.WriteLine();
                    StringBuilder s = new StringBuilder();
                    // Each received packet becomes one line of two-digit hex bytes, each followed
                    // by a space; for example, bytes 10 and 255 give "0A FF ".
                    foreach (byte[] bajty in Pristroj.SeznamPaketu)
                    {
                        // One builder is reused, so it is cleared for each packet.
                        s.Clear();
                        foreach (byte b in bajty)
                            s.Append(b.ToString("X2")).Append(' ');
                        logPaketu.WriteLine(s);
                    }
                    logPaketu.Close();
                }
                catch (Exception ex) { Logger.Inst().LogError(ex.Message); }



                // Disconnects only after a successful read. The decoding that follows works on
                // data that Pristroj already holds.
                Pristroj.Odpojit();
                Logger.Inst().LogInfo("Download data OK");

                // Decoding and grid filling run on the UI thread because they bind and update
                // controls.
                this.BeginInvoke((Action)(() => { DekodovaniDat();}));
            }

            catch (System.Exception ex)
            {
                // Any other failure during the read is reported as a memory error, and its message
                // is logged.
                Pristroj.Odpojit();
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrDeviceMemory);
                Logger.Inst().LogError("Download data: " + ex.Message);
                this.BeginInvoke((Action)(() => { UkonceniError();}));
                return;
            }


        }


        /// <summary>
        /// Nastavuje viditelnost objektů ve formu
        /// </summary>
        /// <param name="stav"></param>
        private void NastavViditelnostObjektu(Boolean stav)
        {
            // With false, only the progress bar and the description show, and the selectors and
            // menu are disabled during communication; true shows the work area again. Whether the
            // work controls accept input is set separately by NastavEnableObjektu.
            cbVyberPristroje.Enabled = stav;
            cbVyberTechnika.Enabled = stav;
            chbDownloadAll.Visible = stav;
            gbVyberPortu.Visible = stav;
            dgvSpotrebic.Visible = stav;
            dgvMereni.Visible = stav;
            panelEdit.Visible = stav;
            gbDevice.Visible = stav;
            gbHromadnaZmena.Visible = stav;
            menuStrip1.Enabled = stav;
            progressBar1.Visible = !stav;
            lbPopis.Visible = !stav;
            // DoEvents repaints at once, because the connect that follows blocks the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Nastavuje povolení ostatních objektů ve formu
        /// </summary>
        /// <param name="stav"></param>
        private void NastavEnableObjektu(Boolean stav)
        {
            // Turns on or off the parts that need downloaded records. The download menu item and
            // the device selection are not touched.
            gbDevice.Enabled = stav;
            gbHromadnaZmena.Enabled = stav;
            panelEdit.Enabled = stav;
            dgvSpotrebic.Enabled = stav;
            dgvMereni.Enabled = stav;
            MenuDelete.Enabled = stav;
            MenuSloucitData.Enabled = stav;
            MenuExportCSV.Enabled = stav;
        }

        /// <summary>
        /// Pokud nastane chyba při komunikaci s přístrojem, upraví okno do výchozího stavu
        /// </summary>
        private void UkonceniError()
        {
            // Leaves the form as it was after Load: count 0, empty grids, record controls disabled
            // and the selectors visible again, so the user can retry.
            lbPocetSpotrebicuCount.Text = "0";
            dgvSpotrebic.DataSource = null;
            dgvMereni.Rows.Clear();
            NastavEnableObjektu(false);
            NastavViditelnostObjektu(true);
            dgvSpotrebic.Focus();
        }



        private void DekodovaniDat()
        {
            // Holds the unfiltered decode result when only complete records are kept.
            List<ZaznamDownl> vsechnyZaznamy = new List<ZaznamDownl>();   // Temp položky pro filtraci dat
            lbPopis.Text = Texty.StrDekodujiData;


            // Stažení všech dat NEBO stažení jen kompletních záznamů
            if (chbDownloadAll.Checked)
                this.SeznamMereni = Pristroj.DatabazeDekodovani();
            else
            {
                // Without "download all", records whose total result is 2 are dropped. The export
                // writes that code as N/A, and the grid shows no date for it.
                vsechnyZaznamy = Pristroj.DatabazeDekodovani();
                this.SeznamMereni = new List<ZaznamDownl>();

                foreach (ZaznamDownl Z in vsechnyZaznamy)
                    if (Z.ResultTotal != 2)
                        this.SeznamMereni.Add(Z);
            }

            // Setřídění seznamu podle času
            this.SeznamMereni.Sort(new ZaznamDownl.TrideniDownload());

            // Records are sorted before the table is built, because the table numbers its rows in
            // list order and the Index column must match list positions.
            Application.DoEvents();
            VyplnitTabulkuSpotrebicu();

            // An empty result keeps the record controls disabled. VyplnitTabulkuSpotrebicu has
            // already set the panel and menus from the row count.
            if (this.SeznamMereni.Count > 0)
                NastavEnableObjektu(true);
            else
                NastavEnableObjektu(false);

            // From here on, closing asks before the new records are thrown away.
            UkoncitDotaz = true;
            NastavViditelnostObjektu(true);

            dgvMereni.PerformLayout();              // Překreslení objektů --> jinak na některých systémech jsou zobrazeny tčké ramenou

            dgvSpotrebic.Focus();
            dgvSpotrebic.PerformLayout();           // Překreslení objektů --> jinak na některých systémech jsou zobrazeny tčké ramenou
        }




        /// <summary>
        /// Naplní dsDownload data
        /// </summary>
        public void VyplnitTabulkuSpotrebicu()
        {
            // Rebuilds the whole table from SeznamMereni, so it also renumbers Index from 1 after
            // deletes. It is called after a download, a bulk change and a delete, while
            // btnUlozit_Click patches its single row in place.
            Int32 index = 0;


            /* Tohle musím udělat pouze proto, že jsou zde natahovány obrázky 
             * z resource bez předání označení (že se nechci dívat po verzi 125%, ale že je to ze standartních obrázků 100%
             * S obrázky je to tedy pouze zatíženíštěstí. Je to pouze kvůli kontrole DPI, ale i kdy to má tuhle daň*/
            dgvSpotrebic.DataSource = null;

            // Uvolnění pameti pro DataSet
            dsDownload.Clear();
            // The old table is detached, cleared and disposed before a new data set is created, as
            // in the closing handler.
            Application.DoEvents();
            dsDownload.Dispose();
            Application.DoEvents();
            dsDownload = new DataSetDownload();
            Application.DoEvents();

            // One image per result code, sized for the form's DPI. The codes index this list
            // directly; for example, code 2 takes the third image.
            List<Byte[]> obrazek = new List<byte[]>(ZakladniFce.VysledekZkouskyByteNepruhledny(HighDpiHelper.AdjustControlGetDpiScale(this))); // Předáno detail dpi    






            DataSetDownload.DOWNLOADRow R;


            foreach (ZaznamDownl mereni in SeznamMereni)
            {
                // Index counts from 1 in list order, so row n stands for SeznamMereni[n - 1].
                index++;
                R = dsDownload.DOWNLOAD.NewDOWNLOADRow();
                R.Index = index;
                R.IdText = mereni.IdText;

                // A total result of 2 shows no date, as in the CSV export.
                if (mereni.ResultTotal != 2)
                    R.Date = mereni.Date.ToShortDateString();
                else
                    R.Date = "";

                R.Time = mereni.Time;
                R.ResultTotalText = ZakladniFce.VysledekZkouskyText(mereni.ResultTotal);
                R.ResultVisualText = ZakladniFce.VysledekZkouskyText(mereni.ResultVisual);
                R.ResultFunctText = ZakladniFce.VysledekZkouskyText(mereni.ResultFunct);
                R.ResultMeasText = ZakladniFce.VysledekZkouskyText(mereni.ResultMeas);

                R.ResultTotalImg = obrazek[mereni.ResultTotal];
                R.ResultVisualImg = obrazek[mereni.ResultVisual];
                R.ResultFunctImg = obrazek[mereni.ResultFunct];
                R.ResultMeasImg = obrazek[mereni.ResultMeas];
                dsDownload.DOWNLOAD.AddDOWNLOADRow(R);
            }

            // Setřídění tabulky wjak to má bejt ve form
            index = 0;
            dsDownload.DOWNLOAD.IndexColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.IdTextColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.DateColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.TimeColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.ResultTotalImgColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.ResultTotalTextColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.ResultVisualImgColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.ResultVisualTextColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.ResultFunctImgColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.ResultFunctTextColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.ResultMeasImgColumn.SetOrdinal(index++);
            dsDownload.DOWNLOAD.ResultMeasTextColumn.SetOrdinal(index++);



            // Nastavení políček : šířky čis hodnoty (0,4 = 40%), titulě v tabulce
            dgvSpotrebic.DataSource = dsDownload.DOWNLOAD;
            // Columns are looked up by the table's column names, so a renamed table column makes
            // these lines fail.
            dgvSpotrebic.Columns["Index"].HeaderText = "Index";
            dgvSpotrebic.Columns["IdText"].HeaderText = Texty.StrIdText;
            dgvSpotrebic.Columns["Date"].HeaderText = Texty.StrDate;
            dgvSpotrebic.Columns["Time"].HeaderText = Texty.StrTime;
            dgvSpotrebic.Columns["ResultTotalImg"].HeaderText = "-";
            dgvSpotrebic.Columns["ResultTotalText"].HeaderText = Texty.StrResultTotal;
            dgvSpotrebic.Columns["ResultVisualImg"].HeaderText = "-";
            dgvSpotrebic.Columns["ResultVisualText"].HeaderText = Texty.StrResultVisual;
            dgvSpotrebic.Columns["ResultFunctImg"].HeaderText = "-";
            dgvSpotrebic.Columns["ResultFunctText"].HeaderText = Texty.StrResultFunct;
            dgvSpotrebic.Columns["ResultMeasImg"].HeaderText = "-";
            dgvSpotrebic.Columns["ResultMeasText"].HeaderText = Texty.StrResultMeas;

            // VELIKOSTI SLOUPCŮ V % - Velikost dat v % (navaďuje ještě šířka samotná, stačí na max. stanovit)
            dgvSpotrebic.Columns["Index"].FillWeight = 40;
            // In Fill mode, each width is a share of the total weight. IdText keeps the default of
            // 100, so the total is 760: Index gets 40/760, about 5 % of the width, and
            // ResultTotalText gets 120/760, about 16 %.
            dgvSpotrebic.Columns["Date"].FillWeight = 70;
            dgvSpotrebic.Columns["Time"].FillWeight = 50;
            dgvSpotrebic.Columns["ResultTotalImg"].FillWeight = 20;
            dgvSpotrebic.Columns["ResultVisualImg"].FillWeight = 20;
            dgvSpotrebic.Columns["ResultFunctImg"].FillWeight = 20;
            dgvSpotrebic.Columns["ResultMeasImg"].FillWeight = 20;
            dgvSpotrebic.Columns["ResultTotalText"].FillWeight = 120;
            dgvSpotrebic.Columns["ResultVisualText"].FillWeight = 100;
            dgvSpotrebic.Columns["ResultFunctText"].FillWeight = 100;
            dgvSpotrebic.Columns["ResultMeasText"].FillWeight = 100;
            dgvSpotrebic.Update();


            // Selecting the first cell selects the whole first row because the grid uses full-row
            // selection. This fires dgvSpotrebic_SelectionChanged, which fills the edit panel.
            if (dgvSpotrebic.Rows.Count > 0)
            {
                dgvSpotrebic[0, 0].Selected = true;
                panelEdit.Enabled = true;
                gbHromadnaZmena.Enabled = true;
                MenuDelete.Enabled = true;
                MenuExportCSV.Enabled = true;
                MenuSloucitData.Enabled = true;
            }
            else
            {
                panelEdit.Enabled = false;
                gbHromadnaZmena.Enabled = false;
                MenuDelete.Enabled = false;
                MenuExportCSV.Enabled = false;
                MenuSloucitData.Enabled = false;
            }

            // The row count equals the number of records, since the table holds one row per list
            // entry.
            lbPocetSpotrebicuCount.Text = dgvSpotrebic.Rows.Count.ToString();
        }
        #endregion


        #region Výběr nového spotřebiče
        /// <summary>
        /// Zobrazení podrobných informací o měření vybraného spotřebiče
        /// </summary>
        /// 
        private void dgvSpotrebic_SelectionChanged(object sender, EventArgs e)
        {
            // Fills the edit panel and the measurement grid from the record under the current row.
            // btnUlozit_Click also calls it directly with null arguments.
            ZaznamDownl zaznam = new ZaznamDownl();

            // Nastavení okna při episodickém označení 2 a více spotřebičů
            if (dgvSpotrebic.SelectedRows.Count > 1)
            {
                // With more than one row selected only the bulk change and delete apply, so
                // single-record editing is disabled.
                panelEdit.Enabled = false;
                return;
            }


            panelEdit.Enabled = true;

            // Zpracování v okamiku označení 1 spotřebiče, výběr dle daného DB
            try
            {
                // Index minus 1 gives the list position. Any failure in this block, for example
                // when the grid has no current row, is swallowed by the empty catch and leaves the
                // panel as it was.
                zaznam = SeznamMereni[int.Parse(dgvSpotrebic.CurrentRow.Cells["Index"].Value.ToString()) - 1];

                tbIdText.Text = zaznam.IdText;
                tbNote.Text = zaznam.Note;

                // Result codes are shown as the texts the result combo boxes use; btnUlozit_Click
                // turns them back into codes with VysledekZkouskyInt.
                cbResultTotal.Text = ZakladniFce.VysledekZkouskyText(zaznam.ResultTotal);
                cbResultFunct.Text = ZakladniFce.VysledekZkouskyText(zaznam.ResultFunct);
                cbResultVisual.Text = ZakladniFce.VysledekZkouskyText(zaznam.ResultVisual);
                cbResultMeas.Text = ZakladniFce.VysledekZkouskyText(zaznam.ResultMeas);

                // Date je již pouze formátu Date
                dtpDate.Value = zaznam.Date;
                tbTime.Text = zaznam.Time;

                // Only measurements that are not empty get a row, in a fixed order, labelled with
                // the record's field names.
                dgvMereni.Rows.Clear();
                // Scroll bars are switched off while the rows are added and turned back on
                // afterwards.
                dgvMereni.ScrollBars = ScrollBars.None;
                if (zaznam.Sequence != "") dgvMereni.Rows.Add(new string[] { "SEQ", zaznam.Sequence });
                if (zaznam.Rpe != "") dgvMereni.Rows.Add(new string[] { "Rpe", zaznam.Rpe });
                if (zaznam.Rpe10A != "") dgvMereni.Rows.Add(new string[] { "Rpe10A", zaznam.Rpe10A });
                if (zaznam.U10A != "") dgvMereni.Rows.Add(new string[] { "U10A", zaznam.U10A });
                if (zaznam.RisoM_PE != "") dgvMereni.Rows.Add(new string[] { "RisoM_PE", zaznam.RisoM_PE });
                if (zaznam.RisoAP_PE != "") dgvMereni.Rows.Add(new string[] { "RisoAP_PE", zaznam.RisoAP_PE });
                if (zaznam.RisoM_AP != "") dgvMereni.Rows.Add(new string[] { "RisoM_AP", zaznam.RisoM_AP });
                if (zaznam.RisoM_PE250 != "") dgvMereni.Rows.Add(new string[] { "RisoM_PE250", zaznam.RisoM_PE250 });
                if (zaznam.RisoAP_PE250 != "") dgvMereni.Rows.Add(new string[] { "RisoAP_PE250", zaznam.RisoAP_PE250 });
                if (zaznam.RisoM_AP250 != "") dgvMereni.Rows.Add(new string[] { "RisoM_AP250", zaznam.RisoM_AP250 });
                if (zaznam.RisoM_PE100 != "") dgvMereni.Rows.Add(new string[] { "RisoM_PE100", zaznam.RisoM_PE100 });
                if (zaznam.RisoM_W != "") dgvMereni.Rows.Add(new string[] { "RisoM_W", zaznam.RisoM_W });
                if (zaznam.RisoW_PE != "") dgvMereni.Rows.Add(new string[] { "RisoW_PE", zaznam.RisoW_PE });
                if (zaznam.IaltEq != "") dgvMereni.Rows.Add(new string[] { "IaltEq", zaznam.IaltEq });
                if (zaznam.IaltEqPE != "") dgvMereni.Rows.Add(new string[] { "IaltEqPE", zaznam.IaltEqPE });
                if (zaznam.IaltPat != "") dgvMereni.Rows.Add(new string[] { "IaltPat", zaznam.IaltPat });
                if (zaznam.IdirEq != "") dgvMereni.Rows.Add(new string[] { "IdirEq", zaznam.IdirEq });
                if (zaznam.IdirEqR != "") dgvMereni.Rows.Add(new string[] { "IdirEqR", zaznam.IdirEqR });
                if (zaznam.IdirEqPE != "") dgvMereni.Rows.Add(new string[] { "IdirEqPE", zaznam.IdirEqPE });
                if (zaznam.IdirEqPER != "") dgvMereni.Rows.Add(new string[] { "IdirEqPER", zaznam.IdirEqPER });
                if (zaznam.IdirExt != "") dgvMereni.Rows.Add(new string[] { "IdirExt", zaznam.IdirExt });
                if (zaznam.IdirTouch != "") dgvMereni.Rows.Add(new string[] { "IdirTouch", zaznam.IdirTouch });
                if (zaznam.IdirTouchR != "") dgvMereni.Rows.Add(new string[] { "IdirTouchR", zaznam.IdirTouchR });
                if (zaznam.IdirPat != "") dgvMereni.Rows.Add(new string[] { "IdirPat", zaznam.IdirPat });
                if (zaznam.IdirPatR != "") dgvMereni.Rows.Add(new string[] { "IdirPatR", zaznam.IdirPatR });
                if (zaznam.IdirPatB != "") dgvMereni.Rows.Add(new string[] { "IdirPatB", zaznam.IdirPatB });
                if (zaznam.IdirW != "") dgvMereni.Rows.Add(new string[] { "IdirW", zaznam.IdirW });
                if (zaznam.IdirWR != "") dgvMereni.Rows.Add(new string[] { "IdirWR", zaznam.IdirWR });
                if (zaznam.IdifEq != "") dgvMereni.Rows.Add(new string[] { "IdifEq", zaznam.IdifEq });
                if (zaznam.IdifEqR != "") dgvMereni.Rows.Add(new string[] { "IdifEqR", zaznam.IdifEqR });
                if (zaznam.IdifEqPE != "") dgvMereni.Rows.Add(new string[] { "IdifEqPE", zaznam.IdifEqPE });
                if (zaznam.IdifEqPER != "") dgvMereni.Rows.Add(new string[] { "IdifEqPER", zaznam.IdifEqPER });
                if (zaznam.IdifExt != "") dgvMereni.Rows.Add(new string[] { "IdifExt", zaznam.IdifExt });
                if (zaznam.IdifTouch != "") dgvMereni.Rows.Add(new string[] { "IdifTouch", zaznam.IdifTouch });
                if (zaznam.IdifTouchR != "") dgvMereni.Rows.Add(new string[] { "IdifTouchR", zaznam.IdifTouchR });
                if (zaznam.IEq != "") dgvMereni.Rows.Add(new string[] { "IEq", zaznam.IEq });
                if (zaznam.IEqExt != "") dgvMereni.Rows.Add(new string[] { "IEqExt", zaznam.IEqExt });
                if (zaznam.Uline != "") dgvMereni.Rows.Add(new string[] { "Uline", zaznam.Uline });
                if (zaznam.P != "") dgvMereni.Rows.Add(new string[] { "P", zaznam.P });
                if (zaznam.PExt != "") dgvMereni.Rows.Add(new string[] { "PExt", zaznam.PExt });
                if (zaznam.S != "") dgvMereni.Rows.Add(new string[] { "S", zaznam.S });
                if (zaznam.SExt != "") dgvMereni.Rows.Add(new string[] { "SExt", zaznam.SExt });
                if (zaznam.U != "") dgvMereni.Rows.Add(new string[] { "U", zaznam.U });
                if (zaznam.Uo_Vrms != "") dgvMereni.Rows.Add(new string[] { "Uo_Vrms", zaznam.Uo_Vrms });
                if (zaznam.Uo_Vpp != "") dgvMereni.Rows.Add(new string[] { "Uo_Vpp", zaznam.Uo_Vpp });
                if (zaznam.I60601Earth != "") dgvMereni.Rows.Add(new string[] { "I60601Earth", zaznam.I60601Earth });
                if (zaznam.I60601EarthR != "") dgvMereni.Rows.Add(new string[] { "I60601EarthR", zaznam.I60601EarthR });
                if (zaznam.I60601EarthN != "") dgvMereni.Rows.Add(new string[] { "I60601EarthN", zaznam.I60601EarthN });
                if (zaznam.I60601EarthNR != "") dgvMereni.Rows.Add(new string[] { "I60601EarthNR", zaznam.I60601EarthNR });
                if (zaznam.I60601Touch != "") dgvMereni.Rows.Add(new string[] { "I60601Touch", zaznam.I60601Touch });
                if (zaznam.I60601TouchR != "") dgvMereni.Rows.Add(new string[] { "I60601TouchR", zaznam.I60601TouchR });
                if (zaznam.I60601TouchN != "") dgvMereni.Rows.Add(new string[] { "I60601TouchN", zaznam.I60601TouchN });
                if (zaznam.I60601TouchNR != "") dgvMereni.Rows.Add(new string[] { "I60601TouchNR", zaznam.I60601TouchNR });
                if (zaznam.I60601TouchPE != "") dgvMereni.Rows.Add(new string[] { "I60601TouchPE", zaznam.I60601TouchPE });
                if (zaznam.I60601TouchPER != "") dgvMereni.Rows.Add(new string[] { "I60601TouchPER", zaznam.I60601TouchPER });
                if (zaznam.I60601Pat != "") dgvMereni.Rows.Add(new string[] { "I60601Pat", zaznam.I60601Pat });
                if (zaznam.I60601PatR != "") dgvMereni.Rows.Add(new string[] { "I60601PatR", zaznam.I60601PatR });
                if (zaznam.I60601PatN != "") dgvMereni.Rows.Add(new string[] { "I60601PatN", zaznam.I60601PatN });
                if (zaznam.I60601PatNR != "") dgvMereni.Rows.Add(new string[] { "I60601PatNR", zaznam.I60601PatNR });
                if (zaznam.I60601PatPE != "") dgvMereni.Rows.Add(new string[] { "I60601PatPE", zaznam.I60601PatPE });
                if (zaznam.I60601PatPER != "") dgvMereni.Rows.Add(new string[] { "I60601PatPER", zaznam.I60601PatPER });
                if (zaznam.I60601MAP1 != "") dgvMereni.Rows.Add(new string[] { "I60601MAP1", zaznam.I60601MAP1 });
                if (zaznam.I60601MAP1R != "") dgvMereni.Rows.Add(new string[] { "I60601MAP1R", zaznam.I60601MAP1R });
                if (zaznam.I60601MAP2 != "") dgvMereni.Rows.Add(new string[] { "I60601MAP2", zaznam.I60601MAP2 });
                if (zaznam.I60601MAP2R != "") dgvMereni.Rows.Add(new string[] { "I60601MAP2R", zaznam.I60601MAP2R });
                // The two free measurements carry their own names from the record.
                if (zaznam.MeasValue1 != "") dgvMereni.Rows.Add(new string[] { zaznam.MeasName1 , zaznam.MeasValue1 });
                if (zaznam.MeasValue2 != "") dgvMereni.Rows.Add(new string[] { zaznam.MeasName2, zaznam.MeasValue2 });
                
                dgvMereni.ScrollBars = ScrollBars.Vertical;
                // The assignments above fire ItemsChange and enable saving, so the button is
                // disabled last; after that only the user's own edits enable it.
                btnUlozit.Enabled = false;
            }
            catch { }
        }

        #endregion

        #region Menu

        /// <summary>
        /// Goes through the same closing handlers as Escape.
        /// </summary>
        private void MenuClose_Click(object sender, EventArgs e) { this.Close(); }

        /// <summary>
        /// Shared by the save and merge menu items, which are told apart by the Tag values set in
        /// the designer. "ulozit" asks for a .csv path; "sloucit" writes to a new temporary file,
        /// stores its path in TempCSV and closes the form.
        /// </summary>
        private void MenuExportCSV_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tm = (ToolStripMenuItem)sender;
            String cesta;
            String TextPass, TextVis, TextFunc, TextMeas, TextDate;
            // Visible technicians in profile order, built to match the items of the technician
            // combo box.
            List<TTechnik> technici = new List<TTechnik>();

            TextPass = TextVis = TextFunc = TextMeas = TextDate = ""; // Reset hodnot

            // Vyhledá, zda je vybrán technik
            if (cbVyberTechnika.Text == "" || cbVyberTechnika.Text == null)
            {
                // Export needs a technician because every data line carries the technician's name,
                // licence, phone and email.
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoVybratTechnika);
                return;
            }

            // Zjištění zda se jedná o uložení ulož a nebo o sloučení manuálního PRG se SL programem
            if (tm.Tag.ToString() == "ulozit")
            {
                if (dlgExportCSV.ShowDialog() == DialogResult.OK)
                {
                    // The extension check ignores case, so DATA.CSV passes. Any other extension is
                    // refused with a message, and nothing is written.
                    if (!dlgExportCSV.FileName.ToLower().EndsWith(".csv"))
                    {
                        ZakladniFce.HlaseniMBoxError(Texty.MsgErrSaveFileExtension, dlgExportCSV.FileName);
                        return;
                    }
                    cesta = dlgExportCSV.FileName;
                }
                else return;
            }
            else if(tm.Tag.ToString() == "sloucit")
            {
                // Path.GetTempFileName creates an empty temporary file and returns its path; the
                // writer below overwrites it.
                cesta = Path.GetTempFileName();
            }
            else return;


            // Vytvoření seznamu techniků
            foreach (TTechnik technik in XML.NactiXMLProfil().SeznamTechniku)
                if (!technik.NotShow)
                    technici.Add(technik);

            try
            {
                using StreamWriter Zapis = new StreamWriter(cesta, false, Nastaveni.GetKodovani());
                // One builder is reused for the header and for each record line.
                StringBuilder S = new StringBuilder();
                // Texts the user edits lose quotes, semicolons and line breaks as in the CSV export
                // of a data file; a CRLF becomes "#@#", which the merge turns back.
                string Pole(string text) => text.Replace(';', ' ').Replace('"', '\'').Replace(Environment.NewLine, "#@#").Replace('\n', ' ').Replace('\r', ' ');

                // Zápis oddělovačů
                S.Append("\"IdText\";"); // 1
                // The header has 91 quoted names, each followed by a semicolon, the last one
                // included. Each data line below writes the same 91 fields in the same order.
                S.Append("\"Tree1\";"); // 2
                S.Append("\"Tree2\";"); // 3
                S.Append("\"Tree3\";"); // 4
                S.Append("\"Tree4\";"); // 5
                S.Append("\"Date\";"); // 6
                S.Append("\"Time\";"); // 7
                S.Append("\"ResultTotal\";"); // 8
                S.Append("\"ResultVisual\";"); // 9
                S.Append("\"ResultFunct\";"); // 10
                S.Append("\"ResultMeas\";"); // 11
                S.Append("\"TechName\";"); // 12
                S.Append("\"TechSurname\";"); // 13
                S.Append("\"TechLicence\";"); // 14
                S.Append("\"TechPhone\";"); // 15
                S.Append("\"TechEmail\";"); // 16
                S.Append("\"DevName\";"); // 17
                S.Append("\"DevSerialNumber\";"); // 18
                S.Append("\"DevCalibration\";"); // 19
                S.Append("\"DevValidity\";"); // 20
                S.Append("\"DevNext\";"); // 21
                S.Append("\"Rpe\";"); // 22
                S.Append("\"Rpe10A\";"); // 23
                S.Append("\"U10A\";"); // 24
                S.Append("\"IdifEq\";"); // 25
                S.Append("\"IdifEqR\";"); // 26
                S.Append("\"IdifEqPE\";"); // 27
                S.Append("\"IdifEqPER\";"); // 28
                S.Append("\"IdifExt\";"); // 29
                S.Append("\"IdifTouch\";"); // 30
                S.Append("\"IdifTouchR\";"); // 31
                S.Append("\"IdirEq\";"); // 32
                S.Append("\"IdirEqR\";"); // 33
                S.Append("\"IdirEqPE\";"); // 34
                S.Append("\"IdirEqPER\";"); // 35
                S.Append("\"IdirExt\";"); // 36
                S.Append("\"IdirTouch\";"); // 37
                S.Append("\"IdirTouchR\";"); // 38
                S.Append("\"IdirPat\";"); // 39
                S.Append("\"IdirPatR\";"); // 40
                S.Append("\"IdirPatB\";"); // 41
                S.Append("\"IdirW\";"); // 42
                S.Append("\"IdirWR\";"); // 43
                S.Append("\"IaltEq\";"); // 44
                S.Append("\"IaltEqPE\";"); // 45
                S.Append("\"IaltPat\";"); // 46
                S.Append("\"RisoM_PE\";"); // 47
                S.Append("\"RisoAP_PE\";"); // 48
                S.Append("\"RisoM_AP\";"); // 49
                S.Append("\"RisoM_PE250\";"); // 50
                S.Append("\"RisoAP_PE250\";"); // 51
                S.Append("\"RisoM_AP250\";"); // 52
                S.Append("\"RisoM_PE100\";"); // 53
                S.Append("\"RisoM_W\";"); // 54
                S.Append("\"RisoW_PE\";"); // 55
                S.Append("\"IEq\";"); // 56
                S.Append("\"IEqExt\";"); // 57
                S.Append("\"Uline\";"); // 58
                S.Append("\"P\";"); // 59
                S.Append("\"PExt\";"); // 60
                S.Append("\"S\";"); // 61
                S.Append("\"SExt\";"); // 62
                S.Append("\"U\";"); // 63
                S.Append("\"Uo_Vrms\";"); // 64
                S.Append("\"Uo_Vpp\";"); // 65
                S.Append("\"I60601Earth\";"); // 66
                S.Append("\"I60601EarthR\";"); // 67
                S.Append("\"I60601EarthN\";"); // 68
                S.Append("\"I60601EarthNR\";"); // 69
                S.Append("\"I60601Touch\";"); // 70
                S.Append("\"I60601TouchR\";"); // 71
                S.Append("\"I60601TouchN\";"); // 72
                S.Append("\"I60601TouchNR\";"); // 73
                S.Append("\"I60601TouchPE\";"); // 74
                S.Append("\"I60601TouchPER\";"); // 75
                S.Append("\"I60601Pat\";"); // 76
                S.Append("\"I60601PatR\";"); // 77
                S.Append("\"I60601PatN\";"); // 78
                S.Append("\"I60601PatNR\";"); // 79
                S.Append("\"I60601PatPE\";"); // 80
                S.Append("\"I60601PatPER\";"); // 81
                S.Append("\"I60601MAP1\";"); // 82
                S.Append("\"I60601MAP1R\";"); // 83
                S.Append("\"I60601MAP2\";"); // 84
                S.Append("\"I60601MAP2R\";"); // 85
                S.Append("\"MeasName1\";"); // 86
                S.Append("\"MeasValue1\";"); // 87
                S.Append("\"MeasName2\";"); // 88
                S.Append("\"MeasValue2\";"); // 89
                S.Append("\"MeasNote\";"); // 90
                S.Append("\"Sequence\";"); // 91
                Zapis.WriteLine(S);



                // Zapsání všech měřených dat
                foreach (ZaznamDownl Z in SeznamMereni)
                {
                    // Result codes 0, 1 and 2 become Failed, Passed and N/A in English, whatever
                    // the UI language.
                    switch (Z.ResultTotal)
                    {
                        case 0: TextPass = "Failed"; break;
                        case 1: TextPass = "Passed"; break;
                        case 2: TextPass = "N/A"; break;
                    }
                    switch (Z.ResultVisual)
                    {
                        case 0: TextVis = "Failed"; break;
                        case 1: TextVis = "Passed"; break;
                        case 2: TextVis = "N/A"; break;
                    }
                    switch (Z.ResultFunct)
                    {
                        case 0: TextFunc = "Failed"; break;
                        case 1: TextFunc = "Passed"; break;
                        case 2: TextFunc = "N/A"; break;
                    }
                    switch (Z.ResultMeas)
                    {
                        case 0: TextMeas = "Failed"; break;
                        case 1: TextMeas = "Passed"; break;
                        case 2: TextMeas = "N/A"; break;
                    }

                    // The date is reset for each record and left empty for a total result of 2, as
                    // in the grid.
                    TextDate = "";
                    if (Z.ResultTotal != 2)
                        TextDate = Z.Date.ToShortDateString();

                    S.Clear();
                    // IdText and Note go through Pole because the user can edit both; for example,
                    // "a;b" followed by CRLF and "c" is written as "a b#@#c".
                    S.Append("\"" + Pole(Z.IdText) + "\";");
                    // Four empty fields fill the Tree1 to Tree4 columns.
                    S.Append("\"\";\"\";\"\";\"\";");
                    S.Append("\"" + TextDate + "\";");
                    S.Append("\"" + Z.Time + "\";");
                    S.Append("\"" + TextPass + "\";");
                    S.Append("\"" + TextVis + "\";");
                    S.Append("\"" + TextFunc + "\";");
                    S.Append("\"" + TextMeas + "\";");
                    // technici is indexed by the combo box's SelectedIndex. This works only because
                    // both lists skip technicians with NotShow and take them in the same profile
                    // order. Filter one and not the other and the wrong technician is written.
                    S.Append("\"" + technici[cbVyberTechnika.SelectedIndex].Name.Replace(';', ' ').Replace('"', '\'') + "\";");
                    S.Append("\"" + technici[cbVyberTechnika.SelectedIndex].Surname.Replace(';', ' ').Replace('"', '\'') + "\";");
                    S.Append("\"" + technici[cbVyberTechnika.SelectedIndex].Licence.Replace(';', ' ').Replace('"', '\'') + "\";");
                    S.Append("\"" + technici[cbVyberTechnika.SelectedIndex].Phone.Replace(';', ' ').Replace('"', '\'') + "\";");
                    S.Append("\"" + technici[cbVyberTechnika.SelectedIndex].Email.Replace(';', ' ').Replace('"', '\'') + "\";");
                    // Device values come from the labels and the text box, so the dashes of an
                    // unknown value are exported too. The lines of tbDevNext are joined with #@#.
                    S.Append("\"" + lbDevName.Text.Replace(';', ' ').Replace('"', '\'').Replace("\r\n", "#@#") + "\";");
                    S.Append("\"" + lbDevSerialNumber.Text.Replace(';', ' ').Replace('"', '\'').Replace("\r\n", "#@#") + "\";");
                    S.Append("\"" + lbDevCalibration.Text.Replace(';', ' ').Replace('"', '\'').Replace("\r\n", "#@#") + "\";");
                    S.Append("\"" + lbDevValidity.Text.Replace(';', ' ').Replace('"', '\'').Replace("\r\n", "#@#") + "\";");
                    S.Append("\"" + tbDevNext.Text.Replace(';', ' ').Replace('"', '\'').Replace("\r\n", "#@#") + "\";");
                    // Measurement values are written as decoded, each in quotes.
                    S.Append("\"" + Z.Rpe + "\";");
                    S.Append("\"" + Z.Rpe10A + "\";");
                    S.Append("\"" + Z.U10A + "\";");
                    S.Append("\"" + Z.IdifEq + "\";");
                    S.Append("\"" + Z.IdifEqR + "\";");
                    S.Append("\"" + Z.IdifEqPE + "\";");
                    S.Append("\"" + Z.IdifEqPER + "\";");
                    S.Append("\"" + Z.IdifExt + "\";");
                    S.Append("\"" + Z.IdifTouch + "\";");
                    S.Append("\"" + Z.IdifTouchR + "\";");
                    S.Append("\"" + Z.IdirEq + "\";");
                    S.Append("\"" + Z.IdirEqR + "\";");
                    S.Append("\"" + Z.IdirEqPE + "\";");
                    S.Append("\"" + Z.IdirEqPER + "\";");
                    S.Append("\"" + Z.IdirExt + "\";");
                    S.Append("\"" + Z.IdirTouch + "\";");
                    S.Append("\"" + Z.IdirTouchR + "\";");
                    S.Append("\"" + Z.IdirPat + "\";");
                    S.Append("\"" + Z.IdirPatR + "\";");
                    S.Append("\"" + Z.IdirPatB + "\";");
                    S.Append("\"" + Z.IdirW + "\";");
                    S.Append("\"" + Z.IdirWR + "\";");
                    S.Append("\"" + Z.IaltEq + "\";");
                    S.Append("\"" + Z.IaltEqPE + "\";");
                    S.Append("\"" + Z.IaltPat + "\";");
                    S.Append("\"" + Z.RisoM_PE + "\";");
                    S.Append("\"" + Z.RisoAP_PE + "\";");
                    S.Append("\"" + Z.RisoM_AP + "\";");
                    S.Append("\"" + Z.RisoM_PE250 + "\";");
                    S.Append("\"" + Z.RisoAP_PE250 + "\";");
                    S.Append("\"" + Z.RisoM_AP250 + "\";");
                    S.Append("\"" + Z.RisoM_PE100 + "\";");
                    S.Append("\"" + Z.RisoM_W + "\";");
                    S.Append("\"" + Z.RisoW_PE + "\";");
                    S.Append("\"" + Z.IEq + "\";");
                    S.Append("\"" + Z.IEqExt + "\";");
                    S.Append("\"" + Z.Uline + "\";");
                    S.Append("\"" + Z.P + "\";");
                    S.Append("\"" + Z.PExt + "\";");
                    S.Append("\"" + Z.S + "\";");
                    S.Append("\"" + Z.SExt + "\";");
                    S.Append("\"" + Z.U + "\";");
                    S.Append("\"" + Z.Uo_Vrms + "\";");
                    S.Append("\"" + Z.Uo_Vpp + "\";");
                    S.Append("\"" + Z.I60601Earth + "\";");
                    S.Append("\"" + Z.I60601EarthR + "\";");
                    S.Append("\"" + Z.I60601EarthN + "\";");
                    S.Append("\"" + Z.I60601EarthNR + "\";");
                    S.Append("\"" + Z.I60601Touch + "\";");
                    S.Append("\"" + Z.I60601TouchR + "\";");
                    S.Append("\"" + Z.I60601TouchN + "\";");
                    S.Append("\"" + Z.I60601TouchNR + "\";");
                    S.Append("\"" + Z.I60601TouchPE + "\";");
                    S.Append("\"" + Z.I60601TouchPER + "\";");
                    S.Append("\"" + Z.I60601Pat + "\";");
                    S.Append("\"" + Z.I60601PatR + "\";");
                    S.Append("\"" + Z.I60601PatN + "\";");
                    S.Append("\"" + Z.I60601PatNR + "\";");
                    S.Append("\"" + Z.I60601PatPE + "\";");
                    S.Append("\"" + Z.I60601PatPER + "\";");
                    S.Append("\"" + Z.I60601MAP1 + "\";");
                    S.Append("\"" + Z.I60601MAP1R + "\";");
                    S.Append("\"" + Z.I60601MAP2 + "\";");
                    S.Append("\"" + Z.I60601MAP2R + "\";");
                    S.Append("\"" + Z.MeasName1 + "\";");
                    S.Append("\"" + Z.MeasValue1 + "\";");
                    S.Append("\"" + Z.MeasName2 + "\";");
                    S.Append("\"" + Z.MeasValue2 + "\";");
                    S.Append("\"" + Pole(Z.Note) + "\";");
                    S.Append("\"" + Z.Sequence + "\";");
                    Zapis.WriteLine(S);
                }

                Zapis.Close();


                // A finished export clears the closing question.
                UkoncitDotaz = false;
                if (tm.Tag.ToString() == "ulozit")
                {
                    // The message shows the encoding's web name in capitals and its display name,
                    // with the record count passed as the extra argument.
                    ZakladniFce.HlaseniMBoxInfo(String.Format("{0}\r\n\r\n{1}: {2} ({3})", Texty.MsgInfoExport, "Coding",
                        Nastaveni.GetKodovani().WebName.ToUpper(), Nastaveni.GetKodovani().EncodingName), SeznamMereni.Count.ToString());
                }
                else if (tm.Tag.ToString() == "sloucit")
                {
                    // The path stays available after the form closes. Closing does not ask,
                    // because UkoncitDotaz was just cleared.
                    this.TempCSV = cesta;
                    this.Close();
                }
            }
            catch (Exception e2)
            {
                // Any write error shows one message and is logged. TempCSV stays unset, and the
                // form stays open.
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrExport, "");
                Logger.Inst().LogError(e2.Message);
            }

        }


        #endregion


        private void cbDevNextVyber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Appends the chosen profile device as one line, "name serial, calibration, validity",
            // to the extra-devices text, then clears the selection so that the same device can be
            // picked again.
            if (cbDevNextVyber.SelectedIndex > -1)
            {
                // A line break separates the entries, and the CSV export turns it into #@#.
                if (tbDevNext.Text != "")
                    tbDevNext.Text += Environment.NewLine;
                // The combo box index is used directly on the profile list. This works because
                // Load added every profile device in order, without filtering.
                tbDevNext.Text += XML.NactiXMLProfil().SeznamPristroju[cbDevNextVyber.SelectedIndex].Name + " " +
                                    XML.NactiXMLProfil().SeznamPristroju[cbDevNextVyber.SelectedIndex].SerialNumber + ", " +
                                    XML.NactiXMLProfil().SeznamPristroju[cbDevNextVyber.SelectedIndex].Calibration + ", " +
                                    XML.NactiXMLProfil().SeznamPristroju[cbDevNextVyber.SelectedIndex].Validity;

                // Výstražný text, že se překročil povolená délka textu
                if (tbDevNext.TextLength > tbDevNext.MaxLength)
                {
                    // Example: with MaxLength 200 and 230 characters, the last 30 are cut off and
                    // the user is told the limit.
                    tbDevNext.Text = tbDevNext.Text.Remove(tbDevNext.MaxLength);
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrPrekroceniPoctuZnaku, tbDevNext.MaxLength.ToString());
                }

                // Setting -1 fires this handler again; the check above makes that second call do
                // nothing.
                cbDevNextVyber.SelectedIndex = -1;
                tbDevNext.Select();
            }
        }

        private void btnUlozit_Click(object sender, EventArgs e)
        {
            ZaznamDownl Zaznam = new ZaznamDownl();
            int index, row, column;

            // The record is found through the Index cell, and the current cell's row and column
            // are kept so the same cell can be selected again afterwards.
            index = int.Parse(dgvSpotrebic.CurrentRow.Cells["Index"].Value.ToString()) - 1;     // Pole pro objekt ve vektoru LIST je od pozice 0
            row = dgvSpotrebic.CurrentCell.RowIndex;
            column = dgvSpotrebic.CurrentCell.ColumnIndex;
            Zaznam = SeznamMereni[index];           // Převzetí dat z listu

            Zaznam.IdText = tbIdText.Text;
            Zaznam.Note = tbNote.Text;
            // Combo texts are turned back into result codes, and the codes also index the image
            // list below.
            Zaznam.ResultTotal = ZakladniFce.VysledekZkouskyInt(cbResultTotal.Text);
            Zaznam.ResultFunct = ZakladniFce.VysledekZkouskyInt(cbResultFunct.Text);
            Zaznam.ResultVisual = ZakladniFce.VysledekZkouskyInt(cbResultVisual.Text);
            Zaznam.ResultMeas = ZakladniFce.VysledekZkouskyInt(cbResultMeas.Text);
            Zaznam.Date = dtpDate.Value;
            Zaznam.Time = tbTime.Text;

            if (Zaznam.ResultTotal != 2)
                Zaznam.Date.ToShortDateString();

            // The edited record is put back at the same position, so the list order and the Index
            // numbers do not change.
            SeznamMereni.RemoveAt(index);            // odstraní se starý záznam v seznamu a nahradí se novaým
            SeznamMereni.Insert(index, Zaznam);

            var obrazek = new List<Byte[]>(ZakladniFce.VysledekZkouskyByteNepruhledny(HighDpiHelper.AdjustControlGetDpiScale(this)));

            // Data do dataSetu
            dsDownload.DOWNLOAD.Rows[index]["IdText"] = Zaznam.IdText;
            // The table row number equals the list position because the table was built in list
            // order, so this one row is patched in place instead of rebuilding the whole table.
            if (Zaznam.ResultTotal != 2)
                dsDownload.DOWNLOAD.Rows[index]["Date"] = Zaznam.Date.ToShortDateString();
            else
                dsDownload.DOWNLOAD.Rows[index]["Date"] = "";
            dsDownload.DOWNLOAD.Rows[index]["Time"] = Zaznam.Time;
            dsDownload.DOWNLOAD.Rows[index]["ResultTotalText"] = ZakladniFce.VysledekZkouskyText(Zaznam.ResultTotal);
            dsDownload.DOWNLOAD.Rows[index]["ResultVisualText"] = ZakladniFce.VysledekZkouskyText(Zaznam.ResultVisual);
            dsDownload.DOWNLOAD.Rows[index]["ResultFunctText"] = ZakladniFce.VysledekZkouskyText(Zaznam.ResultFunct);
            dsDownload.DOWNLOAD.Rows[index]["ResultMeasText"] = ZakladniFce.VysledekZkouskyText(Zaznam.ResultMeas);
            dsDownload.DOWNLOAD.Rows[index]["ResultTotalImg"] = obrazek[Zaznam.ResultTotal];
            dsDownload.DOWNLOAD.Rows[index]["ResultVisualImg"] = obrazek[Zaznam.ResultVisual];
            dsDownload.DOWNLOAD.Rows[index]["ResultFunctImg"] = obrazek[Zaznam.ResultFunct];
            dsDownload.DOWNLOAD.Rows[index]["ResultMeasImg"] = obrazek[Zaznam.ResultMeas];



            // Selecting the saved cell again and calling the selection handler redraws the
            // measurement grid from the updated record.
            dgvSpotrebic[column, row].Selected = true;
            dgvSpotrebic_SelectionChanged(null, null);      // Vyvolání eventu, aby se překrslila tabulka s hodnotami
            btnUlozit.Enabled = false;
            dgvSpotrebic.Focus();
        }

        /// <summary>
        /// Hromadná změna výsledku u označených spotřebičů
        /// </summary>
        private void btnZmenaMulti_Click(object sender, EventArgs e)
        {
            ZaznamDownl Zaznam = new ZaznamDownl();     // Vytvořen dat.class pro znovuuložení položky do DataSetu
            int index;

            // Applies the bulk result to the record of each selected row, changing only the result
            // chosen by the radio buttons. Total is checked by default in the designer.
            for(int i = 0; i < dgvSpotrebic.SelectedRows.Count; i++)
            {
                // The grid's Index value minus 1 is the list position; for example, Index 5 is
                // SeznamMereni[4].
                index = (int)dgvSpotrebic.SelectedRows[i].Cells["Index"].Value - 1;
                Zaznam = SeznamMereni[index];

                // pameti rezervované pro hodnotu, které se mění
                if (rbResultTotalMulti.Checked)
                    Zaznam.ResultTotal = ZakladniFce.VysledekZkouskyInt(cbResultMulti.Text);
                else if (rbResultVisualMulti.Checked)
                    Zaznam.ResultVisual = ZakladniFce.VysledekZkouskyInt(cbResultMulti.Text);
                else if (rbResultFunctMulti.Checked)
                    Zaznam.ResultFunct = ZakladniFce.VysledekZkouskyInt(cbResultMulti.Text);
                else if (rbResultMeasMulti.Checked)
                    Zaznam.ResultMeas = ZakladniFce.VysledekZkouskyInt(cbResultMulti.Text);

                SeznamMereni.RemoveAt(index);            // odstraní se starý záznam v seznamu a nahradí se novaým
                SeznamMereni.Insert(index, Zaznam);
            }



            // The whole table is rebuilt, which also moves the selection back to the first row.
            VyplnitTabulkuSpotrebicu();
        }


        /// <summary>
        /// Aktualizace seznamu COM portů a nastavení portu pro vybraný přístroj
        /// </summary>
        private void btnAktualizovatCOM_Click(object sender, EventArgs e)
        {
            // Fills the port list again and preselects the port last saved for the chosen device.
            // It is called from Load, on a device change and by the refresh button.
            string port = "";
            cbVyberCOM.Items.Clear();

            // Vyhledání dostupných COM portů
            foreach (String S in Prenos.NajdiCOMporty())
                cbVyberCOM.Items.Add(S);

            // Vyhledání portu pro přístroj
            try
            {
                switch (cbVyberPristroje.Text)
                {
                    case "REVEXmax": port = NastaveniComm.GetREVEXmax_COM(); break;
                    case "REVEXprofi (II)": port = NastaveniComm.GetREVEXprofi_COM(); break;
                    case "QUAVOTIX 2051": port = NastaveniComm.GetQUAVOTIX2051_COM(); break;
                    case "MDtest": port = NastaveniComm.GetMDtest_COM(); break;
                }
                // An empty saved port leaves no port selected.
                if (port != "")
                    cbVyberCOM.Text = port;
            }
            catch { }

        }

        private void btnHelpPort_Click(object sender, EventArgs e)
        {
            ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoCOMport, Environment.NewLine);
        }


        private void frmDownloadData_Click(object sender, EventArgs e)
        {
            // Clicking an empty area moves the focus to the edit panel, away from any field.
            panelEdit.Select();
        }

        private void panelEdit_Click(object sender, EventArgs e)
        {
            panelEdit.Select();
        }

        /// <summary>
        /// Změna některého z textů v panelu - povolení uložení
        /// </summary>
        private void ItemsChange(object sender, EventArgs e)
        {
            // Wired to every edit field of the panel, so any change enables saving.
            btnUlozit.Enabled = true;
        }

        private void Zmena_komunikace(object sender, EventArgs e)
        {
            // Shared by both radio buttons; the port list and its refresh button can be used only
            // for a COM link.
            if (rbCOM.Checked)
            {
                cbVyberCOM.Enabled = true;
                btnAktualizovatCOM.Enabled = true;
            }
            else
            {
                cbVyberCOM.Enabled = false;
                btnAktualizovatCOM.Enabled = false;
            }
        }

        private void MenuDelete_Click(object sender, EventArgs e)
        {
            // The question includes the number of selected rows.
            if (DataLayer.Funkce.ZakladniFce.HlaseniMBoxQuestion(MessageBoxButtons.YesNo, DataLayer.Texty.MsgQueSmazatSpotrebic, dgvSpotrebic.SelectedRows.Count.ToString()) == DialogResult.No)
                return;


            List<int> pozice = new List<int>();


            for (int i = 0; i < dgvSpotrebic.SelectedRows.Count; i++)
            {
                // Collects the 0-based list positions of the selected rows. These come in
                // selection order, not sorted, hence the sort below.
                pozice.Add((int)dgvSpotrebic.SelectedRows[i].Cells["Index"].Value - 1);
            }

            // Mazání od nejvyšší pozice, aby se neposunuly indexy ostatních záznamů
            pozice.Sort();
            // Example: positions 2 and 5 are removed as 5, then 2. Removing 2 first would move the
            // old 5 to position 4 and delete the wrong record.
            pozice.Reverse();
            foreach (int p in pozice)
                SeznamMereni.RemoveAt(p);



            VyplnitTabulkuSpotrebicu();         // Přečíslování číslic a data změníme až při save
        }


    }
}

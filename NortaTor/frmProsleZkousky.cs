/*
 * Shows a window that searches one or more equipment files for tests by a chosen date and lists
 * the found equipment in a grid that can be exported to CSV. The main window passes in Sql and
 * SouborData, and SouborData must be set before the form loads because Load reads it without a
 * null check. The radio buttons decide which paths go into the list box; the search button then
 * reads every listed path and fills a fresh DataSetProsleZkousky, whose EQUIPMENT table feeds both
 * the grid and the export. Window state and size are saved on closing, while the location is kept
 * by a data binding set up in InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;

namespace NortaTor
{
    
    /// <summary>
    /// Formular vyhledani proslych zkousek
    /// </summary>
    public partial class frmProsleZkousky : Form
	{
        /// <summary>
        /// SQL z hlavniho okna
        /// </summary>
        public DataLayer.SQL Sql = null;
        /// <summary>
        /// aktualni soubor
        /// </summary>
        public Soubor SouborData = null;
        /// <summary>
        /// TRUE = automaticky start kontroly
        /// </summary>
        public bool AutomatickyStart = false;

        /// <summary>
        /// Set for the whole run of btnVyhledatZkousky_Click so that ProcessCmdKey won't close the
        /// form in the middle of a search.
        /// </summary>
        private bool hledaniBezi = false;

        /// <summary>
        /// konstruktor
        /// </summary>
		public frmProsleZkousky()
		{
            // The font is replaced after InitializeComponent, so it overrides whatever font the
            // designer resources set.
            InitializeComponent();
            this.Font = SystemFonts.IconTitleFont;
            //UI for colors or fonts (like Displays dialog) changed
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += 
                new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
            // Microsoft.Win32.SystemEvents is static and keeps a reference to this handler, so
            // this second FormClosing handler is there to detach it when the form goes away.
            this.FormClosing += new FormClosingEventHandler(this.OdpojitSystemEvents_FormClosing);

            // Rescales the control images for the current DPI. The grid gets double buffering
            // through an extension method.
            HighDpiHelper.AdjustControlImagesDpiScale(this);
            dgvTabulka.DoubleBuffered(true);
        }

        private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            // Only the Window category is handled, and the system icon title font is taken again
            // so the form follows the user's display settings.
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window)
            {
                this.Font = SystemFonts.IconTitleFont;
            }
        }

        private void OdpojitSystemEvents_FormClosing(object sender, FormClosingEventArgs e)
        {
            //prevent exception like below after form is closed
            // WM_DISPLAYCHANGE' while attempting to call method 'UpdateUserPreference
            // projekt FAQ Chyba pri zmene zobrazeni barev(barevna schema) - kdyz je to nechame
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -=
                new Microsoft.Win32.UserPreferenceChangedEventHandler(this.SystemEvents_UserPreferenceChanged);
        }

        /// <summary>
        /// nastaveni data z ini
        /// </summary>
        private void SettingsLoad()
        {
            // The saved location is read again here, although the binding in InitializeComponent
            // has already applied it, so the bounds check below also covers that value.
            this.Location = Properties.Settings.Default.ExpRevWindowLocation;
            //omezeni, aby to nebylo odkazane do nedohledna
            if (Math.Abs(this.Location.X) > 1500)
            {
                // Only X is checked: a saved X of -2000 or 1800 moves the form to (10,10), while
                // any Y is kept as it is.
                this.Location = new Point(10, 10);
            }

            if (Properties.Settings.Default.ExpRevWindowState != FormWindowState.Minimized)
            {
                // A saved Minimized state is never restored, so the form can't open minimized; the
                // form keeps its default state in that case.
                this.WindowState = Properties.Settings.Default.ExpRevWindowState;
            }
            this.Size = Properties.Settings.Default.ExpRevWindowSize;
        }

        /// <summary>
        /// ulozeni dat do ini
        /// </summary>
        private void SettingsSave()
        {
            // Location isn't written here because the Location binding (OnPropertyChanged) already
            // updates the setting each time the form moves; Save then writes all three values.
            Properties.Settings.Default.ExpRevWindowState = this.WindowState;
            Properties.Settings.Default.ExpRevWindowSize = this.Size;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// nacteni pri otevreni
        /// </summary>
		private void frmProsleZkousky_Load(object sender, EventArgs e)
        {
            // Runs before the controls are filled, so the window has its saved size and state when
            // it first shows.
            SettingsLoad();

            // The default date is today moved by the profile's AutomaticExpRevDays, e.g. 30 gives
            // the date 30 days from now; a negative value would give a date in the past.
            dtpOdData.Value = DateTime.Now.AddDays(XML.NactiXMLProfil().AutomaticExpRevDays);

            lboxSeznamSouboru.Items.Clear();
            lbPracujiPopis.Text = "";

            // An empty ISD_ISVFile disables the current-file option and switches to picking files.
            // Checking rbVybratSoubory fires its handler, which clears the list and makes it
            // visible.
            if (SouborData.ISD_ISVFile == "")
            {
                rbAktualniSoubor.Enabled = false;
                rbVybratSoubory.Checked = true;
            }
            else
            {
                // The current file is listed here because the designer checks rbAktualniSoubor
                // before any handler runs, so rbAktualniSoubor_CheckedChanged doesn't fill the
                // list on load.
                lboxSeznamSouboru.Items.Add(SouborData.ISD_ISVFile);
            }
            if (AutomatickyStart)
            {
                // DoEvents lets the form paint before the automatic search blocks the UI thread,
                // and again once it has finished.
                Application.DoEvents();
                btnVyhledatZkousky_Click(null, new EventArgs()); 
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Zpracovani klaves, Escape zavre okno
        /// </summary>
        /// <param name="msg">informace o Win zpravě (tlačítko application key/menu key v MS Windows), nepoužito</param>
        /// <param name="keyData">konstanta klávesy zjištěná v metodě OnKeyDown()</param>
        /// <returns>Returns true if the character was processed by the control; otherwise, false.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //pri davkovem zpracovani ignorujeme uživatelské akce
            if (hledaniBezi)
            {
                // While a search runs, keys go straight to the base handler, so Escape doesn't
                // close the form.
                return base.ProcessCmdKey(ref msg, keyData);
            }


            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs the whole search on the UI thread. Each listed file is opened, or the main window's
        /// Sql is used in current-file mode. Every equipment row that SelectSpotrebicNextRev
        /// returns for the picked date is copied into a new EQUIPMENT table. At the end the columns
        /// are reordered, renamed and bound to the grid. radku is the index of the next row in the
        /// table; cnt counts the equipment read over all files.
        /// </summary>
        private void btnVyhledatZkousky_Click(object sender, EventArgs e)
        {
            int prac = 0;
            int cnt = 0;
            int radku = 0;

            // The inputs are locked until the end of the method so the file list and the date
            // can't change during the loop.
            hledaniBezi = true;
            dtpOdData.Enabled = false;
            btnVyhledatZkousky.Enabled = false;
            btnExportCSVRev.Enabled = false;
            btnZavrit.Enabled = false;
            gbVolbaSouboru.Enabled = false;

            // Result icons are built for the current DPI scale and indexed by result value further
            // down.
            List<byte[]> imgList = ZakladniFce.VysledekZkouskyByteNepruhledny(HighDpiHelper.AdjustControlGetDpiScale(this));

            
            // The grid is unbound before the old dataset is cleared and disposed, so it never
            // shows a disposed table. A new dataset also brings back the column order and column
            // names that a previous search had changed.
            dgvTabulka.DataSource = null;
            dsProsleZkousky.Clear();
            Application.DoEvents();
            dsProsleZkousky.Dispose();
            Application.DoEvents();

            dsProsleZkousky = new DataSetProsleZkousky();
            Application.DoEvents();

            SQL sqlOrig = new SQL();
            Soubor souborOrig = new Soubor();

            foreach (String pracSoubor in lboxSeznamSouboru.Items)
            {
                // prac is the number of the file being read, counting from 1, and is shown in the
                // progress text.
                prac++;
                lbPracujiPopis.Text = String.Format(Texty.StrDekodujiSoubor, Path.GetFileName(pracSoubor));
                lbPracujiPopis.Update();

                //vyberu aktualni soubor
                if (rbAktualniSoubor.Checked)
                {
                    // In current-file mode the main window's open connection is used as it is,
                    // with no file being opened.
                    sqlOrig = Sql;
                }
                else
                {
                    //otevru ostatni soubory
                    sqlOrig = souborOrig.Otevrit(pracSoubor, sqlOrig);
                    // An empty TempFile after Otevrit means the file couldn't be opened. The error
                    // is logged and shown, and the loop goes on with the next file.
                    if (souborOrig.TempFile == "")
                    {
                        Logger.Inst().LogError("Load file or SQL ERROR: " + pracSoubor);
                        ZakladniFce.HlaseniMBoxError(Texty.MsgErrLoadFile, pracSoubor);
                        continue;
                    }
                }

                // A failure while reading one file is caught here, so the files after it are still
                // searched.
                try
                {
                    Zakaznik zak = sqlOrig.SelectZakaznik();
                    //nactu zkousky pro spotrebice
                    foreach (Spotrebic sp in sqlOrig.SelectSpotrebicNextRev(dtpOdData.Value))
                    {
                        //zobrazim vykon
                        if (((cnt + 1) % 100) == 0)
                        {
                            // The progress text is refreshed on every hundredth item only, counted
                            // over all files: when cnt is 99, item 100 is shown.
                            lbPracujiPopis.Text = String.Format(Texty.StrNacitamSouborSpotrebic,
                                prac, lboxSeznamSouboru.Items.Count, cnt + 1, sqlOrig.DT.Rows.Count);
                            lbPracujiPopis.Update();
                        }


                        // ImportRow copies the equipment's data row into EQUIPMENT. Since the
                        // table only ever grows by one row per item, the new row is at index
                        // radku, which the following lines fill.
                        dsProsleZkousky.EQUIPMENT.ImportRow(sp.OriginalniDataRow);

                        // Count numbers the rows from 1 across every file in the list, not per
                        // file.
                        dsProsleZkousky.EQUIPMENT.Rows[radku]["Count"] = (radku + 1);
                        // Only the file name is stored, without its folder.
                        dsProsleZkousky.EQUIPMENT.Rows[radku]["File"] = Path.GetFileName(pracSoubor);
                        dsProsleZkousky.EQUIPMENT.Rows[radku]["Customer"] = zak.Company;
                        dsProsleZkousky.EQUIPMENT.Rows[radku]["ResultText"] = ZakladniFce.VysledekZkouskyText(sp.Result);
                        if (sp.Result == (int)ZakladniFce.TResult.OK)
                        {
                            // For a result equal to TResult.OK the icon is taken from the TimeOut
                            // slot; any other result uses its own value as the index into imgList.
                            dsProsleZkousky.EQUIPMENT.Rows[radku]["ResultImg"] = imgList[(int)ZakladniFce.TResult.TimeOut];
                        }
                        else
                        {
                            dsProsleZkousky.EQUIPMENT.Rows[radku]["ResultImg"] = imgList[sp.Result];
                        }

                        radku++;
                        cnt++;
                    }
                }
                catch (Exception ex)
                {
                    // A file or query that fails while being read is reported like a file that
                    // can't be opened, and the search goes on with the next file.
                    Logger.Inst().LogError("Load file or SQL ERROR: " + pracSoubor + " " + ex.Message);
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrLoadFile, pracSoubor);
                }

            }

            // Compares the last connection used with the main window's connection, so the main
            // window's Sql is never closed here.
            if (sqlOrig != Sql)
            {
                souborOrig.Zavrit(sqlOrig);
            }

            //https://stackoverflow.com/questions/5464011/datatable-how-to-move-a-column
            int i = 0;
            // SetOrdinal moves each column to position i, so these columns end up first in this
            // order. Any other columns of the table follow them. The CSV export relies on Count
            // ending up at position 0.
            dsProsleZkousky.EQUIPMENT.CountColumn.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.IdTextColumn.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.NameColumn.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.InventoryColumn.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.Tree1Column.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.Tree2Column.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.Tree3Column.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.Tree4Column.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.TreeTotalColumn.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.LastRevColumn.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.NextRevColumn.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.ResultImgColumn.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.ResultTextColumn.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.CustomerColumn.SetOrdinal(i++);
            dsProsleZkousky.EQUIPMENT.FileColumn.SetOrdinal(i++);

            //zmena texu
            dsProsleZkousky.EQUIPMENT.CountColumn.ColumnName = Texty.StrPoradi;
            // The columns are renamed to the localized texts before binding, because the grid
            // builds its headers from the column names. The lookups below then use these new
            // names.
            dsProsleZkousky.EQUIPMENT.IdTextColumn.ColumnName = Texty.StrIdText;
            dsProsleZkousky.EQUIPMENT.NameColumn.ColumnName = Texty.StrName;
            dsProsleZkousky.EQUIPMENT.InventoryColumn.ColumnName = Texty.StrInventory;
            dsProsleZkousky.EQUIPMENT.Tree1Column.ColumnName = Texty.StrUmisteni + " (Tree1)";
            dsProsleZkousky.EQUIPMENT.Tree2Column.ColumnName = Texty.StrUmisteni + " (Tree2)";
            dsProsleZkousky.EQUIPMENT.Tree3Column.ColumnName = Texty.StrUmisteni + " (Tree3)";
            dsProsleZkousky.EQUIPMENT.Tree4Column.ColumnName = Texty.StrUmisteni + " (Tree4)";
            dsProsleZkousky.EQUIPMENT.TreeTotalColumn.ColumnName = Texty.StrUmisteni;
            dsProsleZkousky.EQUIPMENT.LastRevColumn.ColumnName = Texty.StrLastRev;
            dsProsleZkousky.EQUIPMENT.NextRevColumn.ColumnName = Texty.StrNextRev;
            dsProsleZkousky.EQUIPMENT.ResultImgColumn.ColumnName = "-";
            dsProsleZkousky.EQUIPMENT.ResultTextColumn.ColumnName = Texty.StrResult;
            dsProsleZkousky.EQUIPMENT.CustomerColumn.ColumnName = Texty.StrCustomer;
            dsProsleZkousky.EQUIPMENT.FileColumn.ColumnName = Texty.StrFile;

            dgvTabulka.DataSource = dsProsleZkousky.EQUIPMENT;
            //nastavim sirku jednotlivych sloupcu
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.CountColumn.ColumnName].Width = 50;
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.NameColumn.ColumnName].Width = 150;
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.TreeTotalColumn.ColumnName].Width = 250;
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.LastRevColumn.ColumnName].Width = 70;
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.NextRevColumn.ColumnName].Width = 70;
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.ResultImgColumn.ColumnName].Width = 20;
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.ResultTextColumn.ColumnName].Width = 80;
            //skryjeme detailni lokalizace
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.Tree1Column.ColumnName].Visible = false;
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.Tree2Column.ColumnName].Visible = false;
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.Tree3Column.ColumnName].Visible = false;
            dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.Tree4Column.ColumnName].Visible = false;
            if (rbAktualniSoubor.Checked)
            {
                // Only one file is read in current-file mode, so the File column is hidden.
                dgvTabulka.Columns[dsProsleZkousky.EQUIPMENT.FileColumn.ColumnName].Visible = false;
            }

            float scale = HighDpiHelper.AdjustControlGetDpiScale(this);
            // Widths only grow above a scale of 1.001: at 1.5 the Count column's 50 becomes 75,
            // and 20 becomes 30.
            if (scale > 1.001)
            {
                foreach (DataGridViewColumn item in dgvTabulka.Columns)
                {
                    item.Width = (int)(item.Width * scale);
                }
            }

            dgvTabulka.Update();
            // Shows the number of rows and the number of items read, which both grew by one for
            // each imported row.
            lbPracujiPopis.Text = String.Format(Texty.StrDokoncenoZaznamyCnt, radku.ToString(), cnt.ToString());

            btnExportCSVRev.Enabled = true;
            dtpOdData.Enabled = true;
            btnVyhledatZkousky.Enabled = true;
            btnExportCSVRev.Enabled = true;
            btnZavrit.Enabled = true;
            gbVolbaSouboru.Enabled = true;
            hledaniBezi = false;
        }

        /// <summary>
        /// Replaces the list with every file picked in the dialog; Cancel leaves the list as it
        /// was.
        /// </summary>
        private void btnVybratSoubory_Click(object sender, EventArgs e)
        {
            if (dlgOtevrit.ShowDialog() == DialogResult.OK)
            {
                lboxSeznamSouboru.Items.Clear();
                foreach (String soubor in dlgOtevrit.FileNames)
                {
                    lboxSeznamSouboru.Items.Add(soubor);
                }
            }
        }

        private void btnVybratSlozku_Click(object sender, EventArgs e)
        {
            // Starts the dialog in the last used folder only if that folder still exists.
            if (Directory.Exists(Nastaveni.GetLastPathProsleRev()))
            {
                dlgOtevritSlozku.SelectedPath = Nastaveni.GetLastPathProsleRev();
            }
            if (dlgOtevritSlozku.ShowDialog() == DialogResult.OK)
            {
                Nastaveni.SetLastPathProsleRev(dlgOtevritSlozku.SelectedPath);

                lboxSeznamSouboru.Items.Clear();
                // Only *.isd files directly in the folder are listed, with no subfolders; an empty
                // folder leaves the list empty.
                String[] souborPole = Directory.GetFiles(dlgOtevritSlozku.SelectedPath, "*.isd", System.IO.SearchOption.TopDirectoryOnly);

                //seradim isd soubory ve slozce, culture invariant
                Array.Sort(souborPole, StringComparer.InvariantCulture);

                // The list follows the invariant-culture order, so it doesn't change with the
                // user's culture settings.
                foreach (string isdSoubor in souborPole)
                {
                    lboxSeznamSouboru.Items.Add(isdSoubor);
                }
            }

        }

        /// <summary>
        /// These handlers don't check Checked, so each one also runs when its button is unchecked.
        /// Each resets the list, so a change of mode drops the paths picked before it.
        /// </summary>
        private void rbAktualniSoubor_CheckedChanged(object sender, EventArgs e)
        {
            btnVybratSoubory.Enabled = false;
            btnVybratSlozku.Enabled = false;
            lboxSeznamSouboru.Visible = false;
            lboxSeznamSouboru.Items.Clear();

            // Nothing is added for a null or empty file name, and the search then loops over an
            // empty list.
            if ((SouborData.ISD_ISVFile != null) && (SouborData.ISD_ISVFile != ""))
            {
                lboxSeznamSouboru.Items.Add(SouborData.ISD_ISVFile);
            }
        }

        private void rbVybratSoubory_CheckedChanged(object sender, EventArgs e)
        {
            btnVybratSoubory.Enabled = true;
            btnVybratSlozku.Enabled = false;
            lboxSeznamSouboru.Visible = true;
            lboxSeznamSouboru.Items.Clear();
        }

        private void rbVybratSlozku_CheckedChanged(object sender, EventArgs e)
        {
            btnVybratSoubory.Enabled = false;
            btnVybratSlozku.Enabled = true;
            lboxSeznamSouboru.Visible = true;
            lboxSeznamSouboru.Items.Clear();
        }

        private void btnZavrit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the EQUIPMENT table as a semicolon-separated file with a header line. The image
        /// column is left out, and any error only shows a message.
        /// </summary>
        private void btnExportCSVRev_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgUlozit = new SaveFileDialog();
            dlgUlozit.Filter = Texty.FilterCSV;

            if (dlgUlozit.ShowDialog() == DialogResult.OK)
            {
                // The extension check ignores case, so "Report.CSV" is accepted; any other name is
                // refused before a file is created.
                if (!dlgUlozit.FileName.ToLower().EndsWith(".csv"))
                {
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrSaveFileExtension, dlgUlozit.FileName);
                    return;
                }


                try
                {
                    // false overwrites an existing file. The encoding comes from the application
                    // settings. The writer is closed on an error too.
                    using StreamWriter soubor = new StreamWriter(dlgUlozit.FileName,
                        false, Nastaveni.GetKodovani());

                    // Header cells are each wrapped in double quotes and end with ';'. The whole
                    // line goes through OdeberPosledniZnak before it is written.
                    StringBuilder radek = new StringBuilder();

                    //Radek pojmenovani sloupců - export Reportu
                    for (int i = 0; i < dgvTabulka.Columns.Count; i++)
                    {
                        //preskakuju sloupec s vysledkem - image
                        if (i == dsProsleZkousky.EQUIPMENT.ResultImgColumn.Ordinal)
                        {
                            continue;
                        }
                        radek.Append("\"");
                        radek.Append(dgvTabulka.Columns[i].HeaderText);
                        radek.Append("\";");
                    }
                    soubor.WriteLine(ZakladniFce.OdeberPosledniZnak(radek));

                    //Jednotlive radky s daty
                    foreach (System.Data.DataRow drCurrent in dsProsleZkousky.EQUIPMENT.Rows)
                    {
                        // The header takes its column indexes from the grid and the data rows take
                        // theirs from the table, so both skip the image column at the same
                        // ordinal.
                        for (int i = 0; i < dsProsleZkousky.EQUIPMENT.Columns.Count; i++)
                        {
                            //v prvnim sloupci jsou jen cisla
                            if (i == 0)
                            {
                                // Column 0 starts a new line with no quotes. After a search it
                                // holds the Count number, so a row begins like 5;"Drill 'X'";
                                radek = new StringBuilder(drCurrent[i].ToString() + ";");
                                continue;
                            }
                            //preskakuju sloupec s vysledkem - image
                            if (i == dsProsleZkousky.EQUIPMENT.ResultImgColumn.Ordinal)
                            {
                                continue;
                            }
                            // Double quotes inside a value become apostrophes, so a value can't
                            // end the quoted field early.
                            radek.Append("\"").Append(drCurrent[i].ToString().Replace("\"", "'")).Append("\";");

                        }
                        soubor.WriteLine(ZakladniFce.OdeberPosledniZnak(radek));
                    }

                    soubor.Close();
                    ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoExport, dsProsleZkousky.EQUIPMENT.Rows.Count.ToString());
                }
                catch
                {
                    // Any failure, including one while opening the file, ends the export with this
                    // message and no rethrow; lines already written stay in the file.
                    ZakladniFce.HlaseniMBoxInfo(Texty.MsgErrExport, "CSV");
                }
            }
        }

        private void frmProsleZkousky_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the window settings, then unbinds and releases the dataset the same way a new
            // search does before starting.
            SettingsSave();

            dgvTabulka.DataSource = null;
            dsProsleZkousky.Clear();
            Application.DoEvents();
            dsProsleZkousky.Dispose();
            Application.DoEvents();

            dsProsleZkousky = new DataSetProsleZkousky();
            Application.DoEvents();
        }

		

	}
}

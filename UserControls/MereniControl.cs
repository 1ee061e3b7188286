/*
 * A WinForms user control for editing one Mereni measurement record. Assigning the Mereni property
 * copies every field into the controls through ReloadData and turns the save button off. After
 * that, any edit runs element_TextChanged, which turns saving back on and raises ElementChanged.
 * Saving, by the button or by F12, writes the controls back into the same Mereni instance through
 * DownloadData and raises MereniSaveClicked. The technician and device pick-lists come from the
 * XML profile and are rebuilt whenever that profile raises PropertyChanged. The display-mode combo
 * hides measurement boxes on the first tab according to their Tag markers and stores the chosen
 * mode in the application settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using static DataLayer.Funkce.HighDpiHelper;

namespace UserControls
{
    public partial class MereniControl : UserControl
    {
        ////////////////////////////////////////////////////////////////////////
        // Proměnné
        ////////////////////////////////////////////////////////////////////////

        // Data
        private Mereni mereni;

        // Nastavení
        private XML XMLProfil;

        // Připojení custom událostí pro jednotlivé položky:
        public event System.EventHandler ElementChanged;
        /// <summary>
        /// The handler receives the control as sender and the same Mereni instance that
        /// DownloadData has just filled, not a copy made by this control.
        /// </summary>
        public delegate void MereniSaveClickedDelegate(object sender, Mereni mereni);
        public event MereniSaveClickedDelegate MereniSaveClicked;

        /// <summary>
        /// Takes no arguments. It is raised by Escape, and by F12 after a successful save, so the
        /// host can close or leave the editor.
        /// </summary>
        public delegate void MereniEscapeClickedDelegate();
        public event MereniEscapeClickedDelegate MereniEscapeClicked;

        /////////////////////////////////////////////////////////////////////////
        // Inicializace
        /////////////////////////////////////////////////////////////////////////
        #region Public
        public Mereni Mereni
        {
            // Returns the instance held by the control. After a save it already contains the
            // edited values, because DownloadData writes into it directly.
            get { return mereni; }

            // Assigning a record immediately overwrites every bound control with its values and
            // leaves the save button disabled.
            set
            {
                mereni = value;
                ReloadData();
            }
        }

        /// <summary>
        /// Reads and writes btnSave.Enabled directly. Setting it to true lets the host allow saving
        /// before any field has been edited.
        /// </summary>
        public bool UpravitEnable
        {
            get
            {
                return btnSave.Enabled;
            }

            set
            {
                btnSave.Enabled = value;
            }
        }

        /// <summary>
        /// The order matters here. Combo items must exist before selections are made, and the
        /// profile must be loaded before ReloadXMLData fills the pick-lists. The control starts
        /// with an empty Mereni, and its values are not pushed into the controls until the Mereni
        /// property is assigned.
        /// </summary>
        public MereniControl()
        {
            InitializeComponent();

            mereni = new Mereni();

            // ComboBoxy
            cbResultTotal.Items.AddRange(ZakladniFce.PolozkyResultTotal());
            // cbResultAll uses the same item list as cbResultTotal. Its selected index is later
            // copied by position into all four result combos.
            cbResultAll.Items.AddRange(ZakladniFce.PolozkyResultTotal());
            cbResultVisual.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbResultFunct.Items.AddRange(ZakladniFce.PolozkyResultOther());
            cbResultMeas.Items.AddRange(ZakladniFce.PolozkyResultOther());

            // The five modes are added in a fixed order. cbZobrazeni_SelectedIndexChanged switches
            // on these positions: 1 is the user's own selection, 2 is #norm, 3 is #weld and 4 is
            // #medi.
            cbZobrazeni.Items.Clear();
            cbZobrazeni.Items.Add(Texty.StrZobrVsechnyVeliciny);
            cbZobrazeni.Items.Add(Texty.StrZobrVlastniVyber);
            cbZobrazeni.Items.Add(Texty.StrZobrSpotrebic);
            cbZobrazeni.Items.Add(Texty.StrZobrSvarecka);
            cbZobrazeni.Items.Add(Texty.StrZobrZdravotnicky);
            // A stored index above the last item, which is 4 with five items, falls back to 0,
            // meaning every box is shown. Setting SelectedIndex here already runs
            // cbZobrazeni_SelectedIndexChanged, which writes the index back to the settings.
            if (DataLayer.Properties.Settings.Default.RezimZobrazeniIdx > cbZobrazeni.Items.Count - 1)
            {
                cbZobrazeni.SelectedIndex = 0;
            }
            else
            {
                cbZobrazeni.SelectedIndex = DataLayer.Properties.Settings.Default.RezimZobrazeniIdx;
            }

            // The profile is kept so that later selections in the pick-lists can index into the
            // same technician and device lists that filled them. Subscribing to PropertyChanged
            // rebuilds those lists whenever the profile changes.
            XMLProfil = XML.NactiXMLProfil();
            XMLProfil.PropertyChanged += ReloadXMLData;
            ReloadXMLData();

            // The description label starts empty. Afterwards it shows only the tooltip text of the
            // text box that currently has focus.
            lbMeasDescription.Text = "";
        }

        /// <summary>
        /// Načte data z měření do designeru
        /// </summary>
        private void ReloadData()
        {
            // Each assignment below fires the control's TextChanged or ValueChanged handler. That
            // is why the method ends by disabling the save button again. Setting a result combo's
            // Text to text that matches an item also changes its selection, which refreshes the
            // result picture.
            dtpDate.Value = Mereni.Date;
            tbTime.Text = Mereni.Time;
            tbSortingKey.Text = Mereni.SortingKey;
            tbNote.Text = Mereni.Note;
            cbResultTotal.Text = ZakladniFce.VysledekZkouskyText(Mereni.ResultTotal);
            cbResultFunct.Text = ZakladniFce.VysledekZkouskyText(Mereni.ResultFunct);
            cbResultVisual.Text = ZakladniFce.VysledekZkouskyText(Mereni.ResultVisual);
            cbResultMeas.Text = ZakladniFce.VysledekZkouskyText(Mereni.ResultMeas);
            tbTechName.Text = Mereni.TechName;
            tbTechSurname.Text = Mereni.TechSurname;
            tbTechLicence.Text = Mereni.TechLicence;
            tbTechPhone.Text = Mereni.TechPhone;
            tbTechEmail.Text = Mereni.TechEmail;
            tbDevName.Text = Mereni.DevName;
            tbDevSerialNumber.Text = Mereni.DevSerialNumber;
            tbDevCalibration.Text = Mereni.DevCalibration;
            tbDevValidity.Text = Mereni.DevValidity;
            tbDevNext.Text = Mereni.DevNext;
            tbRpe.Text = Mereni.Rpe;
            tbRpe10A.Text = Mereni.Rpe10A;
            tbU10A.Text = Mereni.U10A;
            tbIdifEq.Text = Mereni.IdifEq;
            tbIdifEqR.Text = Mereni.IdifEqR;
            tbIdifEqPE.Text = Mereni.IdifEqPE;
            tbIdifEqPER.Text = Mereni.IdifEqPER;
            tbIdifExt.Text = Mereni.IdifExt;
            tbIdifTouch.Text = Mereni.IdifTouch;
            tbIdifTouchR.Text = Mereni.IdifTouchR;
            tbIdirEq.Text = Mereni.IdirEq;
            tbIdirEqR.Text = Mereni.IdirEqR;
            tbIdirEqPE.Text = Mereni.IdirEqPE;
            tbIdirEqPER.Text = Mereni.IdirEqPER;
            tbIdirExt.Text = Mereni.IdirExt;
            tbIdirTouch.Text = Mereni.IdirTouch;
            tbIdirTouchR.Text = Mereni.IdirTouchR;
            tbIdirPat.Text = Mereni.IdirPat;
            tbIdirPatR.Text = Mereni.IdirPatR;
            tbIdirPatB.Text = Mereni.IdirPatB;
            tbIdirW.Text = Mereni.IdirW;
            tbIdirWR.Text = Mereni.IdirWR;
            tbIaltEq.Text = Mereni.IaltEq;
            tbIaltEqPE.Text = Mereni.IaltEqPE;
            tbIaltPat.Text = Mereni.IaltPat;
            tbRisoM_PE.Text = Mereni.RisoM_PE;
            tbRisoAP_PE.Text = Mereni.RisoAP_PE;
            tbRisoM_AP.Text = Mereni.RisoM_AP;
            tbRisoM_PE250.Text = Mereni.RisoM_PE250;
            tbRisoAP_PE250.Text = Mereni.RisoAP_PE250;
            tbRisoM_AP250.Text = Mereni.RisoM_AP250;
            tbRisoM_PE100.Text = Mereni.RisoM_PE100;
            tbRisoM_W.Text = Mereni.RisoM_W;
            tbRisoW_PE.Text = Mereni.RisoW_PE;
            tbIEq.Text = Mereni.IEq;
            tbIEqExt.Text = Mereni.IEqExt;
            tbUline.Text = Mereni.Uline;
            tbP.Text = Mereni.P;
            tbPExt.Text = Mereni.PExt;
            tbS.Text = Mereni.S;
            tbSExt.Text = Mereni.SExt;
            tbU.Text = Mereni.U;
            tbUo_Vrms.Text = Mereni.Uo_Vrms;
            tbUo_Vpp.Text = Mereni.Uo_Vpp;
            tbI60601Earth.Text = Mereni.I60601Earth;
            tbI60601EarthR.Text = Mereni.I60601EarthR;
            tbI60601EarthN.Text = Mereni.I60601EarthN;
            tbI60601EarthNR.Text = Mereni.I60601EarthNR;
            tbI60601Touch.Text = Mereni.I60601Touch;
            tbI60601TouchR.Text = Mereni.I60601TouchR;
            tbI60601TouchN.Text = Mereni.I60601TouchN;
            tbI60601TouchNR.Text = Mereni.I60601TouchNR;
            tbI60601TouchPE.Text = Mereni.I60601TouchPE;
            tbI60601TouchPER.Text = Mereni.I60601TouchPER;
            tbI60601Pat.Text = Mereni.I60601Pat;
            tbI60601PatR.Text = Mereni.I60601PatR;
            tbI60601PatN.Text = Mereni.I60601PatN;
            tbI60601PatNR.Text = Mereni.I60601PatNR;
            tbI60601PatPE.Text = Mereni.I60601PatPE;
            tbI60601PatPER.Text = Mereni.I60601PatPER;
            tbI60601MAP1.Text = Mereni.I60601MAP1;
            tbI60601MAP1R.Text = Mereni.I60601MAP1R;
            tbI60601MAP2.Text = Mereni.I60601MAP2;
            tbI60601MAP2R.Text = Mereni.I60601MAP2R;
            tbMeasName1.Text = mereni.MeasName1;
            tbMeasName2.Text = mereni.MeasName2;
            tbMeasName3.Text = mereni.MeasName3;
            tbMeasName4.Text = mereni.MeasName4;
            tbMeasName5.Text = mereni.MeasName5;
            tbMeasValue1.Text = mereni.MeasValue1;
            tbMeasValue2.Text = mereni.MeasValue2;
            tbMeasValue3.Text = mereni.MeasValue3;
            tbMeasValue4.Text = mereni.MeasValue4;
            tbMeasValue5.Text = mereni.MeasValue5;

            // This must come last. The assignments above have just enabled the button through
            // element_TextChanged, and leaving it enabled would mark an unchanged record as
            // edited.
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Uložení dat z designeru do instance této třídy
        /// </summary>
        private void DownloadData()
        {
            // The button is disabled first, so a save always leaves the control in the "no unsaved
            // changes" state, even though the copy below does not itself fire any control events.
            btnSave.Enabled = false;
            Mereni.Date = dtpDate.Value;
            Mereni.Time = tbTime.Text;
            // The result combos hold display text. VysledekZkouskyInt converts it back to the
            // stored value, which is the reverse of the VysledekZkouskyText call in ReloadData.
            Mereni.ResultTotal = ZakladniFce.VysledekZkouskyInt(cbResultTotal.Text);
            Mereni.ResultFunct = ZakladniFce.VysledekZkouskyInt(cbResultFunct.Text);
            Mereni.ResultVisual = ZakladniFce.VysledekZkouskyInt(cbResultVisual.Text);
            Mereni.ResultMeas =  ZakladniFce.VysledekZkouskyInt(cbResultMeas.Text);
            mereni.SortingKey = tbSortingKey.Text;
            Mereni.Note = tbNote.Text;
            Mereni.TechName = tbTechName.Text;
            Mereni.TechSurname = tbTechSurname.Text;
            Mereni.TechLicence = tbTechLicence.Text;
            Mereni.TechPhone = tbTechPhone.Text;
            Mereni.TechEmail = tbTechEmail.Text;
            Mereni.DevName = tbDevName.Text;
            Mereni.DevSerialNumber = tbDevSerialNumber.Text;
            Mereni.DevCalibration = tbDevCalibration.Text;
            Mereni.DevValidity = tbDevValidity.Text;
            Mereni.DevNext = tbDevNext.Text;
            Mereni.Rpe = tbRpe.Text;
            Mereni.Rpe10A = tbRpe10A.Text;
            Mereni.U10A = tbU10A.Text;
            Mereni.IdifEq = tbIdifEq.Text;
            Mereni.IdifEqR = tbIdifEqR.Text;
            Mereni.IdifEqPE = tbIdifEqPE.Text;
            Mereni.IdifEqPER = tbIdifEqPER.Text;
            Mereni.IdifExt = tbIdifExt.Text;
            Mereni.IdifTouch = tbIdifTouch.Text;
            Mereni.IdifTouchR = tbIdifTouchR.Text;
            Mereni.IdirEq = tbIdirEq.Text;
            Mereni.IdirEqR = tbIdirEqR.Text;
            Mereni.IdirEqPE = tbIdirEqPE.Text;
            Mereni.IdirEqPER = tbIdirEqPER.Text;
            Mereni.IdirExt = tbIdirExt.Text;
            Mereni.IdirTouch = tbIdirTouch.Text;
            Mereni.IdirTouchR = tbIdirTouchR.Text;
            Mereni.IdirPat = tbIdirPat.Text;
            Mereni.IdirPatR = tbIdirPatR.Text;
            Mereni.IdirPatB = tbIdirPatB.Text;
            Mereni.IdirW = tbIdirW.Text;
            Mereni.IdirWR = tbIdirWR.Text;
            Mereni.IaltEq = tbIaltEq.Text;
            Mereni.IaltEqPE = tbIaltEqPE.Text;
            Mereni.IaltPat = tbIaltPat.Text;
            Mereni.RisoM_PE = tbRisoM_PE.Text;
            Mereni.RisoAP_PE = tbRisoAP_PE.Text;
            Mereni.RisoM_AP = tbRisoM_AP.Text;
            Mereni.RisoM_PE250 = tbRisoM_PE250.Text;
            Mereni.RisoAP_PE250 = tbRisoAP_PE250.Text;
            Mereni.RisoM_AP250 = tbRisoM_AP250.Text;
            Mereni.RisoM_PE100 = tbRisoM_PE100.Text;
            Mereni.RisoM_W = tbRisoM_W.Text;
            Mereni.RisoW_PE = tbRisoW_PE.Text;
            Mereni.IEq = tbIEq.Text;
            Mereni.IEqExt = tbIEqExt.Text;
            Mereni.Uline = tbUline.Text;
            Mereni.P = tbP.Text;
            Mereni.PExt = tbPExt.Text;
            Mereni.S = tbS.Text;
            Mereni.SExt = tbSExt.Text;
            Mereni.U = tbU.Text;
            Mereni.Uo_Vrms = tbUo_Vrms.Text;
            Mereni.Uo_Vpp = tbUo_Vpp.Text;
            Mereni.I60601Earth = tbI60601Earth.Text;
            Mereni.I60601EarthR = tbI60601EarthR.Text;
            Mereni.I60601EarthN = tbI60601EarthN.Text;
            Mereni.I60601EarthNR = tbI60601EarthNR.Text;
            Mereni.I60601Touch = tbI60601Touch.Text;
            Mereni.I60601TouchR = tbI60601TouchR.Text;
            Mereni.I60601TouchN = tbI60601TouchN.Text;
            Mereni.I60601TouchNR = tbI60601TouchNR.Text;
            Mereni.I60601TouchPE = tbI60601TouchPE.Text;
            Mereni.I60601TouchPER = tbI60601TouchPER.Text;
            Mereni.I60601Pat = tbI60601Pat.Text;
            Mereni.I60601PatR = tbI60601PatR.Text;
            Mereni.I60601PatN = tbI60601PatN.Text;
            Mereni.I60601PatNR = tbI60601PatNR.Text;
            Mereni.I60601PatPE = tbI60601PatPE.Text;
            Mereni.I60601PatPER = tbI60601PatPER.Text;
            Mereni.I60601MAP1 = tbI60601MAP1.Text;
            Mereni.I60601MAP1R = tbI60601MAP1R.Text;
            Mereni.I60601MAP2 = tbI60601MAP2.Text;
            Mereni.I60601MAP2R = tbI60601MAP2R.Text;
            Mereni.MeasName1 = tbMeasName1.Text;
            Mereni.MeasName2 = tbMeasName2.Text;
            Mereni.MeasName3 = tbMeasName3.Text;
            Mereni.MeasName4 = tbMeasName4.Text;
            Mereni.MeasName5 = tbMeasName5.Text;
            Mereni.MeasValue1 = tbMeasValue1.Text;
            Mereni.MeasValue2 = tbMeasValue2.Text;
            Mereni.MeasValue3 = tbMeasValue3.Text;
            Mereni.MeasValue4 = tbMeasValue4.Text;
            Mereni.MeasValue5 = tbMeasValue5.Text;
        }

        /// <summary>
        /// Uloží data z designeru do měření a oznámí uložení
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            // The controls are copied into the record before subscribers are told, so the handler
            // sees the saved values.
            DownloadData();
            // With no subscriber the record is still updated in place. Only the notification is
            // skipped.
            if (MereniSaveClicked != null)
            {
                MereniSaveClicked(this, Mereni);
            }
        }

        /// <summary>
        /// Obnoví konfigurační data pro ComboBoxy
        /// </summary>
        private void ReloadXMLData()
        {
            // Seznam techniků
            cbTechSeznam.Items.Clear();
            // All three lists are cleared before refilling, so a profile change never leaves stale
            // or duplicate entries.
            cbDevSeznam.Items.Clear();
            cbDevNextSeznam.Items.Clear();

            // Technicians marked NotShow are skipped. As a result, a combo index matches a
            // position in the filtered list, not in SeznamTechniku.
            // cbTechSeznam_SelectedIndexChanged rebuilds that same filtered list for this reason.
            foreach (DataLayer.TTechnik technik in XMLProfil.SeznamTechniku)
            {
                if (!technik.NotShow)
                {
                    cbTechSeznam.Items.Add(technik.Surname + " " + technik.Name);
                }
            }

            // Seznam přístrojů
            foreach (DataLayer.TPristroj device in XMLProfil.SeznamPristroju)
            {
                // Devices are not filtered, so the combo index equals the index into
                // SeznamPristroju. Both device combos rely on this.
                cbDevSeznam.Items.Add(device.Name + " " + device.SerialNumber);
                cbDevNextSeznam.Items.Add(device.Name + " " + device.SerialNumber);
            }

            // nastavit viditelnost položek měření
            cbZobrazeni_SelectedIndexChanged(null, new EventArgs());

            // Vhodně nastavit velikosti comboboxů před otevřením

            ZmenitVelikostComboBox(cbTechSeznam);
            // The widths are recomputed after refilling, because the new entries may be longer
            // than the current drop-down width.
            ZmenitVelikostComboBox(cbDevSeznam);
            ZmenitVelikostComboBox(cbDevNextSeznam);
            ZmenitVelikostComboBox(cbZobrazeni);
        }

        /// <summary>
        /// Only ever widens the drop-down, never narrows it. The starting width is the current
        /// DropDownWidth, and each item (cast to string) is measured with the combo's font. For
        /// example, with a current width of 121, an item measuring 180.6 px, 12 items and
        /// MaxDropDownItems 8, adding a 17 px scroll bar gives 180 + 17 = 197, so the width becomes
        /// 197.
        /// </summary>
        private void ZmenitVelikostComboBox(object sender)
        {
            ComboBox combo = (ComboBox)sender;

            int width = combo.DropDownWidth;
            Graphics g = combo.CreateGraphics();
            Font font = combo.Font;

            // A vertical scroll bar appears only when the item count exceeds MaxDropDownItems.
            // Only then is its width added to each measured item.
            int vertScrollBarWidth = (combo.Items.Count > combo.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            foreach (string s in combo.Items)
            {
                // The cast to int truncates the measured width, for example 180.6 becomes 180.
                newWidth = (int)g.MeasureString(s, font).Width + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            // The Graphics object from CreateGraphics is disposed after measuring, because it
            // holds an unmanaged resource.
            combo.DropDownWidth = width;
            g.Dispose();
        }

        /////////////////////////////////////////////////////////////////////////
        // Události
        /////////////////////////////////////////////////////////////////////////
        #region UdalostiZmenObecne

        private void element_TextChanged(object sender, EventArgs e)
        {
            // Shared handler for every editable field and the date picker. Any change enables
            // saving and forwards the original sender and arguments to ElementChanged.
            btnSave.Enabled = true;
            if (ElementChanged != null)
            {
                ElementChanged(sender, e);
            }
        }

        private void element_TextBoxEnter(object sender, EventArgs e)
        {
            // toolTipTextBox has Active set to false, so its texts never pop up. Instead, the
            // focused box's tooltip text is shown in this label as a measurement description.
            lbMeasDescription.Text = toolTipTextBox.GetToolTip((System.Windows.Forms.TextBox)sender);
        }

        private void element_TextBoxLeave(object sender, EventArgs e)
        {
            // Clearing the label on leave means the description always belongs to the box that has
            // focus.
            lbMeasDescription.Text = "";
        }

        #endregion

        #region UdalostiZmenProvozne

        private void element_IndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;

            // The combo's Tag chooses which picture box to update. The four result combos carry
            // the tags ResultTotal, ResultVisual, ResultFunct and ResultMeas. The image is built
            // from the selected text and the control's current DPI scale.
            switch (comboBox.Tag.ToString())
            {
                case "ResultTotal":
                    pbResultTotal.Image = ZakladniFce.VysledekZkouskyImgPruhledny(comboBox.Text, AdjustControlGetDpiScale(this));
                    break;
                case "ResultVisual":
                    pbResultVisual.Image = ZakladniFce.VysledekZkouskyImgPruhledny(comboBox.Text, AdjustControlGetDpiScale(this));
                    break;
                case "ResultFunct":
                    pbResultFunct.Image = ZakladniFce.VysledekZkouskyImgPruhledny(comboBox.Text, AdjustControlGetDpiScale(this));
                    break;
                case "ResultMeas":
                    pbResultMeas.Image = ZakladniFce.VysledekZkouskyImgPruhledny(comboBox.Text, AdjustControlGetDpiScale(this));
                    break;
            }
            // A result change is also treated as an edit, so saving is enabled and ElementChanged
            // is raised.
            element_TextChanged(sender, e);
        }

        #endregion

        #region UdalostiSeznamy
        /// <summary>
        /// Fills the technician fields from the chosen entry. The combo acts as a one-shot picker,
        /// not as a stored value.
        /// </summary>
        private void cbTechSeznam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Technik List
            List<DataLayer.TTechnik> seznamTechniku = new List<DataLayer.TTechnik>();
            // The index is -1 when the handler runs again because of the reset below. In that case
            // nothing is copied.
            if (cbTechSeznam.SelectedIndex > -1)
            {
                foreach (DataLayer.TTechnik technik in XMLProfil.SeznamTechniku)
                {
                    if (!technik.NotShow)
                    {
                        seznamTechniku.Add(technik);
                    }
                }

                // seznamTechniku is rebuilt with the same NotShow filter used by ReloadXMLData.
                // The selected index therefore points at the same technician that was displayed as
                // "Surname Name".
                tbTechName.Text = seznamTechniku[cbTechSeznam.SelectedIndex].Name;
                tbTechSurname.Text = seznamTechniku[cbTechSeznam.SelectedIndex].Surname;
                tbTechLicence.Text = seznamTechniku[cbTechSeznam.SelectedIndex].Licence;
                tbTechPhone.Text = seznamTechniku[cbTechSeznam.SelectedIndex].Phone;
                tbTechEmail.Text = seznamTechniku[cbTechSeznam.SelectedIndex].Email;

                // Resetting to -1 lets the same technician be picked again later. It re-enters
                // this handler, which then returns at the guard.
                cbTechSeznam.SelectedIndex = -1;
            }
        }

        private void cbDevSeznam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Device List
            if (cbDevSeznam.SelectedIndex > -1)
            {
                // Copies name, serial number, calibration and validity. It does not touch
                // tbDevNext, which is filled only by the other device picker.
                tbDevName.Text = XMLProfil.SeznamPristroju[cbDevSeznam.SelectedIndex].Name;
                tbDevSerialNumber.Text = XMLProfil.SeznamPristroju[cbDevSeznam.SelectedIndex].SerialNumber;
                tbDevCalibration.Text = XMLProfil.SeznamPristroju[cbDevSeznam.SelectedIndex].Calibration;
                tbDevValidity.Text = XMLProfil.SeznamPristroju[cbDevSeznam.SelectedIndex].Validity;

                // Clears the selection so the combo works as a picker. The resulting re-entry does
                // nothing because of the -1 guard.
                cbDevSeznam.SelectedIndex = -1;
            }
        }

        private void cbDevNextSeznam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDevNextSeznam.SelectedIndex > -1)
            {
                // Entries are appended line by line. A newline is inserted only when there is
                // existing text, so the first entry has no leading blank line.
                if (tbDevNext.Text != "")
                {
                    tbDevNext.Text += Environment.NewLine;
                }
                tbDevNext.Text += XMLProfil.SeznamPristroju[cbDevNextSeznam.SelectedIndex].Name + " " +
                                   XMLProfil.SeznamPristroju[cbDevNextSeznam.SelectedIndex].SerialNumber + ", " +
                                   XMLProfil.SeznamPristroju[cbDevNextSeznam.SelectedIndex].Calibration + ", " +
                                   XMLProfil.SeznamPristroju[cbDevNextSeznam.SelectedIndex].Validity;

                // MaxLength limits only typing, not text set from code, so the appended line is
                // checked here. For example, with MaxLength 100 and 90 existing characters, adding
                // a newline and a 30-character entry gives 122 characters. The text is cut to 100
                // and an error naming the limit is shown.
                if (tbDevNext.TextLength > tbDevNext.MaxLength)
                {
                    tbDevNext.Text = tbDevNext.Text.Remove(tbDevNext.MaxLength);
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrPrekroceniPoctuZnaku, tbDevNext.MaxLength.ToString());
                }

                // Resets the picker so the same device can be appended again. The re-entry is
                // stopped by the -1 guard.
                cbDevNextSeznam.SelectedIndex = -1;
            }
        }

        private void MereniControl_Click(object sender, EventArgs e)
        {
            // Clicking the control's background moves focus to the Rpe measurement box.
            tbRpe.Select();
        }

        #endregion

        /// <summary>
        /// Applies one chosen result to all four result combos at once.
        /// </summary>
        private void cbResultAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbResultAll.SelectedIndex > -1)
            {
                // The same index is used in each list, so the result lists are matched by
                // position. Each assignment fires element_IndexChanged, which updates the picture
                // and enables saving.
                cbResultTotal.SelectedIndex = cbResultAll.SelectedIndex;
                cbResultVisual.SelectedIndex = cbResultAll.SelectedIndex;
                cbResultFunct.SelectedIndex = cbResultAll.SelectedIndex;
                cbResultMeas.SelectedIndex = cbResultAll.SelectedIndex;
                // Resetting to -1 makes cbResultAll a one-shot setter. It never keeps a value, and
                // the re-entry does nothing.
                cbResultAll.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Also called with a null sender from ReloadXMLData whenever the profile changes. Only
        /// text boxes are hidden or shown. Labels and unit labels always stay visible.
        /// </summary>
        private void cbZobrazeni_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Zobraz vše
            List<TextBox> tbProMereni = new List<TextBox>();
            // TabPages[0] is tabMeasStandard. Boxes on the second tab are never affected by the
            // display mode.
            foreach (Control c in tabMeasurement.TabPages[0].Controls)
            {
                if (c is TextBox)
                {
                    tbProMereni.Add((TextBox)c);
                }
            }

            // Every box is made visible first, so each mode starts from a full set. Mode 0
            // therefore shows everything.
            foreach (TextBox t in tbProMereni)
            {
                t.Visible = true;
            }

            switch (cbZobrazeni.SelectedIndex)
            {
                // In the user's own selection mode, each box's visibility comes from the matching
                // flag of a freshly loaded profile, not from the cached XMLProfil. Boxes without a
                // flag here, such as those on the second tab, stay visible.
                case 1:
                    // Vlastní výběr uživatele
                    tbRpe.Visible = XML.NactiXMLProfil().Rpe;
                    tbRpe10A.Visible = XML.NactiXMLProfil().Rpe10A;
                    tbU10A.Visible = XML.NactiXMLProfil().U10A;
                    tbIdifEq.Visible = XML.NactiXMLProfil().IdifEq;
                    tbIdifEqR.Visible = XML.NactiXMLProfil().IdifEqR;
                    tbIdifEqPE.Visible = XML.NactiXMLProfil().IdifEqPE;
                    tbIdifEqPER.Visible = XML.NactiXMLProfil().IdifEqPER;
                    tbIdifExt.Visible = XML.NactiXMLProfil().IdifExt;
                    tbIdifTouch.Visible = XML.NactiXMLProfil().IdifTouch;
                    tbIdifTouchR.Visible = XML.NactiXMLProfil().IdifTouchR;
                    tbIdirEq.Visible = XML.NactiXMLProfil().IdirEq;
                    tbIdirEqR.Visible = XML.NactiXMLProfil().IdirEqR;
                    tbIdirEqPE.Visible = XML.NactiXMLProfil().IdirEqPE;
                    tbIdirEqPER.Visible = XML.NactiXMLProfil().IdirEqPER;
                    tbIdirExt.Visible = XML.NactiXMLProfil().IdirExt;
                    tbIdirTouch.Visible = XML.NactiXMLProfil().IdirTouch;
                    tbIdirTouchR.Visible = XML.NactiXMLProfil().IdirTouchR;
                    tbIdirPat.Visible = XML.NactiXMLProfil().IdirPat;
                    tbIdirPatR.Visible = XML.NactiXMLProfil().IdirPatR;
                    tbIdirPatB.Visible = XML.NactiXMLProfil().IdirPatB;
                    tbIdirW.Visible = XML.NactiXMLProfil().IdirW;
                    tbIdirWR.Visible = XML.NactiXMLProfil().IdirWR;
                    tbIaltEq.Visible = XML.NactiXMLProfil().IaltEq;
                    tbIaltEqPE.Visible = XML.NactiXMLProfil().IaltEqPE;
                    tbIaltPat.Visible = XML.NactiXMLProfil().IaltPat;
                    tbRisoM_PE.Visible = XML.NactiXMLProfil().RisoM_PE;
                    tbRisoAP_PE.Visible = XML.NactiXMLProfil().RisoAP_PE;
                    tbRisoM_AP.Visible = XML.NactiXMLProfil().RisoM_AP;
                    tbRisoM_PE250.Visible = XML.NactiXMLProfil().RisoM_PE250;
                    tbRisoAP_PE250.Visible = XML.NactiXMLProfil().RisoAP_PE250;
                    tbRisoM_AP250.Visible = XML.NactiXMLProfil().RisoM_AP250;
                    tbRisoM_PE100.Visible = XML.NactiXMLProfil().RisoM_PE100;
                    tbRisoM_W.Visible = XML.NactiXMLProfil().RisoM_W;
                    tbRisoW_PE.Visible = XML.NactiXMLProfil().RisoW_PE;
                    tbIEq.Visible = XML.NactiXMLProfil().IEq;
                    tbIEqExt.Visible = XML.NactiXMLProfil().IEqExt;
                    tbUline.Visible = XML.NactiXMLProfil().Uline;
                    tbP.Visible = XML.NactiXMLProfil().P;
                    tbPExt.Visible = XML.NactiXMLProfil().PExt;
                    tbS.Visible = XML.NactiXMLProfil().S;
                    tbPExt.Visible = XML.NactiXMLProfil().PExt;
                    tbSExt.Visible = XML.NactiXMLProfil().SExt;
                    tbU.Visible = XML.NactiXMLProfil().U;
                    tbUo_Vrms.Visible = XML.NactiXMLProfil().Uo_Vrms;
                    tbUo_Vpp.Visible = XML.NactiXMLProfil().Uo_Vpp;
                    break;
                case 2:
                    // Mode 2 keeps boxes whose Tag contains #norm. A box with a Tag like
                    // "#norm#medi" stays visible, while "#medi" or "#weld" alone is hidden.
                    foreach (TextBox t in tbProMereni)
                    {
                        // Only tagged boxes are hidden. A null Tag, or one without '#', leaves the
                        // box visible in every mode.
                        if (((t.Tag != null) && (t.Tag.ToString().Contains("#"))) && (!t.Tag.ToString().Contains("#norm")))
                        {
                            t.Visible = false;
                        }
                    }
                    break;
                case 3:
                    foreach (TextBox t in tbProMereni)
                    {
                        if (((t.Tag != null) && (t.Tag.ToString().Contains("#"))) && (!t.Tag.ToString().Contains("#weld")))
                        {
                            t.Visible = false;
                        }
                    }
                    break;
                case 4:
                    foreach (TextBox t in tbProMereni)
                    {
                        if (((t.Tag != null) && (t.Tag.ToString().Contains("#"))) && (!t.Tag.ToString().Contains("#medi")))
                        {
                            t.Visible = false;
                        }
                    }
                    break;
            }

            // The chosen mode is written to the settings and saved on every change, including the
            // initial selection made in the constructor. The next control instance then starts in
            // the same mode.
            DataLayer.Properties.Settings.Default.RezimZobrazeniIdx = cbZobrazeni.SelectedIndex;
            DataLayer.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// F12 saves only when the button is enabled, meaning there are unsaved edits, and then
        /// asks the host to close through MereniEscapeClicked. If nothing has changed, F12 does
        /// nothing. Escape closes without saving.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F12)
            {
                // Calling btnSave_Click directly means the F12 path performs the same DownloadData
                // and raises the same MereniSaveClicked event as a mouse click.
                if (btnSave.Enabled)
                {
                    btnSave_Click(null, new EventArgs());
                    if (MereniEscapeClicked != null)
                    {
                        MereniEscapeClicked();
                    }
                }
            }
            else if (keyData == Keys.Escape)
            {
                // Escape does not call DownloadData, so any edits made in the controls are not
                // written into the record.
                if(MereniEscapeClicked != null)
                {
                    MereniEscapeClicked();
                }
            }
            // The key is always passed on to the base class as well, so normal key handling still
            // takes place after these actions.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

    }
}

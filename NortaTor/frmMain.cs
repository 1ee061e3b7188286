/*
 * Runs the main window around one open data file and its customer tree. Opening, creating, saving
 * and closing go through SouborData and the Sql instance it hands back. Every edit writes through
 * Sql and then reloads part or all of the tree. Tree nodes carry an INode in Tag and the item Id
 * as their Name, which is how NacistZnovu and Hledat find a child again after a reload. Children
 * are loaded one level ahead so that expand markers appear, and the editor on the right follows
 * the selected node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using DataLayer.Workers;

namespace NortaTor
{
    /// <summary>
    /// Hlavni okno: otevreny datovy soubor a strom zakaznika. Spojuje ostatni casti programu.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Replaced by the result of SouborData.Otevrit on every open and by a fresh SQL on every
        /// close; forms given this field earlier keep the instance they received.
        /// </summary>
        public SQL Sql = new SQL();
        /// <summary>
        /// An empty TempFile is the test used throughout for "no file open"; menu handlers return
        /// early on it.
        /// </summary>
        public Soubor SouborData = new Soubor();
        /// <summary>
        /// Set by NacistLicenci at start and after activation; it blocks saving and is passed on to
        /// export and the filter window.
        /// </summary>
        public bool IsDEMOVERSION;
        /// <summary>Vyjmute uzly, ktere Vlozit presune.</summary>
        private List<TreeNode> Vyjmute = new List<TreeNode>();

        /// <summary>Parametry SQL.SearchSpotrebic v poradi polozek cbHledatPodle.</summary>
        private static readonly string[] HledatPodle = { "idtext", "inventory", "serial", "sortingkey" };

        public frmMain()
        {
            // Slozky napred: editory v InitializeComponent ctou profil, ktery se kopiruje do nastaveni.
            ZakladniFce.KontrolaAdresaru();
            // Controls such as imageList1, cbHledatPodle and slbStav exist only after this call,
            // so every step below must follow it.
            InitializeComponent();
            Font = SystemFonts.IconTitleFont;
            KontrolaVelikostiZaloh.Make();
            // Index 0 selects HledatPodle[0]; with no selection btnHledat_Click would index the
            // array with -1.
            cbHledatPodle.SelectedIndex = 0;

            // Poradi ikon podle StrukturaIkon: 0-6 spotrebice, 7-10 mereni, zakaznik a umisteni
            // (bez obrazku).
            foreach (byte[] ikona in ZakladniFce.VysledekZkouskyByteNepruhledny(1))
            {
                // The stream is left open because an image from Image.FromStream needs its stream
                // for as long as the image lives.
                imageList1.Images.Add(Image.FromStream(new MemoryStream(ikona)));
            }
            // One blank 16x16 bitmap per enum value from merFailed to umisteni pads imageList1, so
            // an icon index taken from StrukturaIkon always exists in the list.
            for (int i = (int)StrukturaIkon.merFailed; i <= (int)StrukturaIkon.umisteni; i++)
            {
                imageList1.Images.Add(new Bitmap(16, 16));
            }

            // Must run after InitializeComponent because it writes the status label.
            NacistLicenci();
            SpustitKontroluAktualizace();
        }

        /// <summary>
        /// Bez licence bezi program jako demoverze.
        /// </summary>
        private void NacistLicenci()
        {
            // An empty licence list is the only thing that turns the demo mode on.
            IsDEMOVERSION = new Security().ReadLicence().Count == 0;
            slbStav.Text = IsDEMOVERSION ? Texty.StrDemoVersion : "";
        }

        /// <summary>
        /// Otevre datovy soubor a nacte jeho strom.
        /// </summary>
        internal void OtevritSoubor(string cesta)
        {
            // ZavritSoubor returns false when the user cancels or the save fails; the current file
            // then stays open untouched.
            if (!ZavritSoubor()) return;
            Sql = SouborData.Otevrit(cesta, Sql);
            // At this point the previous file is already closed, so a failed load leaves the
            // window with no file and an empty tree.
            if (SouborData.TempFile == "")
            {
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrLoadFile, cesta);
                return;
            }
            // This remembered directory is what menuOtevrit_Click offers next time.
            Nastaveni.SetLastPathISD(Path.GetDirectoryName(cesta));
            AutoCompleteStringCollection naseptavac = new AutoCompleteStringCollection();
            // Item names from the file feed the autocomplete of the appliance editor and are
            // rebuilt on every open.
            naseptavac.AddRange(Sql.SelectSeznamPolozek().ToArray());
            spotrebicControl1.Naseptavac = naseptavac;
            NacistStrom();
            // The profile is read at this moment, so a changed AutomaticExpRev applies from the
            // next open.
            if (XML.NactiXMLProfil().AutomaticExpRev) ProsleRevize(true);
        }

        /// <summary>
        /// Vytvori prazdny datovy soubor a otevre ho.
        /// </summary>
        internal void NovySoubor(string cesta)
        {
            if (!ZavritSoubor()) return;
            // Any existing file at the path is removed before NovaDatabaze.Vytvorit builds a new
            // one there.
            if (File.Exists(cesta)) File.Delete(cesta);
            NovaDatabaze.Vytvorit(cesta);
            // OtevritSoubor calls ZavritSoubor again; its result decides whether the new file is
            // loaded.
            OtevritSoubor(cesta);
        }

        /// <summary>
        /// Zapise pracovni kopii do souboru; demoverze neuklada.
        /// </summary>
        internal bool UlozitSoubor()
        {
            // Returning false here means that in demo mode answering Yes in the close prompt keeps
            // the file open; only No discards the changes.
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
                // The exception text goes only to the log; the user sees the generic message.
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
            // SouborData gets the old Sql instance before the field is replaced, so the order of
            // these two lines matters.
            SouborData.Zavrit(Sql);
            Sql = new SQL();
            // The tree and the editors are emptied so that no node or editor still shows data from
            // the closed file.
            treeView1.Nodes.Clear();
            ZavritEditor();
            Text = "NortaTor";
            return true;
        }

        /// <summary>
        /// Nacte strom zakaznika; kazdy uzel ma nactene i sve deti, aby slo poznat, co jde rozbalit.
        /// </summary>
        internal void NacistStrom()
        {
            Text = "NortaTor - " + SouborData.ISD_ISVFile;
            // Cut nodes belong to the tree being discarded, so the list is emptied; a Vlozit after
            // any reload reports an empty list instead of moving stale nodes.
            Vyjmute.Clear();
            // BeginUpdate and EndUpdate keep the tree from redrawing while it is rebuilt.
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            // The multi-selection set is cleared as well, since its nodes would otherwise point at
            // removed nodes.
            treeView1.ClearSelNodes();
            TreeNode zakaznik = new Uzly(Sql).NactiZakaznika();
            treeView1.Nodes.Add(zakaznik);
            // Loads the grandchildren of the root so that locations under the customer show expand
            // markers at once.
            NacistDeti(zakaznik);
            zakaznik.Expand();
            treeView1.EndUpdate();
        }

        /// <summary>
        /// Loads one more level under each direct child of the node. A child that already has nodes
        /// is skipped, so repeated calls from BeforeExpand add no duplicates; a child with no
        /// children at all is queried again on every call.
        /// </summary>
        private void NacistDeti(TreeNode uzel)
        {
            Uzly uzly = new Uzly(Sql);
            foreach (TreeNode dite in uzel.Nodes)
            {
                if (dite.Nodes.Count == 0)
                {
                    // With a Tag that is not an INode, NactiUzly receives null.
                    foreach (TreeNode vnuk in uzly.NactiUzly(dite.Tag as INode))
                    {
                        dite.Nodes.Add(vnuk);
                    }
                }
            }
        }

        /// <summary>
        /// Znovu nacte deti uzlu, rozbali ho a vrati dite s danym Name (Id polozky).
        /// </summary>
        private TreeNode NacistZnovu(TreeNode uzel, string nazevDitete)
        {
            // Reloads the children of the node from Sql, one level ahead as in NacistDeti, expands
            // it and returns the child whose Name is the given key, or null when none matches.
            // Example: after a location with Id 42 is added, NacistZnovu(selected, "42") returns
            // its new node.
            uzel.Nodes.Clear();
            uzel.Nodes.AddRange(new Uzly(Sql).NactiUzly((INode)uzel.Tag).ToArray());
            NacistDeti(uzel);
            uzel.Expand();
            return uzel.Nodes[nazevDitete];
        }

        private void Vybrat(TreeNode uzel)
        {
            treeView1.SelectNode(uzel, true);
            // EnsureVisible expands the parents and scrolls so that the node shows.
            uzel.EnsureVisible();
        }

        /// <summary>
        /// Vybrane uzly v poradi vyberu.
        /// </summary>
        internal List<TreeNode> VybraneUzly()
        {
            return treeView1.SelNodes.Values.Select(w => w.Node).ToList();
        }

        /// <summary>
        /// Null when nothing is selected or the Tag is not an INode; every NodeType test below is
        /// then false.
        /// </summary>
        private INode Vybrany => treeView1.SelNode?.Tag as INode;

        /// <summary>
        /// Id umisteni pro nove polozky: 0 pod zakaznikem, -1 kdyz neni vybran zakaznik ani umisteni.
        /// </summary>
        private int VybraneUmisteniId()
        {
            // Example: a selected location with NodeId 7 gives 7, the customer gives 0, and an
            // appliance or a measurement gives -1.
            if (Vybrany?.NodeType == NodeType.Zakaznik) return 0;
            if (Vybrany?.NodeType == NodeType.Umisteni) return Vybrany.NodeId;
            return -1;
        }

        internal void PridatUmisteni()
        {
            int rodic = VybraneUmisteniId();
            if (rodic < 0) return;
            Umisteni u = PridatPolozku.AddUmisteni(Sql, rodic);
            // Id 0 means nothing was added; otherwise the selected customer or location is
            // reloaded and the new child is selected.
            if (u.Id != 0) Vybrat(NacistZnovu(treeView1.SelNode, u.Id.ToString()));
        }

        internal void PridatSpotrebic(TSablona sablona)
        {
            int rodic = VybraneUmisteniId();
            if (rodic < 0) return;
            Spotrebic s = PridatPolozku.AddSpotrebicZeSablony(Sql, rodic, sablona);
            // Same rule as in PridatUmisteni: a zero Id skips the reload.
            if (s.Id != 0) Vybrat(NacistZnovu(treeView1.SelNode, s.Id.ToString()));
        }

        /// <summary>
        /// Prida mereni k vybranemu spotrebici, nebo kopii vybraneho mereni k jeho spotrebici, a
        /// prepocita hodnoceni spotrebice.
        /// </summary>
        internal void PridatMereni(bool kopie)
        {
            TreeNode uzelSpotrebice;
            Mereni m;
            // A copy needs a selected measurement and a new one needs a selected appliance; any
            // other pairing does nothing.
            if (kopie && Vybrany?.NodeType == NodeType.Mereni)
            {
                uzelSpotrebice = treeView1.SelNode.Parent;
                Mereni vzor = Sql.SelectMereniId(new List<int> { Vybrany.NodeId }).First();
                // The copy is attached to the pattern's ParentId, which is the appliance that the
                // parent node shows.
                m = PridatPolozku.AddMereniKopie(Sql, vzor.ParentId, vzor);
            }
            else if (!kopie && Vybrany?.NodeType == NodeType.Spotrebic)
            {
                uzelSpotrebice = treeView1.SelNode;
                m = PridatPolozku.AddMereni(Sql, Vybrany.NodeId);
            }
            else return;
            // The appliance rating is recomputed from its measurements before the tree is
            // reloaded, so the reloaded node shows the new rating.
            Sql.ZmenaHodnoceniSpotrebicePodleMereni(m.ParentId);
            // The appliance is reloaded through its parent first, because that replaces the
            // appliance node; the second call then works on the new node and selects the
            // measurement.
            uzelSpotrebice = NacistZnovu(uzelSpotrebice.Parent, uzelSpotrebice.Name);
            Vybrat(NacistZnovu(uzelSpotrebice, m.Id.ToString()));
        }

        /// <summary>
        /// Ulozi sablonu z vybraneho spotrebice do profilu.
        /// </summary>
        internal void VytvoritSablonu()
        {
            if (Vybrany?.NodeType != NodeType.Spotrebic) return;
            // The profile is read fresh, extended and written back, so templates saved elsewhere
            // in the meantime are kept.
            XML profil = XML.NactiXMLProfil();
            profil.SeznamSablon.Add(PridatPolozku.MakeSablonaZeSpotrebice(Sql.SelectSpotrebicId(Vybrany.NodeId)));
            profil.UlozXMLProfil();
        }

        internal void Smazat()
        {
            List<TreeNode> uzly = VybraneUzly();
            if (uzly.Count == 0) return;
            string otazka = Texty.MsgQueSmazatZaznam, popis = Texty.StrMazuZaznam;
            // The question and progress text follow the type of the first selected node only; a
            // mixed selection is worded by that node.
            if (((INode)uzly[0].Tag).NodeType == NodeType.Spotrebic) { otazka = Texty.MsgQueSmazatSpotrebic; popis = Texty.StrMazuSpotrebic; }
            if (((INode)uzly[0].Tag).NodeType == NodeType.Mereni) { otazka = Texty.MsgQueSmazatMereni; popis = Texty.StrMazuMereni; }
            if (ZakladniFce.HlaseniMBoxQuestion(MessageBoxButtons.YesNo, otazka) != DialogResult.Yes) return;
            // The progress text gets two numbers filled into {0} and {1}.
            SpustitPraci(new SmazatPolozky(new frmCekejte(popis, popis + " {0} / {1}"), Sql, uzly));
        }

        /// <summary>
        /// Spusti praci (okno frmCekejte ukazuje prubeh) a pak znovu nacte strom. Vrati false, kdyz
        /// prace ohlasila chybu; volajici ji ohlasi az po zavreni okna prubehu, protoze zavreni okna
        /// behem hlaseni Mono neprovede.
        /// </summary>
        internal bool SpustitPraci(MyWorker prace)
        {
            bool chyba = false;
            // The handler only records the failure; reporting is left to the caller.
            prace.OnError += () => chyba = true;
            prace.Start();
            // The tree is reloaded whether the job succeeded or not.
            NacistStrom();
            return !chyba;
        }

        internal void Vyjmout()
        {
            // Nothing moves yet; the nodes are only remembered until Vlozit, and any tree reload
            // empties the list.
            Vyjmute = VybraneUzly();
        }

        internal void Vlozit()
        {
            if (Vyjmute.Count == 0)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoEmptySeznamMove);
                return;
            }
            // The tree is reloaded only when Presun reports success; the cut list is kept after a
            // paste.
            if (treeView1.SelNode != null && PresunoutPolozky.Presun(Sql, Vyjmute, treeView1.SelNode))
            {
                NacistStrom();
            }
        }

        /// <summary>
        /// Najde spotrebic a vybere ho ve stromu, cestu od zakaznika rozbali.
        /// </summary>
        internal void Hledat(string text, string parametr)
        {
            List<INode> cesta = HledatSpotrebic.Hledat(Sql, text, parametr);
            // An empty path or a window with no tree both count as not found.
            if (cesta.Count == 0 || treeView1.Nodes.Count == 0)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoSpotrebicNenalezeny);
                return;
            }
            // The walk starts at the customer and the path lists the items below it. Example path
            // [location 5, appliance 12]: the root's grandchildren are loaded, the root expanded
            // and child "5" taken, then the same for "12". Each lookup finds its node because the
            // previous NacistDeti already loaded that level.
            TreeNode uzel = treeView1.Nodes[0];
            foreach (INode polozka in cesta)
            {
                NacistDeti(uzel);
                uzel.Expand();
                uzel = uzel.Nodes[polozka.NodeId.ToString()];
            }
            Vybrat(uzel);
        }

        internal void Exportovat(string cesta, bool xml)
        {
            frmCekejte okno = new frmCekejte(Texty.StrExportujiZaznam, Texty.StrExportujiZaznam + " {0} / {1}");
            // The selected nodes are exported, and the demo flag goes with them to the export job.
            if (xml) new ExportXML(okno, Sql, cesta, VybraneUzly(), true, IsDEMOVERSION, true).Start();
            else new ExportCSV(okno, Sql, cesta, VybraneUzly(), true, IsDEMOVERSION, true).Start();
        }

        /// <summary>
        /// Zakaznik souboru RBK, ktery se ma importovat; -1 kdyz zadny (soubor bez zakaznika je chyba
        /// importu).
        /// </summary>
        private int VybratZakaznika(List<string> zakaznici)
        {
            // With no customers the error is shown and the short-circuit below skips the dialog,
            // so -1 is returned; cancelling the dialog also gives -1.
            if (zakaznici.Count == 0) ZakladniFce.HlaseniMBoxError(Texty.MsgErrImportRBK);
            using (frmVyber vyber = new frmVyber(Texty.StrCustomer, zakaznici))
            {
                return zakaznici.Count > 0 && vyber.ShowDialog(this) == DialogResult.OK ? vyber.VybranyIndex : -1;
            }
        }

        private frmCekejte OknoImportu() => new frmCekejte(Texty.StrImportujiSpotrebic, Texty.StrImportujiSpotrebic + " {0}");

        private void menuImportRBK16_Click(object sender, EventArgs e)
        {
            // Import needs an open file and a chosen source file.
            if (SouborData.TempFile == "" || dlgImport.ShowDialog() != DialogResult.OK) return;
            ImportRBKVer16 import = new ImportRBKVer16(OknoImportu(), Sql, dlgImport.FileName);
            import.ZakIdx = VybratZakaznika(import.SeznamZakaznikuRBK());
            // ZakIdx -1 skips the import; an import error is reported here, after SpustitPraci has
            // returned.
            if (import.ZakIdx >= 0 && !SpustitPraci(import)) ZakladniFce.HlaseniMBoxError(Texty.MsgErrImportRBK);
        }

        private void menuImportRBK20_Click(object sender, EventArgs e)
        {
            if (SouborData.TempFile == "" || dlgImport.ShowDialog() != DialogResult.OK) return;
            ImportRBKVer20 import = new ImportRBKVer20(OknoImportu(), Sql, dlgImport.FileName);
            import.ZakIdx = VybratZakaznika(import.SeznamZakaznikuRBK2());
            // Same flow as the older import, using the other customer list.
            if (import.ZakIdx >= 0 && !SpustitPraci(import)) ZakladniFce.HlaseniMBoxError(Texty.MsgErrImportRBK);
        }

        private void menuExportCSV_Click(object sender, EventArgs e)
        {
            // The filter is set before every showing because both exports share dlgExport.
            dlgExport.Filter = Texty.FilterCSV;
            // Nothing is exported without at least one selected node.
            if (VybraneUzly().Count > 0 && dlgExport.ShowDialog() == DialogResult.OK) Exportovat(dlgExport.FileName, false);
        }

        private void menuExportXML_Click(object sender, EventArgs e)
        {
            dlgExport.Filter = Texty.FilterXML;
            if (VybraneUzly().Count > 0 && dlgExport.ShowDialog() == DialogResult.OK) Exportovat(dlgExport.FileName, true);
        }

        private void menuPridatUmisteni_Click(object sender, EventArgs e)
        {
            PridatUmisteni();
        }

        private void menuPridatSpotrebic_Click(object sender, EventArgs e)
        {
            // Checked before the profile is read, so no template dialog opens when there is
            // nowhere to add an appliance.
            if (VybraneUmisteniId() < 0) return;
            // Bez sablon se prida spotrebic s vychozimi udaji (prazdna sablona).
            if (XML.NactiXMLProfil().SeznamSablon.Count == 0)
            {
                PridatSpotrebic(new TSablona());
                return;
            }
            using (frmTemplates sablony = new frmTemplates())
            {
                // A cancelled template dialog adds nothing.
                if (sablony.ShowDialog(this) == DialogResult.OK) PridatSpotrebic(sablony.VybranaSablona);
            }
        }

        private void menuPridatMereni_Click(object sender, EventArgs e)
        {
            PridatMereni(false);
        }

        private void menuKopirovatMereni_Click(object sender, EventArgs e)
        {
            PridatMereni(true);
        }

        private void menuVytvoritSablonu_Click(object sender, EventArgs e)
        {
            VytvoritSablonu();
        }

        private void menuSmazat_Click(object sender, EventArgs e)
        {
            Smazat();
        }

        private void menuVyjmout_Click(object sender, EventArgs e)
        {
            Vyjmout();
        }

        private void menuVlozit_Click(object sender, EventArgs e)
        {
            Vlozit();
        }

        private void btnHledat_Click(object sender, EventArgs e)
        {
            // The selected index of cbHledatPodle picks the search parameter from HledatPodle in
            // the same order.
            if (SouborData.TempFile != "") Hledat(tbHledat.Text, HledatPodle[cbHledatPodle.SelectedIndex]);
        }

        /// <summary>
        /// Vybrany spotrebic nebo mereni se ukaze v editoru vpravo.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Both editors are hidden first, so for a customer or location node neither is
            // visible.
            ZavritEditor();
            if (Vybrany?.NodeType == NodeType.Spotrebic)
            {
                // The record is read anew from Sql on every selection.
                spotrebicControl1.Spotrebic = Sql.SelectSpotrebicId(Vybrany.NodeId);
                spotrebicControl1.Visible = true;
            }
            else if (Vybrany?.NodeType == NodeType.Mereni)
            {
                mereniControl1.Mereni = Sql.SelectMereniId(new List<int> { Vybrany.NodeId }).First();
                mereniControl1.Visible = true;
            }
        }

        private void ZavritEditor()
        {
            spotrebicControl1.Visible = false;
            mereniControl1.Visible = false;
        }

        /// <summary>
        /// IdText je volny, kdyz ho nema zadny jiny spotrebic; jinak se ulozeni odmitne.
        /// </summary>
        private bool spotrebicControl1_SpotrebicUnikatniIdText(string idText, int id)
        {
            // Every appliance is loaded and compared without regard to case, skipping the one
            // being saved. Example: saving "ab1" fails when another appliance already has "AB1",
            // but passes when only the appliance itself has it.
            if (Sql.SelectSpotrebic().Any(s => s.Id != id && string.Equals(s.IdText, idText, StringComparison.OrdinalIgnoreCase)))
            {
                ZakladniFce.HlaseniMBoxError(Texty.MsgErrUnikatniID);
                return false;
            }
            return true;
        }

        private void spotrebicControl1_SpotrebicSaveClicked(object sender, Spotrebic s)
        {
            Sql.UpdateSpotrebic(s, true);
            TreeNode uzel = treeView1.SelNode;
            // The parent is reloaded so the node shows the saved values, and the same appliance is
            // selected again by its Name.
            Vybrat(NacistZnovu(uzel.Parent, uzel.Name));
        }

        private void mereniControl1_MereniSaveClicked(object sender, Mereni m)
        {
            Sql.UpdateMereni(m);
            // As in PridatMereni, the appliance rating is recomputed and the appliance is reloaded
            // through its parent before the measurement is selected in the new node.
            Sql.ZmenaHodnoceniSpotrebicePodleMereni(m.ParentId);
            TreeNode uzelSpotrebice = treeView1.SelNode.Parent;
            uzelSpotrebice = NacistZnovu(uzelSpotrebice.Parent, uzelSpotrebice.Name);
            Vybrat(NacistZnovu(uzelSpotrebice, m.Id.ToString()));
        }

        private void spotrebicControl1_SpotrebicAddSequenceClicked(object sender, EventArgs e)
        {
            if (XML.NactiXMLProfil().SeznamPostupu.Count == 0)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoZadnePostupy);
                return;
            }
            using (frmSequences postupy = new frmSequences())
            {
                if (postupy.ShowDialog(this) == DialogResult.OK) PridatPostup(postupy.VybranyPostup);
            }
        }

        internal void PridatPostup(TPostup postup)
        {
            // Items are appended to the editor in the order of the list.
            foreach (string polozka in postup.ItemsList)
            {
                spotrebicControl1.SequenceItemsAdd(polozka);
            }
            spotrebicControl1.UpravitEnable = true;
        }

        private void menuFiltr_Click(object sender, EventArgs e)
        {
            // The filter opens only with a file open.
            if (SouborData.TempFile != "") OtevritFiltr().ShowDialog(this);
        }

        /// <summary>
        /// Filtr nad otevrenym souborem; po zavreni se zmeny projevi ve strome.
        /// </summary>
        internal frmFilter OtevritFiltr()
        {
            frmFilter filtr = new frmFilter { Sql = Sql, SouborData = SouborData, IsDEMOVERSION = IsDEMOVERSION };
            filtr.FormClosed += (s, e) =>
            {
                // The tree is rebuilt only when the filter reports a change.
                if (filtr.Zmena) NacistStrom();
            };
            // The window is returned unshown, so the caller decides how to show it.
            return filtr;
        }

        private void menuStahnoutData_Click(object sender, EventArgs e)
        {
            using (frmDownloadData stazeni = new frmDownloadData())
            {
                stazeni.ShowDialog(this);
                // An empty TempCSV means nothing was downloaded.
                if (stazeni.TempCSV != "") SloucitData(stazeni.TempCSV);
            }
        }

        /// <summary>
        /// Slouci stazena data (docasne CSV formulare frmDownloadData) s otevrenym souborem.
        /// </summary>
        internal void SloucitData(string cestaCSV)
        {
            // Without an open file nothing is imported.
            if (SouborData.TempFile != "")
            {
                SpustitPraci(new ImportCSV(new frmCekejte(Texty.StrImportujiZaznam, Texty.StrImportujiZaznam + " {0} / {1}"), Sql, cestaCSV));
            }
            // The temporary CSV is always deleted, so downloaded data is lost when no file is
            // open.
            File.Delete(cestaCSV);
        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Loading one more level on expand lets the newly shown nodes display their own expand
            // markers.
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
            // The remembered directory is offered only while it still exists.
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
            // Saving runs only with a file open.
            if (SouborData.TempFile != "") UlozitSoubor();
        }

        private void menuKonec_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window is cancelled when the user cancels or the save fails.
            if (!ZavritSoubor()) e.Cancel = true;
        }

        /// <summary>
        /// Okno proslych revizi nad otevrenym souborem nebo vybranymi soubory; automaticky hned hleda.
        /// </summary>
        internal void ProsleRevize(bool automaticky)
        {
            // AutomatickyStart makes the window search at once, as OtevritSoubor asks when
            // AutomaticExpRev is set.
            using (frmProsleZkousky okno = new frmProsleZkousky { Sql = Sql, SouborData = SouborData, AutomatickyStart = automaticky })
            {
                okno.ShowDialog(this);
            }
        }

        private void menuProsleRevize_Click(object sender, EventArgs e)
        {
            ProsleRevize(false);
        }

        // Napoveda: aktivace, o programu a kontrola aktualizace.

        private void menuAktivace_Click(object sender, EventArgs e)
        {
            using (frmAktivace aktivace = new frmAktivace())
            {
                aktivace.ShowDialog(this);
            }
            // The licence is read again whatever the dialog returned, so the demo mode and the
            // status text follow the activation.
            NacistLicenci();
        }

        private void menuOProgramu_Click(object sender, EventArgs e)
        {
            // The about window gets the current licence list.
            using (frmAbout about = new frmAbout(new Security().ReadLicence()))
            {
                about.ShowDialog(this);
            }
        }

        /// <summary>
        /// Zjisti na webu vyrobce (adresa v nastaveni UpdateUrl), zda je nova verze programu.
        /// </summary>
        private void SpustitKontroluAktualizace()
        {
            new KontrolaAktualizace(new Security().ReadLicence(), Application.ProductVersion).NewVersion += KontrolaAktualizace_NewVersion;
        }

        /// <summary>
        /// Vola se z vlakna kontroly; verze 0.0 znamena, ze se nic nenaslo. Hlaseni ukaze vlakno okna.
        /// </summary>
        private void KontrolaAktualizace_NewVersion(Version verzeWWW)
        {
            if (verzeWWW <= new Version(Application.ProductVersion) || IsDisposed || !IsHandleCreated) return;
            // BeginInvoke queues the message to the window thread and returns without waiting.
            BeginInvoke(new Action(() => ZakladniFce.HlaseniMBoxInfo(Texty.StrNovaVerzeNaWWW + "\n" + Texty.StrAktualizovatNaVerzi + " " + verzeWWW)));
        }
    }
}

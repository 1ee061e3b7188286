/*
 * Builds RBK import files inside the test and runs them through ImportRBKVer16 and ImportRBKVer20
 * into a new file open in frmMain. Databaze creates the legacy tables from a script and returns
 * the database bytes, and Zabalene packs any bytes into an .rbk file through
 * DataLayerTests.Zabalit. An import is started either directly through SpustitPraci, after a
 * customer index is chosen, or from the menu, with a timer answering the modal dialogs. The tests
 * then compare the tree and the rows read back through okno.Sql.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Polozky;
using DataLayer.Workers;
using NortaTor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Import of the older RBK files into the open file, as the main window starts it. The test
    /// packs the files itself: the legacy tables in a database of the SQL CE replacement (SQLite),
    /// LZMA "alone" packing, the 1.6 header, the 2.0 XML with the Base64 database.
    /// </summary>
    public class ImportRbkTests
    {
        static byte[] Databaze(string prikazy)
        {
            string cesta = Path.Combine(Pomocnik.NovaSlozka(), "rbk.sdf");
            // The engine creates the empty database, and SQL opens it so that the script runs over
            // its connection.
            new SqlCeEngine("Data Source=" + cesta).CreateDatabase();
            SQL sql = new SQL(cesta, "");
            // The whole script, with its many statements, is sent as one command.
            new SqlCeCommand(prikazy, sql.Pripojeni).ExecuteNonQuery();
            sql.Close();
            // The bytes are read only after Close, so the file holds everything the script wrote.
            return File.ReadAllBytes(cesta);
        }

        static string Zabalene(byte[] data)
        {
            string cesta = Path.Combine(Pomocnik.NovaSlozka(), "export.rbk");
            DataLayerTests.Zabalit(data, cesta);
            return cesta;
        }

        static frmMain NoveOkno()
        {
            frmMain okno = new frmMain();
            okno.NovySoubor(Path.Combine(Pomocnik.NovaSlozka(), "data.isd"));
            return okno;
        }

        static string Rbk16()
        {
            // A has two locations and B one; both of A's appliances carry IdText S1, the duplicate
            // that the import must rename.
            byte[] db = Databaze(@"
CREATE TABLE ZAKAZNIK (zakId int, zakIDText, zakFirma, zakUlice, zakMesto, zakPsc, zakIco, zakDic, zakJmeno, zakPrijmeni, zakTel1, zakTel2, zakTel3, zakTel4, zakTel5, zakFax, zakEmail1, zakEmail2, zakEmail3, zakPozn);
INSERT INTO ZAKAZNIK VALUES (7, 'B', 'Druhá s.r.o.', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '');
INSERT INTO ZAKAZNIK VALUES (3, 'A', 'Elektro Novák', 'Dlouhá 1', 'Brno', '60200', '123', '', 'Jan', 'Novák', '777', '', '', '', '', '', 'a@b.cz', '', '', 'pozn');
CREATE TABLE STROM (treeID int, treeParID int, treeText, treePozn, treeZakaznikID int);
INSERT INTO STROM VALUES (10, 0, 'Dílna', '', 3);
INSERT INTO STROM VALUES (11, 0, 'Sklad', '', 3);
INSERT INTO STROM VALUES (12, 0, 'Cizí', '', 7);
CREATE TABLE POSTUPY (posID int, posSeqMask int);
INSERT INTO POSTUPY VALUES (1, 36);
CREATE TABLE SPOTREBIC (spoId int, spoStromID int, spoIdText, spoNazev, spoDruh, spoVyrcislo, spoInvertar, spoTrida, spoSkupina, spoInterval, spoDelkasnury, spoPozn, spoArchiv bit, spoPostupID int, spoRokvyr, spoJmi, spoJmu, spoJmp);
INSERT INTO SPOTREBIC VALUES (1, 10, 'S1', 'Vrtačka', 'příklepová', 'V1', 'I1', 'I', 'A', '12', '', '', 0, 1, '2010', '', '', '');
INSERT INTO SPOTREBIC VALUES (2, 11, 'S1', 'Lampa', '', '', '', 'II', 'A', '24', '', '', 0, 0, '', '', '', '');
CREATE TABLE DODAVATEL (dodID int);
INSERT INTO DODAVATEL VALUES (1);
CREATE TABLE TECHNIK (techID int, techJmeno, techPrijmeni, techEvCislo);
INSERT INTO TECHNIK VALUES (1, 'Petr', 'Revizní', 'EV-9');
CREATE TABLE PRISTROJ (prisID int, prisTyp, prisSerNo, prisCalNo, prisCalExp);
INSERT INTO PRISTROJ VALUES (1, 'Měřák', 'M-1', 'K-1', '2030-01-01');
CREATE TABLE MERENI (merId int, merSpotrebicID int, merDodavatelID int, merTechnikID int, merSerNo int, merDatmer, merPozn1, merPozn2, merPozn3, merPozn4,
  merDone1 bit, merDone2 bit, merDone3 bit, merOk1 bit, merOk2 bit, merOk3 bit, merOk4 bit, merPExt bit, merPC, merPZ, merIpeExt bit, merIpe, merIrozExt bit, merIroz,
  merFlagUriso, merRizol, merRp, merRp10a, merDu10a, merIna, merIpeInv, merIpeDotyk, merIrozInv, merIrozDotyk, merIP);
INSERT INTO MERENI VALUES (5, 1, 1, 1, 1, '2024-03-01', 'a', '', '', '', 1, 0, 1, 1, 0, 0, 0, 0, '100', '110', 0, '0,2', 0, '0,3', '250', '>100', '0,05', '', '', '', '', '', '', '', '');");
            // The database is prefixed with a ten-character ASCII header, the version padded with
            // three spaces, and the whole is packed.
            return Zabalene(Encoding.ASCII.GetBytes("1.6.0.0   ").Concat(db).ToArray());
        }

        [Fact]
        public void Rbk16CustomerIsImportedWithDuplicateIdsRenamed()
        {
            using (frmMain okno = NoveOkno())
            {
                // Customers are listed as IdText (company); A comes first although its row is
                // inserted second.
                ImportRBKVer16 import = new ImportRBKVer16(new frmCekejte(Texty.StrImportujiSpotrebic, "{0}"), okno.Sql, Rbk16());
                Assert.Equal(new[] { "A (Elektro Novák)", "B (Druhá s.r.o.)" }, import.SeznamZakaznikuRBK());
                import.ZakIdx = 0;
                using (Zpravy zpravy = new Zpravy())
                {
                    // SpustitPraci runs the import, and the tree below shows the result; the one
                    // message reports a single duplicate.
                    okno.SpustitPraci(import);
                    Assert.Equal(new[] { string.Format(Texty.StrDuplicitniPolozkyVyskyt, 1) }, zpravy.Texty);
                }

                TreeNode koren = okno.treeView1.Nodes[0];
                Assert.Equal("Elektro Novák", koren.Text);
                // Only the chosen customer's locations are imported, so B's location stays out.
                Assert.Equal(new[] { "Dílna", "Sklad" }, koren.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                // The second S1, from appliance row 2, is stored as S1__0002.
                Assert.Equal(new[] { "S1", "S1__0002" }, okno.Sql.SelectSpotrebic().Select(s => s.IdText).ToArray());
                Spotrebic vrtacka = okno.Sql.SelectSpotrebicId(1);
                // Name joins spoNazev and spoDruh with a comma, Sequence comes from the mask of
                // procedure 1, and LastRev is the measurement's date.
                Assert.Equal(("Vrtačka, příklepová", "Rpe,RisoM_PE", 0, new DateTime(2024, 3, 1)), (vrtacka.Name, vrtacka.Sequence, vrtacka.Result, vrtacka.LastRev));
                Mereni m = okno.Sql.SelectMereniParent(1).Single();
                Assert.Equal((1, 2, 0, 0), (m.ResultMeas, m.ResultVisual, m.ResultFunct, m.ResultTotal));
                // The value >100 goes to RisoM_PE250 and leaves RisoM_PE empty, while merPC and
                // merIpe fill P and IdirEq.
                Assert.Equal(("Petr", "M-1", ">100", "", "100", "0,2"), (m.TechName, m.DevSerialNumber, m.RisoM_PE250, m.RisoM_PE, m.P, m.IdirEq));
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        /// <summary>
        /// Soubor → Import RBK 1.6 as the user runs it: the file is chosen in the dialog, the first
        /// customer in the list.
        /// </summary>
        static void ImportovatZMenu(frmMain okno, string soubor)
        {
            // The window's non-public dialog is fetched so that its own non-public name box and
            // open button can be used to type the path and confirm.
            FileDialog dialog = (FileDialog)typeof(frmMain).GetField("dlgImport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
            // PerformClick on the menu item does not return while the modal dialogs run, so a
            // timer ticking inside their message loop answers them.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes the open forms first, because answering a dialog can close it
                    // while the loop runs.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        // Setting DialogResult on the modal customer choice closes it with OK.
                        if (f is frmVyber) f.DialogResult = DialogResult.OK;
                        // Only the file dialog's form gets the path typed in and its open button
                        // pressed.
                        if (f.GetType().Name != "DialogForm") continue;
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = soubor;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                    }
                };
                timer.Start();
                // The item is looked for among the drop-down items of every top-level menu, and
                // Single fails unless exactly one text contains RBK 1.6.
                okno.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>()).Single(m => m.Text.Contains("RBK 1.6")).PerformClick();
            }
        }

        [Fact]
        public void ImportThatFailsReportsTheErrorAndKeepsTheProgramOpen()
        {
            string soubor = Rbk16();
            using (frmMain okno = NoveOkno())
            {
                using (Zpravy zpravy = new Zpravy())
                {
                    ImportovatZMenu(okno, soubor);
                    // The same customer again: its locations clash with the ones just imported.
                    ImportovatZMenu(okno, soubor);
                    // The failure reports MsgErrImportRBK as the last message, and the progress
                    // form is no longer open.
                    Assert.Equal(Texty.MsgErrImportRBK, zpravy.Texty.Last());
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmCekejte);

                    // Overwriting the file with plain text makes the third import fail as well,
                    // with the same message.
                    File.WriteAllText(soubor, "no RBK");
                    ImportovatZMenu(okno, soubor);
                    // Skip(1) drops the first import's message, leaving the second and third
                    // failures.
                    Assert.Equal(new[] { Texty.MsgErrImportRBK, Texty.MsgErrImportRBK }, zpravy.Texty.Skip(1));
                }
                // The tree still shows only the first import's two locations, so neither failed
                // import changed it.
                Assert.Equal(new[] { "Dílna", "Sklad" }, okno.treeView1.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void Rbk20CustomerIsImportedFromTheBase64Database()
        {
            // Ambulance's parent_id 20 nests it under Pavilon A, whose NULL parent makes it a top
            // location; the measured values are inserted out of position order.
            byte[] db = Databaze(@"
CREATE TABLE Customer (id int, id_text, firm, street, city, postcode, country, ico, dic, first_name, second_name, telephone, fax, email, note, sorting_key);
INSERT INTO Customer VALUES (4, 'K1', 'Nemocnice', 'Krátká 2', 'Olomouc', '77900', 'CZ', '456', '', 'Eva', 'Malá', '600', '', 'e@n.cz', 'pozn', 'klic');
CREATE TABLE Place (id int, customer_id int, parent_id, name, note);
INSERT INTO Place VALUES (20, 4, NULL, 'Pavilon A', '');
INSERT INTO Place VALUES (21, 4, 20, 'Ambulance', '');
CREATE TABLE Equipment (id int, place_id int, id_text, name, serial_number, invertory_number, equipment_category, equipment_class, connection_method, protection_class, equipment_group,
  revision_interval, cord_length, note, sorting_key, archive bit, use_as_wizard bit);
INSERT INTO Equipment VALUES (30, 21, 'Z-1', 'Monitor', 'SN', 'INV', 'kat', 'tř', 'pohyblivý', 'I', 'B', '24', '2', '', '', 0, 1);
CREATE TABLE Equipment_values (equipment_id int, name, value);
INSERT INTO Equipment_values VALUES (30, 'Výrobce', 'ACME');
CREATE TABLE Equipment_measured_values (equipment_id int, position int, valuetype_id);
INSERT INTO Equipment_measured_values VALUES (30, 2, 'U10A');
INSERT INTO Equipment_measured_values VALUES (30, 1, 'Rpe200mA');
CREATE TABLE EngineeringInspector (id int, first_name, second_name, license_number, telephone, email);
INSERT INTO EngineeringInspector VALUES (1, 'Petr', 'Revizní', 'EV-9', '', '');
CREATE TABLE Measurement (id int, equipment_id int, inspector_id int, date, note, inspection_note, test_operation_note, measurement_note, status bit,
  inspection_status int, test_operation_status int, measurement_status int);
INSERT INTO Measurement VALUES (40, 30, 1, '2024-06-10', '', '', '', '', 1, 2, 0, 2);
CREATE TABLE MeasuringInstrument (id int, type, serial_number, calibration_number, calibration_expiration);
INSERT INTO MeasuringInstrument VALUES (1, 'Měřák', 'M-1', 'K-1', '2030');
CREATE TABLE Measurement_instruments (measurement_id int, instrument_id int);
INSERT INTO Measurement_instruments VALUES (40, 1);
CREATE TABLE Measurement_values (measurement_id int, valuetype_id, prefix, value);
INSERT INTO Measurement_values VALUES (40, 'Rpe200mA', '<', '0,1');");
            string zabalenaDb = Zabalene(db);
            // The packed database goes as Base64 into the Data element, and the resulting XML is
            // packed again by Zabalene below.
            string xml = "<?xml version=\"1.0\"?><Export><Database><Data>" + Convert.ToBase64String(File.ReadAllBytes(zabalenaDb)) + "</Data></Database></Export>";

            using (frmMain okno = NoveOkno())
            {
                ImportRBKVer20 import = new ImportRBKVer20(new frmCekejte(Texty.StrImportujiSpotrebic, "{0}"), okno.Sql, Zabalene(Encoding.UTF8.GetBytes(xml)));
                // The one customer is listed as id_text (firm).
                Assert.Equal(new[] { "K1 (Nemocnice)" }, import.SeznamZakaznikuRBK2());
                import.ZakIdx = 0;
                okno.SpustitPraci(import);

                Assert.Equal("Nemocnice", okno.treeView1.Nodes[0].Text);
                TreeNode pavilon = Assert.Single(okno.treeView1.Nodes[0].Nodes.Cast<TreeNode>());
                Assert.Equal(("Pavilon A", "Ambulance"), (pavilon.Text, pavilon.Nodes[0].Text));
                Spotrebic s = okno.Sql.SelectSpotrebicId(30);
                // The ids of the source rows are kept, and Sequence follows position, not insert
                // order: U10A was inserted first but has position 2, and Rpe200mA appears as Rpe.
                Assert.Equal(("Z-1", 21, "Rpe,U10A", 1, 24M), (s.IdText, s.ParentId, s.Sequence, s.Result, s.Interval));
                // The first Equipment_values row fills the first custom name and value pair, and
                // the second pair stays empty.
                Assert.Equal(("Výrobce", "ACME", ""), (s.CustName1, s.CustValue1, s.CustName2));
                Mereni m = okno.Sql.SelectMereniParent(30).Single();
                // Rpe joins the prefix and the value into <0,1, and DevName is the instrument's
                // type, linked through Measurement_instruments.
                Assert.Equal((1, 1, 2, 1, "<0,1", "Měřák"), (m.ResultTotal, m.ResultVisual, m.ResultFunct, m.ResultMeas, m.Rpe, m.DevName));
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }
    }
}

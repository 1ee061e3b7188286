/*
 * Builds data files through frmMain's own commands (add, copy, delete, cut, paste, find, export)
 * and checks the tree, the database behind okno.Sql and the messages shown. NoveOkno opens a new
 * file in a fresh folder. Every command acts on the tree selection, so each step selects its
 * target with Vyber first. Zpravy captures message boxes and gives the answer to questions, which
 * is how each test closes its changed file without a blocking prompt. The XML profile is shared by
 * all tests, so templates and settings added here stay in it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using DataLayer.Workers;
using NortaTor;
using Xunit;

namespace Tests
{
    /// <summary>The item jobs of DataLayer as the main window joins them.</summary>
    public class PolozkyOknoTests
    {
        static frmMain NoveOkno()
        {
            frmMain okno = new frmMain();
            // Each window gets its own new folder, so tests never share a data file.
            okno.NovySoubor(Path.Combine(Pomocnik.NovaSlozka(), "data.isd"));
            return okno;
        }

        /// <summary>
        /// The first root node is the customer, and locations and appliances hang below it.
        /// </summary>
        static TreeNode Koren(frmMain okno) => okno.treeView1.Nodes[0];

        /// <summary>
        /// Selects the given nodes as the commands' target; the first call passes true and any
        /// further ones pass false.
        /// </summary>
        static void Vyber(frmMain okno, params TreeNode[] uzly)
        {
            okno.treeView1.SelectNode(uzly[0], true);
            foreach (TreeNode uzel in uzly.Skip(1)) okno.treeView1.SelectNode(uzel, false);
        }

        /// <summary>Customer → Umístění 1 → [0001] Vrtačka with one measurement, and an empty Umístění 2.</summary>
        static frmMain OknoSeSpotrebicem()
        {
            frmMain okno = NoveOkno();
            Vyber(okno, Koren(okno));
            // PridatUmisteni adds under the selected node and leaves the new location selected, so
            // the appliance and then its measurement land inside it.
            okno.PridatUmisteni();
            okno.PridatSpotrebic(new TSablona { Name = "Vrtačka", Interval = 12, AutoRev = true, Sequence = "Rpe" });
            // False adds a new measurement, while true (in the first test) copies the selected
            // one.
            okno.PridatMereni(false);
            Vyber(okno, Koren(okno));
            okno.PridatUmisteni();
            // The tree is expanded so tests can walk Nodes by index down to the measurement.
            Koren(okno).ExpandAll();
            return okno;
        }

        [Fact]
        public void AddedItemsAppearSelectedInTheTree()
        {
            // A fresh profile: the editors of windows that earlier tests closed still listen to the old one.
            XML.NactiXMLProfil().ResetProfil();
            using (frmMain okno = OknoSeSpotrebicem())
            {
                TreeNode umisteni = Koren(okno).Nodes[0];
                TreeNode spotrebic = umisteni.Nodes[0];
                // The first appliance gets id text 0001, shown in brackets before the template
                // name, with image index 1.
                Assert.Equal(("[0001] Vrtačka", 1), (spotrebic.Text, spotrebic.ImageIndex));
                Mereni m = (Mereni)Assert.Single(spotrebic.Nodes.Cast<TreeNode>()).Tag;
                // TechName and Rpe are stored first so the copy below shows which fields it takes
                // over: Rpe comes over, TechName does not.
                m.TechName = "Jan";
                m.Rpe = "0,12";
                okno.Sql.UpdateMereni(m);

                okno.treeView1.SelectNode(spotrebic.Nodes[0], true);
                // With a measurement selected, the copy goes under the same appliance, gets a new
                // id and becomes the selection.
                okno.PridatMereni(true);
                Koren(okno).ExpandAll();
                // The appliance node is looked up again after expanding, so the count reads the
                // current children.
                spotrebic = Koren(okno).Nodes[0].Nodes[0];
                Assert.Equal(2, spotrebic.Nodes.Count);
                Mereni kopie = (Mereni)okno.treeView1.SelNode.Tag;
                Assert.NotEqual(m.Id, kopie.Id);
                Assert.Equal(("", "0,12"), (kopie.TechName, kopie.Rpe));

                okno.treeView1.SelectNode(spotrebic, true);
                // VytvoritSablonu turns the selected appliance into a profile template with id
                // copy and saves the profile file; Last takes the newest in case the shared
                // profile already holds one.
                okno.VytvoritSablonu();
                TSablona sablona = XML.NactiXMLProfil().SeznamSablon.Last(s => s.Id == "copy");
                Assert.Equal(("Vrtačka", "Rpe", 12M), (sablona.Name, sablona.Sequence, sablona.Interval));
                Assert.Contains("<Name>Vrtačka</Name>", File.ReadAllText(XML.GetCesta()));

                // The customer holds locations, so no appliance goes next to them.
                Vyber(okno, Koren(okno));
                using (Zpravy zpravy = new Zpravy())
                {
                    okno.PridatSpotrebic(sablona);
                    Assert.Equal(new[] { Texty.MsgInfoVlozitSpotrebic }, zpravy.Texty);
                }
                // The refusal leaves one appliance, while the edits above mark the file as
                // changed.
                Assert.Single(okno.Sql.SelectSpotrebic());
                Assert.True(okno.SouborData.Zmeneno());
                // Closing asks whether to save, and Zpravy answers No.
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void TemplateDialogListsTheProfileTemplates()
        {
            // The dialog's only ListBox lists the profile templates in profile order, so the
            // template's index in the profile selects it.
            XML.NactiXMLProfil().SeznamSablon.Add(new TSablona { Group = "Ruční nářadí", Id = "T1", Name = "Bruska" });
            using (frmTemplates sablony = new frmTemplates())
            {
                int index = XML.NactiXMLProfil().SeznamSablon.FindIndex(s => s.Id == "T1");
                sablony.Controls.OfType<ListBox>().Single().SelectedIndex = index;
                Assert.Equal("Bruska", sablony.VybranaSablona.Name);
            }
        }

        [Fact]
        public void DeletingAMeasurementRecomputesTheApplianceAndDeletingALocationTakesItsContent()
        {
            using (frmMain okno = OknoSeSpotrebicem())
            {
                // Customer, location 1, appliance, measurement.
                Vyber(okno, Koren(okno).Nodes[0].Nodes[0].Nodes[0]);
                using (Zpravy zpravy = new Zpravy(DialogResult.Yes))
                {
                    // Smazat asks once, and Yes deletes the measurement.
                    okno.Smazat();
                    Assert.Equal(new[] { Texty.MsgQueSmazatMereni }, zpravy.Texty);
                }
                Assert.Empty(okno.Sql.SelectMereniINT());
                // With no measurement left, the appliance's result is recomputed to 2.
                Assert.Equal(2, okno.Sql.SelectSpotrebic().Single().Result);

                Vyber(okno, Koren(okno).Nodes[0]);
                // No keeps the location and its content.
                using (new Zpravy(DialogResult.No)) okno.Smazat();
                Assert.Equal(2, okno.Sql.SelectUmisteni().Count());

                Vyber(okno, Koren(okno).Nodes[0]);
                // Yes deletes the location with its appliance, and the remaining location keeps
                // the name ending in 2.
                using (new Zpravy(DialogResult.Yes)) okno.Smazat();
                Assert.Empty(okno.Sql.SelectSpotrebic());
                Assert.Equal(new[] { Texty.StrUmisteni + " 2" }, Koren(okno).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void ProgressWithoutATotalFillsTheDescriptionOfTheDeleteWindow()
        {
            // The description takes the current value and the total; SetValue(3, 0) must fill it
            // as "3 / 0" despite the zero total.
            string popis = Texty.StrSmazanePolozky + " {0} / {1}";
            using (frmCekejte okno = new frmCekejte(popis, popis))
            {
                okno.SetValue(3, 0);
                Assert.Equal(string.Format(popis, 3, 0), okno.Controls.Find("lbCekejtePopis", true).Single().Text);
            }
        }

        [Fact]
        public void CutAndPasteMovesAndRefusesTheMixedCase()
        {
            using (frmMain okno = OknoSeSpotrebicem())
            {
                // Umístění 2 gets a sub-location, so it may not take the appliance.
                Vyber(okno, Koren(okno).Nodes[1]);
                okno.PridatUmisteni();
                Vyber(okno, Koren(okno).Nodes[0].Nodes[0]);
                // Vyjmout remembers the selected appliance for the next Vlozit.
                okno.Vyjmout();
                Vyber(okno, Koren(okno).Nodes[1]);
                using (Zpravy zpravy = new Zpravy())
                {
                    // Pasting into a location that holds a location is refused, and the appliance
                    // keeps parent 1, location 1.
                    okno.Vlozit();
                    Assert.Equal(new[] { Texty.MsgErrPresunSpotrebic }, zpravy.Texty);
                }
                Assert.Equal(1, okno.Sql.SelectSpotrebic().Single().ParentId);

                Vyber(okno, Koren(okno).Nodes[1].Nodes[0]);
                // The sub-location holds no locations, so it takes the appliance and becomes its
                // parent.
                okno.Vlozit();
                Assert.Equal(((Umisteni)Koren(okno).Nodes[1].Nodes[0].Tag).Id, okno.Sql.SelectSpotrebic().Single().ParentId);
                Koren(okno).Nodes[1].Expand();
                Assert.Equal("[0001] Vrtačka", Koren(okno).Nodes[1].Nodes[0].Nodes[0].Text);
                using (Zpravy zpravy = new Zpravy())
                {
                    // After a successful paste nothing is left to move, so a second Vlozit only
                    // reports that.
                    okno.Vlozit();
                    Assert.Equal(new[] { Texty.MsgInfoEmptySeznamMove }, zpravy.Texty);
                }
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void NewLocationsTakeTheSmallestFreeNumber()
        {
            using (frmMain okno = NoveOkno())
            {
                // Each pass selects the customer again, because the new location becomes the
                // selection.
                for (int i = 0; i < 2; i++)
                {
                    Vyber(okno, Koren(okno));
                    okno.PridatUmisteni();
                }
                Assert.Equal(new[] { " 1", " 2" }.Select(c => Texty.StrUmisteni + c), Koren(okno).Nodes.Cast<TreeNode>().Select(n => n.Text));
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void FindSelectsAnApplianceThatSitsUnderTheCustomer()
        {
            using (frmMain okno = NoveOkno())
            {
                Vyber(okno, Koren(okno));
                // The appliance goes straight under the customer, which has no locations.
                okno.PridatSpotrebic(new TSablona { Name = "Lampa" });
                // NacistStrom rebuilds the tree, so Hledat must find the node itself.
                okno.NacistStrom();
                // Zpravy takes any message Hledat shows; the null-conditional makes a missing
                // selection fail the assert instead of throwing.
                using (new Zpravy()) okno.Hledat("0001", "idtext");
                Assert.Equal("[0001] Lampa", okno.treeView1.SelNode?.Text);
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void FindSelectsTheApplianceWithItsPathExpanded()
        {
            using (frmMain okno = OknoSeSpotrebicem())
            {
                okno.NacistStrom();
                okno.Hledat("0001", "idtext");
                TreeNode nalezeny = okno.treeView1.SelNode;
                Assert.Equal("[0001] Vrtačka", nalezeny.Text);
                // Hledat expands the appliance's location, so the found node is visible.
                Assert.True(nalezeny.Parent.IsExpanded);

                using (Zpravy zpravy = new Zpravy())
                {
                    // The same text searched as a serial number matches nothing, so the not-found
                    // message appears.
                    okno.Hledat("0001", "serial");
                    Assert.Equal(new[] { Texty.MsgInfoSpotrebicNenalezeny }, zpravy.Texty);
                }
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void ExportWritesTheSelectedItemsToCsvAndXml()
        {
            using (frmMain okno = OknoSeSpotrebicem())
            {
                // The appliance has id 1, so this reads its single measurement.
                Mereni m = okno.Sql.SelectMereniParent(1).Single();
                // IdirW and IdirWR get distinct values so the XML check tells the two elements
                // apart.
                m.IdirW = "1,1";
                m.IdirWR = "2,2";
                okno.Sql.UpdateMereni(m);
                string slozka = Pomocnik.NovaSlozka();
                // Selecting the customer exports everything below it.
                Vyber(okno, Koren(okno));
                using (Zpravy zpravy = new Zpravy())
                {
                    okno.Exportovat(Path.Combine(slozka, "e.csv"), false);
                    okno.Exportovat(Path.Combine(slozka, "e.xml"), true);
                    // Both exports show the demo notice, and the export message reports one
                    // appliance.
                    Assert.Contains(Texty.MsgInfoDemoOmezeni, zpravy.Texty);
                    Assert.Contains(zpravy.Texty, t => t.StartsWith(string.Format(Texty.MsgInfoExport, 1)));
                }
                string[] csv = File.ReadAllLines(Path.Combine(slozka, "e.csv"));
                // A header plus one appliance, with quoted fields separated by semicolons and
                // IdText first.
                Assert.Equal(2, csv.Length);
                Assert.StartsWith("\"IdText\";\"Name\";", csv[0]);
                Assert.StartsWith("\"0001\";\"Vrtačka\";", csv[1]);
                string xml = File.ReadAllText(Path.Combine(slozka, "e.xml"));
                // The XML keeps the stored text values, decimal comma included.
                Assert.Contains("<IdirW>1,1</IdirW>", xml);
                Assert.Contains("<IdirWR>2,2</IdirWR>", xml);
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }

        [Fact]
        public void DemoCsvExportKeepsTheDemoLimit()
        {
            using (frmMain okno = OknoSeSpotrebicem())
            {
                int prazdne = ((Umisteni)Koren(okno).Nodes[1].Tag).Id;
                // The 21 appliances go into location 2 through the data layer, without touching
                // the tree.
                for (int i = 0; i < 21; i++) PridatPolozku.AddSpotrebicZeSablony(okno.Sql, prazdne, new TSablona { Name = "Lampa" });
                string cesta = Path.Combine(Pomocnik.NovaSlozka(), "e.csv");
                // Only location 2 is exported, so its 21 appliances meet the demo limit.
                Vyber(okno, Koren(okno).Nodes[1]);
                using (new Zpravy()) okno.Exportovat(cesta, false);
                // The header and the 20 appliances that the demo version may export.
                Assert.Equal(21, File.ReadAllLines(cesta).Length);
                using (new Zpravy(DialogResult.No)) okno.ZavritSoubor();
            }
        }
    }
}

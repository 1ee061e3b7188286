/*
 * Tests the data layer on a fresh file that each test builds through Pomocnik.NovySoubor, so no
 * test depends on another's data. Items are created through PridatPolozku and then read back
 * through Uzly, SQL queries and HledatSpotrebic. This checks how trees, results, paths, deletions
 * and name suggestions come out of the stored data. Zabalit uses SharpCompress to build an LZMA
 * file whose unpacking by LzmaAlone is compared byte for byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Funkce;
using DataLayer.Polozky;
using SharpCompress.Compressors.LZMA;
using Xunit;

namespace Tests
{
    public class DataLayerTests
    {
        /// <summary>
        /// Returns a new template on every read, so a test changing it cannot affect another. Its
        /// values are checked again after saving.
        /// </summary>
        static TSablona Vrtacka => new TSablona { Name = "Vrtačka", Category = "I", Interval = 12, AutoRev = true, CableLen = 2.5M, Sequence = "Rpe,RisoM_PE" };

        [Fact]
        public void NewFile_ItemsAddedAreReadBackThroughUzlyAndSql()
        {
            SQL sql = Pomocnik.NovySoubor();
            // Parent 0 places the location at the root, directly under the customer node.
            Umisteni dilna = PridatPolozku.AddUmisteni(sql, 0);
            Spotrebic s = PridatPolozku.AddSpotrebicZeSablony(sql, dilna.Id, Vrtacka);
            Mereni m = PridatPolozku.AddMereni(sql, s.Id);

            Uzly uzly = new Uzly(sql);
            TreeNode zakaznik = uzly.NactiZakaznika();
            Assert.Equal(9, zakaznik.ImageIndex);
            TreeNode umisteni = Assert.Single(zakaznik.Nodes.Cast<TreeNode>());
            Assert.Equal(Texty.StrUmisteni + " 1", umisteni.Text);
            // NactiUzly takes the node's Tag and returns its children. The first appliance in a
            // new file gets IdText 0001, shown in brackets before the name.
            TreeNode spotrebic = Assert.Single(uzly.NactiUzly((INode)umisteni.Tag));
            Assert.Equal("[0001] Vrtačka", spotrebic.Text);
            Assert.Equal(2, spotrebic.ImageIndex);
            TreeNode mereni = Assert.Single(uzly.NactiUzly((INode)spotrebic.Tag));
            Assert.Equal(m.Id, ((Mereni)mereni.Tag).Id);
            Assert.Equal(8, mereni.ImageIndex);

            Spotrebic ulozeny = sql.SelectSpotrebicId(s.Id);
            // Every template field must survive the round trip through the file.
            Assert.Equal(("I", 12M, 2.5M, "Rpe,RisoM_PE", true), (ulozeny.Category, ulozeny.Interval, ulozeny.CableLen, ulozeny.Sequence, ulozeny.AutoRev));
            Assert.Equal(DateTime.Today, sql.SelectMereniParent(s.Id).Single().Date);
        }

        [Fact]
        public void ApplianceResultFollowsItsLatestMeasurement()
        {
            SQL sql = Pomocnik.NovySoubor();
            Umisteni u = PridatPolozku.AddUmisteni(sql, 0);
            Spotrebic s = PridatPolozku.AddSpotrebicZeSablony(sql, u.Id, Vrtacka);
            Mereni starsi = PridatPolozku.AddMereni(sql, s.Id);
            Mereni novejsi = PridatPolozku.AddMereni(sql, s.Id);
            // The older measurement is moved into the past and the newer one is marked result 0,
            // so the newer one is the latest.
            starsi.Date = new DateTime(2020, 5, 1);
            sql.UpdateMereni(starsi);
            novejsi.ResultTotal = 0;
            sql.UpdateMereni(novejsi);

            sql.ZmenaHodnoceniSpotrebicePodleMereni(s.Id);
            s = sql.SelectSpotrebicId(s.Id);
            // The next revision comes out 12 months after today, from the template interval of 12.
            Assert.Equal((0, DateTime.Today, DateTime.Today.AddMonths(12)), (s.Result, s.LastRev, s.GetNextRevision()));

            sql.DeleteMereni(novejsi.Id);
            sql.ZmenaHodnoceniSpotrebicePodleMereni(s.Id);
            // Result 1 comes from the older measurement, whose ResultTotal was never changed, and
            // its date becomes the last revision.
            Assert.Equal((1, new DateTime(2020, 5, 1)), (sql.SelectSpotrebicId(s.Id).Result, sql.SelectSpotrebicId(s.Id).LastRev));

            sql.DeleteMereni(starsi.Id);
            sql.ZmenaHodnoceniSpotrebicePodleMereni(s.Id);
            // With no measurements left, the result becomes 2 and the last revision falls back to
            // a fixed start date.
            Assert.Equal((2, new DateTime(1970, 1, 1)), (sql.SelectSpotrebicId(s.Id).Result, sql.SelectSpotrebicId(s.Id).LastRev));
        }

        [Fact]
        public void SearchReturnsThePathFromTheRootAndMoveChangesTheParent()
        {
            SQL sql = Pomocnik.NovySoubor();
            Umisteni budova = PridatPolozku.AddUmisteni(sql, 0);
            Umisteni mistnost = PridatPolozku.AddUmisteni(sql, budova.Id);
            Umisteni sklad = PridatPolozku.AddUmisteni(sql, 0);
            Spotrebic s = PridatPolozku.AddSpotrebicZeSablony(sql, mistnost.Id, Vrtacka);
            s.Inventory = "INV-7";
            sql.UpdateSpotrebic(s, true);

            // The lower-case query finds INV-7, and the path runs from the root location down to
            // the appliance.
            List<INode> cesta = HledatSpotrebic.Hledat(sql, "inv-7", "inventory");
            Assert.Equal(new[] { budova.Id, mistnost.Id, s.Id }, cesta.Select(n => n.NodeId));
            Assert.Equal(new[] { NodeType.Umisteni, NodeType.Umisteni, NodeType.Spotrebic }, cesta.Select(n => n.NodeType).ToArray());
            // An unknown IdText gives an empty list rather than null.
            Assert.Empty(HledatSpotrebic.Hledat(sql, "9999", "idtext"));

            // Presun reads the items from each node's Tag, so bare TreeNodes are enough.
            TreeNode uzelSpotrebice = new TreeNode { Tag = s };
            Assert.True(PresunoutPolozky.Presun(sql, new List<TreeNode> { uzelSpotrebice }, new TreeNode { Tag = sklad }));
            Assert.Equal(sklad.Id, sql.SelectSpotrebicId(s.Id).ParentId);
            // An empty field name with the IdText still finds the appliance, now one level below
            // the root.
            Assert.Equal(new[] { sklad.Id, s.Id }, HledatSpotrebic.Hledat(sql, s.IdText, "").Select(n => n.NodeId));
        }

        [Fact]
        public void DeletedItemsLeaveTheFileAndTheirIdsAreReused()
        {
            SQL sql = Pomocnik.NovySoubor();
            Umisteni u1 = PridatPolozku.AddUmisteni(sql, 0);
            Umisteni u2 = PridatPolozku.AddUmisteni(sql, 0);
            Spotrebic s = PridatPolozku.AddSpotrebicZeSablony(sql, u2.Id, Vrtacka);
            sql.DeleteSpotrebic(s.Id);
            sql.DeleteUmisteni(u1.Id);

            Assert.Empty(sql.SelectSpotrebic());
            Assert.Equal(new[] { u2.Id }, sql.SelectUmisteni().Select(u => u.Id));
            // The id freed by deleting u1 is handed out again instead of a new one above u2.
            Assert.Equal(1, PridatPolozku.AddUmisteni(sql, 0).Id);
        }

        [Fact]
        public void NameSuggestionsAreDistinctSortedAndLimitedToHundred()
        {
            SQL sql = Pomocnik.NovySoubor();
            // Names repeat from i = 103 on, so Lampa 000 to 002 occur twice. That gives 103
            // distinct names, of which the first 100 in order are expected.
            for (int i = 0; i < 105; i++)
            {
                sql.InsertSpotrebic(new Spotrebic { Id = i + 1, ParentId = 1, IdText = "ID" + i, Name = "Lampa " + (i % 103).ToString("D3") });
            }
            sql.InsertSpotrebic(new Spotrebic { Id = 200, ParentId = 1, IdText = "X", Name = "Vrtačka" });

            // The lower-case pattern matches the capitalised names and leaves out Vrtačka.
            List<string> nazvy = sql.SelectSeznamPolozek("Name", "lampa%").ToList();
            Assert.Equal(100, nazvy.Count);
            Assert.Equal(Enumerable.Range(0, 100).Select(i => "Lampa " + i.ToString("D3")), nazvy);
            // A column name carrying extra SQL gives an empty result.
            Assert.Empty(sql.SelectSeznamPolozek("Name; DROP TABLE EQUIPMENT", "%"));
        }

        [Fact]
        public void LzmaAloneFileIsUnpacked()
        {
            // "NortaTor LZMA " has 14 characters, so the data is 7000 bytes of repeated text.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("NortaTor LZMA ", 500)));
            string slozka = Pomocnik.NovaSlozka();
            string packed = Path.Combine(slozka, "data.lzma"), unpacked = Path.Combine(slozka, "data.out");
            Zabalit(data, packed);

            new SevenZip.LzmaAlone().rozbal(packed, unpacked);
            Assert.Equal(data, File.ReadAllBytes(unpacked));
        }

        /// <summary>Packs data as an LZMA "alone" file: properties, unpacked size, stream.</summary>
        public static void Zabalit(byte[] data, string cesta)
        {
            using (FileStream fs = File.Create(cesta))
            {
                // The stream is packed in memory first, because the properties and size must come
                // before it in the file.
                MemoryStream packed = new MemoryStream();
                byte[] properties;
                // Disposing the LzmaStream finishes the compressed data, so packed is read only
                // after this block.
                using (LzmaStream lzma = new LzmaStream(new LzmaEncoderProperties(), false, packed))
                {
                    properties = lzma.Properties;
                    lzma.Write(data, 0, data.Length);
                }
                fs.Write(properties, 0, 5);
                // Eight bytes of the unpacked length in the machine's byte order, for example 7000
                // for the data of LzmaAloneFileIsUnpacked.
                fs.Write(BitConverter.GetBytes((long)data.Length), 0, 8);
                // After the 13-byte header the compressed stream follows to the end of the file.
                byte[] body = packed.ToArray();
                fs.Write(body, 0, body.Length);
            }
        }
    }
}

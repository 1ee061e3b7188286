/*
 * Builds the Umisteni, Spotrebic and Mereni items reached from a selection of tree nodes, whose
 * Tag objects hold the items. The kind of the first node picks the branch, and every node is then
 * cast to that kind. Loading runs top-down: NactiUmisteni walks the location hierarchy level by
 * level through Sql, NactiSpotrebic reads Spotrebic items under every collected Umisteni, and
 * NactiMereni reads measurements under the collected Spotrebic items, so each step needs the list
 * the one before it fills. The six-argument constructor also applies archive and measurement
 * filters, the demo limit, a reload of Spotrebic items and a chosen sort order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DataLayer.Funkce
{
    public class VybranePolozky
    {
        /// <summary>
        /// Result lists that callers read after construction; a selection constructor leaves all
        /// three empty when it gets no nodes.
        /// </summary>
        public List<Polozky.Umisteni> SeznamUmisteni = new List<Polozky.Umisteni>();
        public List<Polozky.Spotrebic> SeznamSpotrebicu = new List<Polozky.Spotrebic>();
        public List<Polozky.Mereni> SeznamMereni = new List<Polozky.Mereni>();

        /// <summary>
        /// Data access for the Nacti loaders. The two-argument constructor returns before setting
        /// it when the node list is empty, and the parameterless constructor never sets it.
        /// </summary>
        private SQL Sql;

        public VybranePolozky()
        {
            SeznamUmisteni = new List<Polozky.Umisteni>();
            SeznamSpotrebicu = new List<Polozky.Spotrebic>();
            SeznamMereni = new List<Polozky.Mereni>();
        }

        /// <summary>
        /// Loads with archived Spotrebic items and all measurements included by passing true to
        /// both loaders, then sorts Spotrebic items with TrideniSpotrebicIdText.
        /// </summary>
        public VybranePolozky(List<TreeNode> uzly, SQL sql)
        {
            if (uzly.Count == 0)
            {
                return;
            }

            Sql = sql;
            // Only the first node's kind is checked; every node must carry a Tag of that same
            // kind, or the cast in the loop throws InvalidCastException.
            INode insType = (INode)uzly[0].Tag;
            List<int> pomList = new List<int>();

            switch (insType.NodeType)
            {
                case NodeType.Zakaznik:
                    // Parent id 0 seeds the recursive location load, so it gathers every Umisteni
                    // whose chain of parents leads back to id 0.
                    pomList.Add(0);
                    NactiUmisteni(pomList);
                    NactiSpotrebic(true);
                    NactiMereni(true);
                    break;

                case NodeType.Umisteni:
                    // The selected Umisteni items are kept themselves, and their ids then seed the
                    // load of all their descendants.
                    foreach (TreeNode uzel in uzly)
                    {
                        Polozky.Umisteni umisteni = (Polozky.Umisteni)uzel.Tag;
                        SeznamUmisteni.Add(umisteni);
                        pomList.Add(umisteni.Id);
                    }
                    NactiUmisteni(pomList);
                    NactiSpotrebic(true);
                    NactiMereni(true);
                    break;

                case NodeType.Spotrebic:
                    foreach (TreeNode uzel in uzly)
                    {
                        Polozky.Spotrebic spotrebic = (Polozky.Spotrebic)uzel.Tag;
                        SeznamSpotrebicu.Add(spotrebic);
                        pomList.Add(spotrebic.Id);
                    }
                    // Only the selected Spotrebic items are kept and no Umisteni are loaded; their
                    // measurements are read next.
                    NactiMereni(true);
                    break;

                case NodeType.Mereni:
                    foreach (TreeNode uzel in uzly)
                    {
                        Polozky.Mereni mereni = (Polozky.Mereni)uzel.Tag;
                        SeznamMereni.Add(mereni);
                    }
                    break;
            }

            SeznamSpotrebicu.Sort(new TrideniSpotrebicIdText());
        }

        public VybranePolozky(List<TreeNode> uzly, SQL sql, bool parMeasAll, bool parArchiv, bool parSortByTree, bool isDEMOVERSION)
        {
            // Sql is set before the empty check here, unlike in the two-argument constructor.
            Sql = sql;
            if (uzly.Count == 0)
            {
                return;
            }

            INode insType = (INode)uzly[0].Tag;
            List<int> pomList = new List<int>();

            switch (insType.NodeType)
            {
                case NodeType.Zakaznik:
                    pomList.Add(0);
                    NactiUmisteni(pomList);
                    NactiSpotrebic(parArchiv);
                    NactiMereni(parMeasAll);
                    break;

                case NodeType.Umisteni:
                    foreach (TreeNode uzel in uzly)
                    {
                        Polozky.Umisteni umisteni = (Polozky.Umisteni)uzel.Tag;
                        SeznamUmisteni.Add(umisteni);
                        pomList.Add(umisteni.Id);
                    }
                    NactiUmisteni(pomList);
                    NactiSpotrebic(parArchiv);
                    NactiMereni(parMeasAll);
                    break;

                case NodeType.Spotrebic:
                    foreach (TreeNode uzel in uzly)
                    {
                        Polozky.Spotrebic spotrebic = (Polozky.Spotrebic)uzel.Tag;
                        // With parArchiv false, selected items whose Archive flag is set are
                        // dropped; with true, all are kept.
                        if (parArchiv == false)
                        {
                            if (spotrebic.Archive == false)
                            {
                                SeznamSpotrebicu.Add(spotrebic);
                            }
                        }
                        else
                        {
                            SeznamSpotrebicu.Add(spotrebic);
                        }

                    }
                    NactiMereni(parMeasAll);
                    break;

                case NodeType.Mereni:
                    // Each Mereni's ParentId is collected so that the Spotrebic items owning the
                    // selected measurements can be read; no further measurements are loaded, and
                    // duplicate ParentIds are passed on as they are.
                    List<int> idList = new List<int>();
                    foreach (TreeNode uzel in uzly)
                    {
                        Polozky.Mereni mereni = (Polozky.Mereni)uzel.Tag;
                        SeznamMereni.Add(mereni);
                        idList.Add(mereni.ParentId);
                    }
                    foreach (Polozky.Spotrebic spotrebic in Sql.SelectSpotrebicId(idList))
                    {
                        SeznamSpotrebicu.Add(spotrebic);
                    }
                    break;
            }

            // In demo mode the list is replaced by a copy holding at most its first 20 items (35
            // becomes 20), and an info box is shown; otherwise the same list comes back unchanged.
            SeznamSpotrebicu = (List<Polozky.Spotrebic>)ZakladniFce.OmezeniSeznamuDemoVerze(SeznamSpotrebicu, isDEMOVERSION);

            // Only the ids are kept; the list is cleared and refilled from SelectSpotrebicIdTREE,
            // so the final objects come from that query, not from the node tags or the earlier
            // loads.
            List<int> spotIdList = new List<int>();
            foreach (Polozky.Spotrebic spotrebic in SeznamSpotrebicu)
            {
                spotIdList.Add(spotrebic.Id);
            }
            SeznamSpotrebicu.Clear();

            foreach (Polozky.Spotrebic spotrebic in Sql.SelectSpotrebicIdTREE(spotIdList))
            {
                SeznamSpotrebicu.Add(spotrebic);
            }

            // The order is chosen only after the reload, because clearing and refilling would
            // discard any earlier sort.
            if (parSortByTree)
            {
                SeznamSpotrebicu.Sort(new TrideniSpotrebicuTree());
            }
            else
            {
                SeznamSpotrebicu.Sort(new TrideniSpotrebicIdText());
            }
        }

        /// <summary>
        /// Breadth-first walk: one query reads all children of the given parent ids, appends them
        /// and recurses with their ids, and it stops at the first level that returns nothing.
        /// Example: parent 0 yields ids 3 and 4, those yield 7, and 7 yields none, so three queries
        /// run.
        /// </summary>
        private void NactiUmisteni(List<int> parentId)
        {
            List<int> seznamId = new List<int>();

            foreach (Polozky.Umisteni umisteni in Sql.SelectUmisteniParent(parentId))
            {
                SeznamUmisteni.Add(umisteni);
                seznamId.Add(umisteni.Id);
            }

            if (seznamId.Count > 0)
            {
                NactiUmisteni(seznamId);
            }
        }

        /// <summary>
        /// Reads Spotrebic items under every Umisteni in SeznamUmisteni, including selected ones,
        /// so it must run after NactiUmisteni. Archived items are kept only when parArchiv is true.
        /// </summary>
        private void NactiSpotrebic(bool parArchiv)
        {
            List<int> seznamId = new List<int>();
            foreach (Polozky.Umisteni umisteni in SeznamUmisteni)
            {
                seznamId.Add(umisteni.Id);
            }

            foreach (Polozky.Spotrebic spotrebic in Sql.SelectSpotrebicParent(seznamId))
            {
                if (parArchiv == false)
                {
                    if (spotrebic.Archive == false)
                    {
                        SeznamSpotrebicu.Add(spotrebic);
                    }
                }
                else
                {
                    SeznamSpotrebicu.Add(spotrebic);
                }
            }
        }

        /// <summary>
        /// Reads measurements for all Spotrebic items in SeznamSpotrebicu and passes parMeasAll to
        /// the query; with no Spotrebic items it returns before querying.
        /// </summary>
        private void NactiMereni(bool parMeasAll)
        {
            if (SeznamSpotrebicu.Count == 0)
            {
                return;
            }

            List<int> seznamId = new List<int>();
            foreach (Polozky.Spotrebic spotrebic in SeznamSpotrebicu)
            {
                seznamId.Add(spotrebic.Id);
            }

            foreach (Polozky.Mereni mereni in Sql.SelectMereniParent(seznamId, parMeasAll))
            {
                SeznamMereni.Add(mereni);
            }
        }
    }
}

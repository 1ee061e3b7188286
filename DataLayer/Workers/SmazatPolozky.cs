/*
 * Deletes the items chosen in the tree through Sql by their Ids. It recomputes appliance ratings
 * after each measurement it removes, unless that measurement's appliance was itself removed. Any
 * exception during the deletions stops the loop and raises OnError through SetError, and items
 * already deleted stay deleted.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DataLayer.Funkce;

namespace DataLayer.Workers
{
    /// <summary>
    /// Deletes the locations, appliances and measurements selected in the tree, in that order,
    /// reporting progress against their combined count.
    /// </summary>
    public class SmazatPolozky : MyWorker
    {
        SQL Sql;
        List<TreeNode> SeznamNode;
        public SmazatPolozky(IStatusWindow window, SQL sql, List<TreeNode> seznamNode) : base(window)
        {
            this.Sql = sql;
            this.SeznamNode = seznamNode;
        }
        protected override void DoAction()
        {
            VybranePolozky vyP = new VybranePolozky(SeznamNode, Sql);
            try
            {
                // Starts at 1 and is post-incremented, so the last item reports celkem. For
                // example, 2 locations, 3 appliances and 1 measurement give states 1 through 6 of
                // 6.
                int hotovo = 1;
                // With nothing selected the total is 0, no loop runs and no progress is reported.
                int celkem = vyP.SeznamUmisteni.Count + vyP.SeznamSpotrebicu.Count + vyP.SeznamMereni.Count;
                foreach (var item in vyP.SeznamUmisteni)
                {
                    Sql.DeleteUmisteni(item.Id);
                    SetState(hotovo++, celkem);
                }
                foreach (var item in vyP.SeznamSpotrebicu)
                {
                    Sql.DeleteSpotrebic(item.Id);
                    SetState(hotovo++, celkem);
                }
                foreach (var item in vyP.SeznamMereni)
                {
                    Sql.DeleteMereni(item.Id);
                    // The appliance rating is recomputed unless the appliance itself was deleted
                    // above.
                    if (!vyP.SeznamSpotrebicu.Exists(s => s.Id == item.ParentId))
                    {
                        Sql.ZmenaHodnoceniSpotrebicePodleMereni(item.ParentId);
                    }
                    SetState(hotovo++, celkem);
                }
            }
            catch { SetError(); }
        }
    }
}

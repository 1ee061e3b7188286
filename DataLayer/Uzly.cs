/*
 * Builds Windows Forms tree nodes for a customer, its locations, appliances and measurements. Each
 * node stores its data item in Tag and its Id as Name. NactiZakaznika creates the root node with
 * its top-level children already filled in, while NactiUzly returns the children of a selected
 * node on demand. The loaders are lazy iterators, so each database query runs only when a caller
 * enumerates the result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataLayer.Polozky;
using DataLayer.Funkce;
using System.Linq;

namespace DataLayer
{
    public class Uzly
    {
        private SQL sql;

        public Uzly(SQL sqlCon)
        {
            sql = sqlCon;
        }



        #region NactiUzly
        /// <summary>
        /// Picks the children by the selected node's type. A customer gets the top-level locations
        /// (parent id 0), a location gets its sub-locations or its appliances, an appliance gets
        /// its measurements, and any other type yields nothing.
        /// </summary>
        public IEnumerable<TreeNode> NactiUzly(INode vybrany)
        {
            switch (vybrany.NodeType)
            {
                case NodeType.Zakaznik:
                    foreach (var u in NactiUmisteni(0))
                        yield return u;
                    break;
                case NodeType.Umisteni:
                    foreach (var u in NactiUmisteni(vybrany.NodeId))
                        yield return u;
                    break;
                case NodeType.Spotrebic:
                    foreach (var u in NactiMereni(vybrany.NodeId))
                        yield return u;
                    break;
                       
                default:
                    break;
            }
        }



        public TreeNode NactiZakaznika()
        {
            DataLayer.Polozky.Zakaznik zak = sql.SelectZakaznik();
            TreeNode nodeZak = new TreeNode() { ImageIndex = (int)StrukturaIkon.zakaznik };
            nodeZak.SelectedImageIndex = nodeZak.ImageIndex;
            nodeZak.Text = zak.NodeText;
            nodeZak.Name = zak.Id.ToString();
            nodeZak.Tag = zak;
            // ToArray makes the lazy query run now, so the root is returned already holding its
            // children.
            nodeZak.Nodes.AddRange(NactiUmisteni(0).ToArray());
            return nodeZak;
            
        }

        


        private IEnumerable<TreeNode>  NactiUmisteni(int parentId)
        {
            bool ExistujeUmisteni = false;
            foreach (Umisteni umis in this.sql.SelectUmisteniParent(parentId))
            {
                ExistujeUmisteni = true;
                TreeNode nodeUmis = new TreeNode();
                nodeUmis.Text = umis.NodeText;
                nodeUmis.Name = umis.Id.ToString();
                nodeUmis.Tag = umis;
                nodeUmis.ImageIndex = (int)StrukturaIkon.umisteni;
                nodeUmis.SelectedImageIndex = nodeUmis.ImageIndex;

                yield return nodeUmis; 
            }
            // This is checked only after the loop has finished, so appliances are read only when
            // the parent had no locations at all; one level never mixes locations and appliances.
            if(!ExistujeUmisteni)
            {
                foreach(var x in NactiSpotrebic(parentId))
                {
                    yield return x;
                }
            }
        }

        private IEnumerable<TreeNode> NactiSpotrebic(int parentId)
        {
            // Appliances whose next revision falls before this point count as expiring. With
            // AutomaticExpRevDays at 30, an OK appliance due in 20 days gets the spoExpired icon.
            DateTime datum = DateTime.Now.AddDays(XML.NactiXMLProfil().AutomaticExpRevDays);
            bool showExpRev = XML.NactiXMLProfil().ShowExpRev;
            foreach (Spotrebic spo in this.sql.SelectSpotrebicParent(parentId))
            {

                TreeNode nodeSpo = new TreeNode();
                nodeSpo.Text = spo.NodeText;
                nodeSpo.Name = spo.Id.ToString();
                nodeSpo.Tag = spo;

                // The icon index starts from the result value. Archived appliances use the icon
                // three places further on, and the expiry check applies only to non-archived OK
                // appliances when ShowExpRev is on.
                nodeSpo.ImageIndex = spo.Result;
                if (spo.Archive)
                    nodeSpo.ImageIndex = nodeSpo.ImageIndex + 3;
                else if(showExpRev && spo.Result == (int)ZakladniFce.TResult.OK && spo.GetNextRevision() < datum)
                {
                    nodeSpo.ImageIndex = (int)StrukturaIkon.spoExpired;
                }
                nodeSpo.SelectedImageIndex = nodeSpo.ImageIndex;

                yield return nodeSpo;
            }
        }
        private IEnumerable<TreeNode> NactiMereni(int parentId)
        {
            foreach (Mereni mer in this.sql.SelectMereniParent(parentId))
            {
                TreeNode nodeMer = new TreeNode();
      
                nodeMer.Text = mer.NodeText;
                nodeMer.Name = mer.Id.ToString();
                nodeMer.Tag = mer;

                // Measurement icons are indexed from merFailed by ResultTotal, so a ResultTotal of
                // 0 maps to merFailed itself and 1 maps to the next icon.
                nodeMer.ImageIndex = mer.ResultTotal + (int)StrukturaIkon.merFailed;
                nodeMer.SelectedImageIndex = nodeMer.ImageIndex;
                

                yield return nodeMer;
            }
        }
        #endregion


    }
}

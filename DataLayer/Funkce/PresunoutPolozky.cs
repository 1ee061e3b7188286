using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataLayer.Polozky;

namespace DataLayer.Funkce {
    public class PresunoutPolozky {
        #region Private Method
        /// <summary>
        /// Depth-first search of all descendants of node. The node itself is not compared; that
        /// case is handled by the type and id check in Presun.
        /// </summary>
        static bool HledejVnoreneUzly(TreeNode node, TreeNode CilNode) {
            //pokud je v node vetev CilNode tak se true, else false
            foreach (TreeNode TrNode in node.Nodes) {
                if (TrNode == CilNode) return true;
                if (HledejVnoreneUzly(TrNode, CilNode) == true) return true;
            }

            return false;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Moves all selected nodes under CilNode and returns true. If any check fails, it shows a
        /// message and returns false before anything is written. A location holds either locations
        /// or appliances, never both, and the kind of the selection is taken from its first node.
        /// </summary>
        public static bool Presun(SQL sql, List<TreeNode> SeznamNode, TreeNode CilNode) {
            int p = 0; //pokud je p 0, presun se provadi do rootu

            // Only an Umisteni target sets p to an id. Every other node type leaves p at 0, which
            // means the root.
            switch (((INode)CilNode.Tag).NodeType) {
                case NodeType.Zakaznik:
                    p = 0;
                    break;
                case NodeType.Umisteni:
                    p = ((Umisteni)CilNode.Tag).Id;
                    //kontrola zda cilovy prvek neobsahuje jiný typ prvku jako je presouvaný
                    IEnumerable<Umisteni> dataU = sql.SelectUmisteniParent(p);
                    IEnumerable<Spotrebic> dataS = sql.SelectSpotrebicParent(p);

                    if (dataU.Count() > 0 && ((INode)SeznamNode[0].Tag).NodeType == NodeType.Spotrebic) {
                        ZakladniFce.HlaseniMBoxError(Texty.MsgErrPresunSpotrebic);
                        return false;
                    }

                    if (dataS.Count() > 0 && ((INode)SeznamNode[0].Tag).NodeType == NodeType.Umisteni) {
                        ZakladniFce.HlaseniMBoxError(Texty.MsgErrPresunUmisteni);
                        return false;
                    }
                    break;
            }

            //kontrola zda cilovy uzel neni v seznamu presouvanych, pokud ano = false
            foreach (TreeNode treenode in SeznamNode) {
                // Type and id are compared together because locations and appliances are numbered
                // separately and may share an id.
                if (((INode)treenode.Tag).NodeType == ((INode)CilNode.Tag).NodeType && ((INode)treenode.Tag).NodeId == ((INode)CilNode.Tag).NodeId) {
                    ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoUmisteniShodne);
                    return false;
                }

                //kontrola zda cilovy uzel neni vnořen jako větev v presouvané položce, pokud ano = false
                if (HledejVnoreneUzly(treenode, CilNode)) {
                    ZakladniFce.HlaseniMBoxError(Texty.MsgErrPresunUmisteniVnorene);
                    return false;
                }
            }



            //projde seznam v SeznamNode a v databazovém stromu změní rodiče
            //prochazí se proto že je mož presunu více položek najednou
            foreach (TreeNode t in SeznamNode) {
                switch (((INode)t.Tag).NodeType) {
                    case NodeType.Umisteni:
                        Umisteni u = (Umisteni)t.Tag;
                        u.ParentId = p;
                        sql.UpdateUmisteni(u);
                        break;
                    case NodeType.Spotrebic:
                        Spotrebic s = (Spotrebic)t.Tag;
                        s.ParentId = p;
                        sql.UpdateSpotrebic(s, false);
                        break;
                }

            }

            return true;
        }
        #endregion
    }
}

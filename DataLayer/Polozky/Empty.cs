/*
 * Placeholder tree node of kind NodeType.Empty with id 0, whose text wraps Texty.StrZadnePolozky
 * in dashes, e.g. "- - - X - - -" for text X.
 */
namespace DataLayer.Polozky
{
    public class Empty : INode
    {
        #region Ostatni funkce
        public Empty()
        {
        }
        public NodeType NodeType
        {
            get { return NodeType.Empty; }
        }
        public string NodeText
        {
            get { return string.Format("- - - {0} - - -", Texty.StrZadnePolozky); }
        }
        public int NodeId
        {
            get
            {
                return 0;
            }
        }
        #endregion
    }
}

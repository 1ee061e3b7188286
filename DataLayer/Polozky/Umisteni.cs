/*
 * Tree node for a location row. The DataRow constructor copies Id, ParentId, Name and Note from
 * columns of those names and keeps the row itself. The INode members report the kind, Name as the
 * text, and Id.
 */
using System.Data;

namespace DataLayer.Polozky
{
    public class Umisteni : INode
    {
        #region Variables
        public int Id, ParentId;
        public DataRow OriginalniDataRow;
        public string Name = "",
                Note = "";
        #endregion
        #region Ostatni funkce
        public Umisteni()
        {
        }
        public Umisteni(DataRow row)
        {
            this.OriginalniDataRow = row;
            // Both int casts throw if the column holds DBNull or a non-int value; a DBNull text
            // column becomes an empty string through ToString.
            this.Id = (int)row["Id"];
            this.ParentId = (int)row["ParentId"];
            this.Name = row["Name"].ToString();
            this.Note = row["Note"].ToString();

        }
        #endregion
        #region INode
        public NodeType NodeType
        {
            get { return NodeType.Umisteni; }
        }
        public string NodeText
        {
            get { return this.Name; }
        }
        public int NodeId
        {
            get { return Id; }
        }
        #endregion
    }
}

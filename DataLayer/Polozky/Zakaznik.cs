/*
 * Tree node for a customer row. The DataRow constructor copies Id and each text column of the same
 * name, and keeps the original row. The INode members report the kind, Company as the text, and
 * Id. The parameterless constructor leaves every text field empty rather than null.
 */
using System.Data;

namespace DataLayer.Polozky
{
    public class Zakaznik : INode
    {
        #region Variables
        public int Id;
        public DataRow OriginalniDataRow;
        public string Company = "",
                Street = "",
                City = "",
                PostCode = "",
                Country = "",
                Identifier = "",
                VatId = "",
                Name = "",
                Surname = "",
                Phone = "",
                Fax = "",
                Email = "",
                Note = "";
        #endregion
        #region Ostatni funkce
        public Zakaznik()
        {
        }
        public Zakaznik(DataRow row)
        {
            this.OriginalniDataRow = row;
            // An Id that is DBNull or not an int makes this cast throw, so the whole constructor
            // fails; text columns holding DBNull become empty strings.
            this.Id = (int)row["Id"];
            this.Company = row["Company"].ToString();
            this.Street = row["Street"].ToString();
            this.City = row["City"].ToString();
            this.PostCode = row["PostCode"].ToString();
            this.Country = row["Country"].ToString();
            this.Identifier = row["Identifier"].ToString();
            this.VatId = row["VatId"].ToString();
            this.Name = row["Name"].ToString();
            this.Surname = row["Surname"].ToString();
            this.Phone = row["Phone"].ToString();
            this.Fax = row["Fax"].ToString();
            this.Email = row["Email"].ToString();
            this.Note = row["Note"].ToString();
        }
        #endregion
        #region INode
        public NodeType NodeType
        {
            get { return NodeType.Zakaznik; }
        }
        public string NodeText
        {
            // The node text is Company alone, so a customer with no company shows a blank node.
            get { return this.Company; }
        }
        public int NodeId
        {
            get { return Id; }
        }
        #endregion
    }
}

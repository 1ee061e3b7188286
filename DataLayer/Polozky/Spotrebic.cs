using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DataLayer.Polozky {
    /// <summary>
    /// Appliance node of the tree. An instance built from a DataRow keeps that row in
    /// OriginalniDataRow so later edits can be written back to it. An instance from the empty
    /// constructor has no row.
    /// </summary>
    public class Spotrebic : INode {
        public int Id;                      //id
        public int ParentId;                //id parent
        public string IdText = "";          //id text
        public string Name = "";            //jméno spotřebiče
        public string SerialNumber = "";    //výrobní číslo
        public string Inventory = "";       //inventární číslo
        public string Category = "";        //kategorie spotřebiče
        public string EquipType = "";       //typ zařízení (místo výskytu)
        public string Connection = "";      //připojení
        public string MeasClass = "";       //měřicí třída
        public string MeasGroup = "";       //měřicí skupina
        public decimal Interval = 0;        //interval s opakováním
        public int Result = 2;              //výsledek revize (pro obarvení)
        public DateTime LastRev = new DateTime(1970, 1, 1); //datum poslední revize
        /// <summary>
        /// Private. It is read only through GetNextRevision, which ignores this value while AutoRev
        /// is true.
        /// </summary>
        DateTime NextRev = new DateTime(1970, 1, 1);        //datum příští revize, který jde modifikovat
        public bool AutoRev = true;         //vypočítat příští revizi automaticky
        public decimal CableLen = 0.0M;     //délka prodlužovacího kabelu
        public string SortingKey = "";      //klíč pro třídění stromu
        public string Note = "";            //poznámka
        public string Tree1 = "";           //název první hladiny
        public string Tree2 = "";           //název druhé hladiny
        public string Tree3 = "";           //název třetí hladiny
        public string Tree4 = "";           //název čtvrté hladiny
        public string TreeTotal = "";       //název celé cesty k uzlu
        public bool Archive = false;        //uzel je v archivu
        public string CustName1 = "";       //název vlastní položky 1
        public string CustName2 = "";       //název vlastní položky 2
        public string CustName3 = "";       //název vlastní položky 3
        public string CustName4 = "";       //název vlastní položky 4
        public string CustName5 = "";       //název vlastní položky 5
        public string CustValue1 = "";      //hodnota vlastní položky 1
        public string CustValue2 = "";      //hodnota vlastní položky 2
        public string CustValue3 = "";      //hodnota vlastní položky 3
        public string CustValue4 = "";      //hodnota vlastní položky 4
        public string CustValue5 = "";      //hodnota vlastní položky 5
        public string Sequence = "";        //sekvence revizních činností

        //pomocná položka pro rychlejší modifikaci původního řádku dat
        public DataRow OriginalniDataRow;

        public Spotrebic() {

        }

        /// <summary>
        /// Every column named below must exist in the row. The direct casts throw on DBNull or on
        /// another stored type, and Result must be stored as Int16.
        /// </summary>
        public Spotrebic(DataRow row) {
            //řádek dat z datasetu
            OriginalniDataRow = row;

            //naplnění objektu daty z databáze
            Id = (int)row["Id"];
            ParentId = (int)row["ParentId"];
            IdText = row["IdText"].ToString();
            Name = row["Name"].ToString();
            SerialNumber = row["SerialNumber"].ToString();
            Inventory = row["Inventory"].ToString();
            Category = row["Category"].ToString();
            EquipType = row["EquipType"].ToString();
            Connection = row["Connection"].ToString();
            MeasClass = row["MeasClass"].ToString();
            MeasGroup = row["MeasGroup"].ToString();
            Interval = (decimal)row["Interval"];
            Result = (Int16)row["Result"];
            // Dates go through their string form, so parsing uses the current culture. An empty
            // (DBNull) date throws here.
            LastRev = DateTime.Parse(row["LastRev"].ToString());
            NextRev = DateTime.Parse(row["NextRev"].ToString());
            AutoRev = (bool)row["AutoRev"];

            //čísla je nutno parsovat, protože data mohou být i null
            if (row["CableLen"].ToString() == "") CableLen = 0;
            else CableLen = decimal.Parse(row["CableLen"].ToString());

            SortingKey = row["SortingKey"].ToString();
            Note = row["Note"].ToString();
            Sequence = row["Sequence"].ToString();
            Archive = (bool)row["Archive"];
            Tree1 = row["Tree1"].ToString();
            Tree2 = row["Tree2"].ToString();
            Tree3 = row["Tree3"].ToString();
            Tree4 = row["Tree4"].ToString();
            TreeTotal = row["TreeTotal"].ToString();

            CustName1 = row["CustName1"].ToString();
            CustName2 = row["CustName2"].ToString();
            CustName3 = row["CustName3"].ToString();
            CustName4 = row["CustName4"].ToString();
            CustName5 = row["CustName5"].ToString();
            CustValue1 = row["CustValue1"].ToString();
            CustValue2 = row["CustValue2"].ToString();
            CustValue3 = row["CustValue3"].ToString();
            CustValue4 = row["CustValue4"].ToString();
            CustValue5 = row["CustValue5"].ToString();
        }

        //vrací vypočítané datum příští revize v závislosti na parametrech
        public DateTime GetNextRevision() {
            // The cast truncates, so Interval 12.9 gives 12 months. AddMonths clamps to the month
            // end, so a revision on 31 January plus 1 month falls on the last day of February.
            if (AutoRev == true) return LastRev.AddMonths((int)Interval); //přičítám pouze celočíselný počet měsíců
            else return NextRev;
        }

        //nastavuje datum příští revize
        public void SetNextRevision(DateTime t) {
            // Only the date part is kept; the time is set to midnight.
            NextRev = t.Date;
        }

        //vrací sekvenci revize
        public string SequenceListToString(List<string> udaje) {
            // Each item gets a leading comma and the first character is then removed. For example,
            // "a","b" gives ",a,b" and then "a,b". Commas inside items are not escaped.
            StringBuilder sb = new StringBuilder();
            foreach (string s in udaje) {
                sb.Append(",").Append(s);
            }

            return Funkce.ZakladniFce.OdeberPrvniZnak(sb).ToString();
        }

        #region Rozhraní INode
        public NodeType NodeType {
            get {
                return NodeType.Spotrebic;
            }
        }

        public string NodeText {
            get {
                string s = String.Format("[{0}] {1}", IdText, Name);
                // Text longer than MaxTreeLength is cut to that length and "..." is added, so the
                // shown text can be 3 characters over the limit. With 10, "[A001] Drill" becomes
                // "[A001] Dri...".
                if(s.Length > XML.NactiXMLProfil().MaxTreeLength) s = s.Remove(XML.NactiXMLProfil().MaxTreeLength) + "...";
                return s;
            }
        }

        public int NodeId {
            get {
                return Id;
            }
        }
        #endregion
    }
}

/*
 * Fills an appliance from a template. Null strings in the template are first replaced by empty
 * strings, and the template values are copied to the appliance's fields. The same values are then
 * written into its OriginalniDataRow, so the row and the object agree before the caller saves
 * them. Both arguments are changed in place, and the appliance passed in is returned.
 */
using DataLayer.Polozky;

namespace DataLayer.Funkce {
    public class PriraditSablonu {
        /// <summary>
        /// The appliance must carry a DataRow, as one built by the Spotrebic(DataRow) constructor
        /// does; a default-constructed one has a null row and fails on the first row write. Id,
        /// ParentId, IdText, SerialNumber, Inventory, the revision dates, Archive and the tree
        /// names are left untouched.
        /// </summary>
        public static Spotrebic Sablona(Spotrebic s, TSablona sabl) {
            //kontrola jestli nejsou NULL, protože hrozí SQL chyba
            if (sabl.Id == null) sabl.Id = "";
            // These replacements change the template object itself, so a caller that reuses it
            // sees empty strings where nulls were. sabl.Id is normalized but never copied.
            if (sabl.Name == null) sabl.Name = "";
            if (sabl.Category == null) sabl.Category = "";
            if (sabl.EquipType == null) sabl.EquipType = "";
            if (sabl.Connection == null) sabl.Connection = "";
            if (sabl.MeasClass == null) sabl.MeasClass = "";
            if (sabl.MeasGroup == null) sabl.MeasGroup = "";
            if (sabl.SortingKey == null) sabl.SortingKey = "";
            if (sabl.Note == null) sabl.Note = "";
            if (sabl.CustName1 == null) sabl.CustName1 = "";
            if (sabl.CustName2 == null) sabl.CustName2 = "";
            if (sabl.CustName3 == null) sabl.CustName3 = "";
            if (sabl.CustName4 == null) sabl.CustName4 = "";
            if (sabl.CustName5 == null) sabl.CustName5 = "";
            if (sabl.CustValue1 == null) sabl.CustValue1 = "";
            if (sabl.CustValue2 == null) sabl.CustValue2 = "";
            if (sabl.CustValue3 == null) sabl.CustValue3 = "";
            if (sabl.CustValue4 == null) sabl.CustValue4 = "";
            if (sabl.CustValue5 == null) sabl.CustValue5 = "";
            if (sabl.Sequence == null) sabl.Sequence = "";

            //do transferované instance se přiřadí properties šablony
            s.Name = sabl.Name;
            s.Category = sabl.Category;
            s.EquipType = sabl.EquipType;
            s.Connection = sabl.Connection;
            s.MeasClass = sabl.MeasClass;
            s.MeasGroup = sabl.MeasGroup;
            // Interval, AutoRev and CableLen get no null check; on Spotrebic they are decimal,
            // bool and decimal.
            s.Interval = sabl.Interval;
            s.AutoRev = sabl.AutoRev;
            s.CableLen = sabl.CableLen;
            s.SortingKey = sabl.SortingKey;
            s.Note = sabl.Note;
            s.CustName1 = sabl.CustName1;
            s.CustName2 = sabl.CustName2;
            s.CustName3 = sabl.CustName3;
            s.CustName4 = sabl.CustName4;
            s.CustName5 = sabl.CustName5;
            s.CustValue1 = sabl.CustValue1;
            s.CustValue2 = sabl.CustValue2;
            s.CustValue3 = sabl.CustValue3;
            s.CustValue4 = sabl.CustValue4;
            s.CustValue5 = sabl.CustValue5;
            s.Sequence = sabl.Sequence;

            //hodnoty se zapíší i do původního řádku dat
            s.OriginalniDataRow["Name"] = s.Name;
            // Values are read from s after the copy, so the row gets the same normalized values.
            // Each column name must exist in the row's table, or the DataRow indexer throws.
            s.OriginalniDataRow["Category"] = s.Category;
            s.OriginalniDataRow["EquipType"] = s.EquipType;
            s.OriginalniDataRow["Connection"] = s.Connection;
            s.OriginalniDataRow["MeasClass"] = s.MeasClass;
            s.OriginalniDataRow["MeasGroup"] = s.MeasGroup;
            s.OriginalniDataRow["Interval"] = s.Interval;
            s.OriginalniDataRow["AutoRev"] = s.AutoRev;
            s.OriginalniDataRow["CableLen"] = s.CableLen;
            s.OriginalniDataRow["SortingKey"] = s.SortingKey;
            s.OriginalniDataRow["Note"] = s.Note;
            s.OriginalniDataRow["CustName1"] = s.CustName1;
            s.OriginalniDataRow["CustName2"] = s.CustName2;
            s.OriginalniDataRow["CustName3"] = s.CustName3;
            s.OriginalniDataRow["CustName4"] = s.CustName4;
            s.OriginalniDataRow["CustName5"] = s.CustName5;
            s.OriginalniDataRow["CustValue1"] = s.CustValue1;
            s.OriginalniDataRow["CustValue2"] = s.CustValue2;
            s.OriginalniDataRow["CustValue3"] = s.CustValue3;
            s.OriginalniDataRow["CustValue4"] = s.CustValue4;
            s.OriginalniDataRow["CustValue5"] = s.CustValue5;
            s.OriginalniDataRow["Sequence"] = s.Sequence;

            //vrací se instance s vyplněnými properties ze šablony
            return s;
        }
    }
}

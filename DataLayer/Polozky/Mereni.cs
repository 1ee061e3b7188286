/*
 * Holds one inspection measurement as public fields. The fields are either left at their defaults
 * or filled from a DataRow, and the object is then shown in the tree through INode. The DataRow
 * constructor reads each column by name into the field of the same name. It casts the key and
 * result cells and turns every other cell into text with ToString. Clone gives an independent set
 * of fields. In the workers shown, imports pass these objects to Sql.InsertMereni, and deletion
 * uses Id and ParentId.
 */
using System;
using System.Data;

namespace DataLayer.Polozky
{
    /// <summary>
    /// One inspection measurement of an appliance, whose Id is ParentId. Result fields default to 1
    /// and all values are stored as text.
    /// </summary>
    public class Mereni : INode
    {
        #region Variables
        /// <summary>
        /// Both stay 0 when the parameterless constructor is used. SmazatPolozky compares ParentId
        /// with the Ids of deleted appliances to decide whether the parent's rating still needs
        /// recomputing.
        /// </summary>
        public int Id = 0, ParentId = 0;
        /// <summary>
        /// Set only by the DataRow constructor, so it is null for an object built with the
        /// parameterless constructor. Changing the fields later does not write anything back into
        /// this row.
        /// </summary>
        public DataRow OriginalniDataRow;
        /// <summary>
        /// These are ints, but the DataRow constructor fills them from Int16 cells, so any stored
        /// value fits without loss.
        /// </summary>
        public int
            ResultTotal = 1,
            ResultFunct = 1,
            ResultVisual = 1,
            ResultMeas = 1;
        /// <summary>
        /// The epoch date marks a measurement whose date was never set.
        /// </summary>
        public DateTime Date = new DateTime(1970, 1, 1);
        /// <summary>
        /// All measured and descriptive values are kept as the text ToString gives for the cell. A
        /// DBNull cell becomes an empty string, the same as the default here, and a numeric cell
        /// becomes text formatted under the current culture.
        /// </summary>
        public string
            Time = "",
            Note = "",
            SortingKey = "",
            TechName = "",
            TechSurname = "",
            TechLicence = "",
            TechPhone = "",
            TechEmail = "",
            DevName = "",
            DevSerialNumber = "",
            DevCalibration = "",
            DevValidity = "",
            DevNext = "",
            Rpe = "",
            Rpe10A = "",
            U10A = "",
            IdifEq = "",
            IdifEqR = "",
            IdifEqPE = "",
            IdifEqPER = "",
            IdifExt = "",
            IdifTouch = "",
            IdifTouchR = "",
            IdirEq = "",
            IdirEqR = "",
            IdirEqPE = "",
            IdirEqPER = "",
            IdirExt = "",
            IdirTouch = "",
            IdirTouchR = "",
            IdirPat = "",
            IdirPatR = "",
            IdirPatB = "",
            IdirW = "",
            IdirWR = "",
            IaltEq = "",
            IaltEqPE = "",
            IaltPat = "",
            RisoM_PE = "",
            RisoAP_PE = "",
            RisoM_AP = "",
            RisoM_PE250 = "",
            RisoAP_PE250 = "",
            RisoM_AP250 = "",
            RisoM_PE100 = "",
            RisoM_W = "",
            RisoW_PE = "",
            IEq = "",
            IEqExt = "",
            Uline = "",
            P = "",
            S = "",
            PExt = "",
            SExt = "",
            U = "",
            Uo_Vrms = "",
            Uo_Vpp = "",
            I60601Earth = "",
            I60601EarthR = "",
            I60601EarthN = "",
            I60601EarthNR = "",
            I60601Touch = "",
            I60601TouchR = "",
            I60601TouchN = "",
            I60601TouchNR = "",
            I60601TouchPE = "",
            I60601TouchPER = "",
            I60601Pat = "",
            I60601PatR = "",
            I60601PatN = "",
            I60601PatNR = "",
            I60601PatPE = "",
            I60601PatPER = "",
            I60601MAP1 = "",
            I60601MAP1R = "",
            I60601MAP2 = "",
            I60601MAP2R = "",
            MeasName1 = "",
            MeasName2 = "",
            MeasName3 = "",
            MeasName4 = "",
            MeasName5 = "",
            MeasValue1 = "",
            MeasValue2 = "",
            MeasValue3 = "",
            MeasValue4 = "",
            MeasValue5 = "";
        #endregion
        #region Ostatni funkce
        /// <summary>
        /// Leaves every default in place: Id and ParentId 0, results 1, the epoch date, empty
        /// strings and a null OriginalniDataRow.
        /// </summary>
        public Mereni()
        {
        }
        /// <summary>
        /// Every listed column must exist in the row, or the indexer throws. The Id columns must
        /// hold int and the result columns Int16, or the casts fail.
        /// </summary>
        public Mereni(DataRow row)
        {
            // Keeps a reference to the source row next to the copied values.
            this.OriginalniDataRow = row;
            // Unboxing needs the exact boxed type, so a DBNull in Id or ParentId also throws here.
            this.Id = (int)row["Id"];
            this.ParentId = (int)row["ParentId"];
            // The cell is unboxed as Int16 and then widened to int. For example, a stored 2 gives
            // ResultTotal 2.
            this.ResultTotal = (Int16)row["ResultTotal"];
            this.ResultVisual = (Int16)row["ResultVisual"];
            this.ResultFunct = (Int16)row["ResultFunct"];
            this.ResultMeas = (Int16)row["ResultMeas"];
            // The date is parsed from the text form of the cell under the current culture, so it
            // needs a value readable in that culture.
            this.Date = DateTime.Parse(row["Date"].ToString());
            // From here on each cell is read by column name, so the order of these lines does not
            // matter. It differs from the declaration order in places, such as the Riso fields.
            this.Time = row["Time"].ToString();
            this.Note = row["Note"].ToString();
            this.SortingKey = row["SortingKey"].ToString();
            this.TechName = row["TechName"].ToString();
            this.TechSurname = row["TechSurname"].ToString();
            this.TechLicence = row["TechLicence"].ToString();
            this.TechPhone = row["TechPhone"].ToString();
            this.TechEmail = row["TechEmail"].ToString();
            this.DevName = row["DevName"].ToString();
            this.DevSerialNumber = row["DevSerialNumber"].ToString();
            this.DevCalibration = row["DevCalibration"].ToString();
            this.DevValidity = row["DevValidity"].ToString();
            this.DevNext = row["DevNext"].ToString();
            this.Rpe = row["Rpe"].ToString();
            this.Rpe10A = row["Rpe10A"].ToString();
            this.U10A = row["U10A"].ToString();
            this.IdifEq = row["IdifEq"].ToString();
            this.IdifEqR = row["IdifEqR"].ToString();
            this.IdifEqPE = row["IdifEqPE"].ToString();
            this.IdifEqPER = row["IdifEqPER"].ToString();
            this.IdifExt = row["IdifExt"].ToString();
            this.IdifTouch = row["IdifTouch"].ToString();
            this.IdifTouchR = row["IdifTouchR"].ToString();
            this.IdirEq = row["IdirEq"].ToString();
            this.IdirEqR = row["IdirEqR"].ToString();
            this.IdirEqPE = row["IdirEqPE"].ToString();
            this.IdirEqPER = row["IdirEqPER"].ToString();
            this.IdirExt = row["IdirExt"].ToString();
            this.IdirTouch = row["IdirTouch"].ToString();
            this.IdirTouchR = row["IdirTouchR"].ToString();
            this.IdirPat = row["IdirPat"].ToString();
            this.IdirPatR = row["IdirPatR"].ToString();
            this.IdirPatB = row["IdirPatB"].ToString();
            this.IdirW = row["IdirW"].ToString();
            this.IdirWR = row["IdirWR"].ToString();
            this.IaltEq = row["IaltEq"].ToString();
            this.IaltEqPE = row["IaltEqPE"].ToString();
            this.IaltPat = row["IaltPat"].ToString();
            // RisoM_PE250 and RisoM_PE100 are read straight after RisoM_PE. This is out of
            // declaration order, which is harmless because each assignment names its own column.
            this.RisoM_PE = row["RisoM_PE"].ToString();
            this.RisoM_PE250 = row["RisoM_PE250"].ToString();
            this.RisoM_PE100 = row["RisoM_PE100"].ToString();
            this.RisoAP_PE = row["RisoAP_PE"].ToString();
            this.RisoAP_PE250 = row["RisoAP_PE250"].ToString();
            this.RisoM_AP = row["RisoM_AP"].ToString();
            this.RisoM_AP250 = row["RisoM_AP250"].ToString();
            this.RisoM_W = row["RisoM_W"].ToString();
            this.RisoW_PE = row["RisoW_PE"].ToString();
            this.IEq = row["IEq"].ToString();
            this.IEqExt = row["IEqExt"].ToString();
            this.Uline = row["Uline"].ToString();
            this.P = row["P"].ToString();
            this.S = row["S"].ToString();
            this.PExt = row["PExt"].ToString();
            this.SExt = row["SExt"].ToString();
            this.U = row["U"].ToString();
            this.Uo_Vrms = row["Uo_Vrms"].ToString();
            this.Uo_Vpp = row["Uo_Vpp"].ToString();
            this.I60601Earth = row["I60601Earth"].ToString();
            this.I60601EarthR = row["I60601EarthR"].ToString();
            this.I60601EarthN = row["I60601EarthN"].ToString();
            this.I60601EarthNR = row["I60601EarthNR"].ToString();
            this.I60601Touch = row["I60601Touch"].ToString();
            this.I60601TouchR = row["I60601TouchR"].ToString();
            this.I60601TouchN = row["I60601TouchN"].ToString();
            this.I60601TouchNR = row["I60601TouchNR"].ToString();
            this.I60601TouchPE = row["I60601TouchPE"].ToString();
            this.I60601TouchPER = row["I60601TouchPER"].ToString();
            this.I60601Pat = row["I60601Pat"].ToString();
            this.I60601PatR = row["I60601PatR"].ToString();
            this.I60601PatN = row["I60601PatN"].ToString();
            this.I60601PatNR = row["I60601PatNR"].ToString();
            this.I60601PatPE = row["I60601PatPE"].ToString();
            this.I60601PatPER = row["I60601PatPER"].ToString();
            this.I60601MAP1 = row["I60601MAP1"].ToString();
            this.I60601MAP1R = row["I60601MAP1R"].ToString();
            this.I60601MAP2 = row["I60601MAP2"].ToString();
            this.I60601MAP2R = row["I60601MAP2R"].ToString();
            // The five name cells and five value cells are copied independently, and nothing
            // checks that a filled name has a filled value.
            this.MeasName1 = row["MeasName1"].ToString();
            this.MeasName2 = row["MeasName2"].ToString();
            this.MeasName3 = row["MeasName3"].ToString();
            this.MeasName4 = row["MeasName4"].ToString();
            this.MeasName5 = row["MeasName5"].ToString();
            this.MeasValue1 = row["MeasValue1"].ToString();
            this.MeasValue2 = row["MeasValue2"].ToString();
            this.MeasValue3 = row["MeasValue3"].ToString();
            this.MeasValue4 = row["MeasValue4"].ToString();
            this.MeasValue5 = row["MeasValue5"].ToString();
        }
        /// <summary>
        /// Shallow copy: the copy shares OriginalniDataRow with this object.
        /// </summary>
        public object Clone()
        {
            // Value-type fields and string references are copied. Strings are immutable, so
            // reassigning a string on the copy leaves the original unchanged. The result is typed
            // object and must be cast back to Mereni.
            return this.MemberwiseClone();
        }
        #endregion
        #region INode
        public NodeType NodeType
        {
            // The constant kind lets the tree tell measurement nodes apart from other node kinds.
            get { return NodeType.Mereni; }
        }
        /// <summary>
        /// ToShortDateString formats under the current culture, so the same date can read
        /// differently on another system. An object with the default date shows the epoch date.
        /// </summary>
        public string NodeText
        {
            // The tree shows only the short date, so two measurements on one day look the same.
            get { return string.Format("{0}", this.Date.ToShortDateString()); }
        }
        public int NodeId
        {
            // The node identity is the database Id, so every object built with the parameterless
            // constructor reports 0.
            get { return Id; }
        }
        #endregion
    }
}

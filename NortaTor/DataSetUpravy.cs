/*
 * Builds an in-memory DataSet with two fixed tables, EQUIPMENT and MEASUREMENT, and creates their
 * whole schema in code when the set is constructed. The outer constructor creates each table, and
 * each table's own constructor adds its columns in a set order; then both tables are registered in
 * Tables. The properties hand out those same table and column objects, so callers can index rows
 * by DataColumn instead of by name. No primary keys, constraints or relations are defined, so
 * every column allows DBNull and duplicate Ids are accepted. Nothing here loads, saves or changes
 * rows; callers fill and clear them.
 */
using System.ComponentModel;
using System.Data;

namespace NortaTor
{
    /// <summary>
    /// Data of the filter form frmFilter: the loaded appliances (EQUIPMENT) and measurements
    /// (MEASUREMENT) that its grids show. Rows come by ImportRow from the rows the database
    /// returned, so the column names are those of the data file; the columns of the texts and
    /// images of the results (and the appliance name of a measurement) are filled by the form.
    /// Only the tables, columns and members the form uses.
    /// </summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public class DataSetUpravy : DataSet
    {
        /// <summary>
        /// Both table fields are assigned once in the constructor and are readonly. The EQUIPMENT
        /// property and Tables["EQUIPMENT"] therefore return the same object for the life of the
        /// set, and a table already registered in Tables cannot be swapped for another.
        /// </summary>
        private readonly EQUIPMENTDataTable tableEQUIPMENT;
        private readonly MEASUREMENTDataTable tableMEASUREMENT;

        /// <summary>
        /// Builds the complete schema at once, so a new instance always starts with two empty
        /// tables and no relations between them. Every instance creates its own table objects,
        /// because a DataTable can belong to only one DataSet at a time.
        /// </summary>
        public DataSetUpravy()
        {
            // DataSetName becomes the root element name if the set is written as XML; it does not
            // affect how the tables or columns are looked up.
            DataSetName = "DataSetUpravy";
            // The table is constructed first, so its columns already exist when it joins the set.
            // Tables.Add then makes this DataSet its owner. Adding a second table with the same
            // TableName would throw DuplicateNameException.
            tableEQUIPMENT = new EQUIPMENTDataTable();
            Tables.Add(tableEQUIPMENT);
            // The order of the two Add calls fixes the indexes: Tables[0] is EQUIPMENT and
            // Tables[1] is MEASUREMENT, for any code that reaches the tables by index.
            tableMEASUREMENT = new MEASUREMENTDataTable();
            Tables.Add(tableMEASUREMENT);
        }

        /// <summary>
        /// There is no setter, so callers can add, clear or import rows but cannot replace the
        /// table object itself.
        /// </summary>
        public EQUIPMENTDataTable EQUIPMENT => tableEQUIPMENT;

        public MEASUREMENTDataTable MEASUREMENT => tableMEASUREMENT;

        /// <summary>
        /// Appliances: the columns of the data file the grid shows, with TreeTotal (the location
        /// path), ResultText and ResultImg.
        /// </summary>
        public class EQUIPMENTDataTable : DataTable
        {
            /// <summary>
            /// Each field keeps the DataColumn that Columns.Add returned in the constructor. The
            /// matching property can then return the column without a name lookup, and it stays
            /// valid while the column belongs to this table.
            /// </summary>
            private DataColumn columnId;
            private DataColumn columnParentId;
            private DataColumn columnIdText;
            private DataColumn columnName;
            private DataColumn columnTreeTotal;
            private DataColumn columnResultImg;
            private DataColumn columnResultText;
            private DataColumn columnLastRev;
            private DataColumn columnNextRev;
            private DataColumn columnSerialNumber;
            private DataColumn columnInventory;
            private DataColumn columnCategory;
            private DataColumn columnEquipType;
            private DataColumn columnConnection;
            private DataColumn columnMeasClass;
            private DataColumn columnMeasGroup;
            private DataColumn columnInterval;
            private DataColumn columnAutoRev;
            private DataColumn columnCableLen;
            private DataColumn columnSortingKey;
            private DataColumn columnCustName1;
            private DataColumn columnCustValue1;
            private DataColumn columnCustName2;
            private DataColumn columnCustValue2;
            private DataColumn columnCustName3;
            private DataColumn columnCustValue3;
            private DataColumn columnCustName4;
            private DataColumn columnCustValue4;
            private DataColumn columnCustName5;
            private DataColumn columnCustValue5;
            private DataColumn columnArchive;
            private DataColumn columnSequence;
            private DataColumn columnNote;

            /// <summary>
            /// Columns are added in the order listed, and that order is their ordinal: Id is 0,
            /// ParentId is 1, IdText is 2, and so on up to Note at 32. Code that reads by ordinal,
            /// or a grid that generates its columns automatically, follows this order. Inserting a
            /// column in the middle would shift the ordinal of every later column.
            /// </summary>
            public EQUIPMENTDataTable()
            {
                // TableName is the key for Tables["EQUIPMENT"] and the element name of each row in
                // XML output. It must stay unique within the set.
                TableName = "EQUIPMENT";
                // Id and ParentId are int columns, but no primary key, Unique flag or
                // AutoIncrement is set. Two rows with Id 5, or a row with a DBNull Id, are both
                // accepted. Rows.Find cannot be used on this table, because Find needs a primary
                // key.
                columnId = Columns.Add("Id", typeof(int));
                // ParentId is not tied to any row by a DataRelation or a constraint. A ParentId of
                // 7 is accepted even when no row has Id 7, and deleting a row leaves rows that
                // point at it untouched.
                columnParentId = Columns.Add("ParentId", typeof(int));
                columnIdText = Columns.Add("IdText", typeof(string));
                columnName = Columns.Add("Name", typeof(string));
                // TreeTotal, ResultImg and ResultText have to be filled after the import. Until
                // then they hold DBNull, so code that reads them must allow for that state.
                columnTreeTotal = Columns.Add("TreeTotal", typeof(string));
                // ResultImg holds raw bytes typed as byte[]. A row whose image was never set holds
                // DBNull, so casting it straight to byte[] throws InvalidCastException; test with
                // IsNull first.
                columnResultImg = Columns.Add("ResultImg", typeof(byte[]));
                columnResultText = Columns.Add("ResultText", typeof(string));
                // LastRev and NextRev are DateTime columns. A missing date is DBNull, not
                // DateTime.MinValue, so comparisons and formatting must check IsNull before
                // casting.
                columnLastRev = Columns.Add("LastRev", typeof(global::System.DateTime));
                columnNextRev = Columns.Add("NextRev", typeof(global::System.DateTime));
                columnSerialNumber = Columns.Add("SerialNumber", typeof(string));
                columnInventory = Columns.Add("Inventory", typeof(string));
                columnCategory = Columns.Add("Category", typeof(string));
                columnEquipType = Columns.Add("EquipType", typeof(string));
                columnConnection = Columns.Add("Connection", typeof(string));
                columnMeasClass = Columns.Add("MeasClass", typeof(string));
                columnMeasGroup = Columns.Add("MeasGroup", typeof(string));
                // Interval and CableLen are decimal, so DataView sorting and RowFilter expressions
                // on them compare numbers: a value of 12 sorts after 9, unlike in the string
                // columns.
                columnInterval = Columns.Add("Interval", typeof(decimal));
                // AutoRev and Archive are bool columns that still allow DBNull, so each has three
                // states: true, false and unset. A check for false does not match unset rows.
                columnAutoRev = Columns.Add("AutoRev", typeof(bool));
                columnCableLen = Columns.Add("CableLen", typeof(decimal));
                // SortingKey is text, so sorting on it compares characters, not numbers: "10"
                // comes before "9" because '1' is compared with '9'. Keys that must order
                // numerically need the same width, for example "09" and "10".
                columnSortingKey = Columns.Add("SortingKey", typeof(string));
                // The five CustName/CustValue pairs are separate fixed columns, not rows. A sixth
                // pair would need a new field, a new Add call and a new property, all in matching
                // positions.
                columnCustName1 = Columns.Add("CustName1", typeof(string));
                columnCustValue1 = Columns.Add("CustValue1", typeof(string));
                columnCustName2 = Columns.Add("CustName2", typeof(string));
                columnCustValue2 = Columns.Add("CustValue2", typeof(string));
                columnCustName3 = Columns.Add("CustName3", typeof(string));
                columnCustValue3 = Columns.Add("CustValue3", typeof(string));
                columnCustName4 = Columns.Add("CustName4", typeof(string));
                columnCustValue4 = Columns.Add("CustValue4", typeof(string));
                columnCustName5 = Columns.Add("CustName5", typeof(string));
                columnCustValue5 = Columns.Add("CustValue5", typeof(string));
                columnArchive = Columns.Add("Archive", typeof(bool));
                // Sequence is stored as a string, so it sorts by text in the same way as
                // SortingKey, even if its values look like numbers.
                columnSequence = Columns.Add("Sequence", typeof(string));
                columnNote = Columns.Add("Note", typeof(string));
            }

            /// <summary>
            /// These properties let callers write row[table.NameColumn] instead of row["Name"]. A
            /// DataColumn index only works on rows of the table that owns the column; indexing a
            /// row of another table throws ArgumentException. For example, EQUIPMENT.IdColumn
            /// cannot read the Id of a MEASUREMENT row, even though both columns are named Id.
            /// </summary>
            public DataColumn IdColumn => columnId;
            public DataColumn ParentIdColumn => columnParentId;
            public DataColumn IdTextColumn => columnIdText;
            public DataColumn NameColumn => columnName;
            public DataColumn TreeTotalColumn => columnTreeTotal;
            public DataColumn ResultImgColumn => columnResultImg;
            public DataColumn ResultTextColumn => columnResultText;
            public DataColumn LastRevColumn => columnLastRev;
            public DataColumn NextRevColumn => columnNextRev;
            public DataColumn SerialNumberColumn => columnSerialNumber;
            public DataColumn InventoryColumn => columnInventory;
            public DataColumn CategoryColumn => columnCategory;
            public DataColumn EquipTypeColumn => columnEquipType;
            public DataColumn ConnectionColumn => columnConnection;
            public DataColumn MeasClassColumn => columnMeasClass;
            public DataColumn MeasGroupColumn => columnMeasGroup;
            public DataColumn IntervalColumn => columnInterval;
            public DataColumn AutoRevColumn => columnAutoRev;
            public DataColumn CableLenColumn => columnCableLen;
            public DataColumn SortingKeyColumn => columnSortingKey;
            public DataColumn CustName1Column => columnCustName1;
            public DataColumn CustValue1Column => columnCustValue1;
            public DataColumn CustName2Column => columnCustName2;
            public DataColumn CustValue2Column => columnCustValue2;
            public DataColumn CustName3Column => columnCustName3;
            public DataColumn CustValue3Column => columnCustValue3;
            public DataColumn CustName4Column => columnCustName4;
            public DataColumn CustValue4Column => columnCustValue4;
            public DataColumn CustName5Column => columnCustName5;
            public DataColumn CustValue5Column => columnCustValue5;
            public DataColumn ArchiveColumn => columnArchive;
            public DataColumn SequenceColumn => columnSequence;
            public DataColumn NoteColumn => columnNote;
        }

        /// <summary>
        /// Measurements: the columns of the data file the grid shows, with EquipIdText (the
        /// appliance's IdText) and a text and an image for each of the four results.
        /// </summary>
        public class MEASUREMENTDataTable : DataTable
        {
            /// <summary>
            /// One private field per column, each holding the object that Columns.Add returned. The
            /// table has 99 columns, and the three lists (fields, Add calls, properties) must stay
            /// in step when a column is added or removed.
            /// </summary>
            private DataColumn columnId;
            private DataColumn columnParentId;
            private DataColumn columnEquipIdText;
            private DataColumn columnDate;
            private DataColumn columnTime;
            private DataColumn columnResultTotalImg;
            private DataColumn columnResultTotalText;
            private DataColumn columnResultVisualImg;
            private DataColumn columnResultVisualText;
            private DataColumn columnResultFunctImg;
            private DataColumn columnResultFunctText;
            private DataColumn columnResultMeasImg;
            private DataColumn columnResultMeasText;
            private DataColumn columnTechName;
            private DataColumn columnTechSurname;
            private DataColumn columnTechLicence;
            private DataColumn columnTechPhone;
            private DataColumn columnTechEmail;
            private DataColumn columnDevName;
            private DataColumn columnDevSerialNumber;
            private DataColumn columnDevCalibration;
            private DataColumn columnDevValidity;
            private DataColumn columnDevNext;
            private DataColumn columnSortingKey;
            private DataColumn columnNote;
            private DataColumn columnRpe;
            private DataColumn columnRpe10A;
            private DataColumn columnU10A;
            private DataColumn columnIdifEq;
            private DataColumn columnIdifEqR;
            private DataColumn columnIdifEqPE;
            private DataColumn columnIdifEqPER;
            private DataColumn columnIdifExt;
            private DataColumn columnIdifTouch;
            private DataColumn columnIdifTouchR;
            private DataColumn columnIdirEq;
            private DataColumn columnIdirEqR;
            private DataColumn columnIdirEqPE;
            private DataColumn columnIdirEqPER;
            private DataColumn columnIdirExt;
            private DataColumn columnIdirTouch;
            private DataColumn columnIdirTouchR;
            private DataColumn columnIdirPat;
            private DataColumn columnIdirPatR;
            private DataColumn columnIdirPatB;
            private DataColumn columnIdirW;
            private DataColumn columnIdirWR;
            private DataColumn columnIaltEq;
            private DataColumn columnIaltEqPE;
            private DataColumn columnIaltPat;
            private DataColumn columnRisoM_PE;
            private DataColumn columnRisoAP_PE;
            private DataColumn columnRisoM_AP;
            private DataColumn columnRisoM_PE250;
            private DataColumn columnRisoAP_PE250;
            private DataColumn columnRisoM_AP250;
            private DataColumn columnRisoM_PE100;
            private DataColumn columnRisoM_W;
            private DataColumn columnRisoW_PE;
            private DataColumn columnIEq;
            private DataColumn columnIEqExt;
            private DataColumn columnUline;
            private DataColumn columnP;
            private DataColumn columnPExt;
            private DataColumn columnS;
            private DataColumn columnSExt;
            private DataColumn columnU;
            private DataColumn columnUo_Vrms;
            private DataColumn columnUo_Vpp;
            private DataColumn columnI60601Earth;
            private DataColumn columnI60601EarthR;
            private DataColumn columnI60601EarthN;
            private DataColumn columnI60601EarthNR;
            private DataColumn columnI60601Touch;
            private DataColumn columnI60601TouchR;
            private DataColumn columnI60601TouchN;
            private DataColumn columnI60601TouchNR;
            private DataColumn columnI60601TouchPE;
            private DataColumn columnI60601TouchPER;
            private DataColumn columnI60601Pat;
            private DataColumn columnI60601PatR;
            private DataColumn columnI60601PatN;
            private DataColumn columnI60601PatNR;
            private DataColumn columnI60601PatPE;
            private DataColumn columnI60601PatPER;
            private DataColumn columnI60601MAP1;
            private DataColumn columnI60601MAP1R;
            private DataColumn columnI60601MAP2;
            private DataColumn columnI60601MAP2R;
            private DataColumn columnMeasName1;
            private DataColumn columnMeasValue1;
            private DataColumn columnMeasName2;
            private DataColumn columnMeasValue2;
            private DataColumn columnMeasName3;
            private DataColumn columnMeasValue3;
            private DataColumn columnMeasName4;
            private DataColumn columnMeasValue4;
            private DataColumn columnMeasName5;
            private DataColumn columnMeasValue5;

            /// <summary>
            /// Adds the columns in this exact order: Id is ordinal 0, ParentId 1, EquipIdText 2,
            /// Date 3. Grids that generate columns automatically, and code that reads by ordinal,
            /// depend on this order.
            /// </summary>
            public MEASUREMENTDataTable()
            {
                // MEASUREMENT is the table's key in Tables and the element name of its rows in
                // XML. Sharing column names such as Id, ParentId, SortingKey and Note with
                // EQUIPMENT is allowed, because column names only have to be unique within one
                // table.
                TableName = "MEASUREMENT";
                // As in EQUIPMENT, there is no primary key, no unique constraint and no
                // AutoIncrement. Ids can repeat or be DBNull, and Rows.Find is unavailable.
                columnId = Columns.Add("Id", typeof(int));
                // ParentId has no DataRelation to any column of EQUIPMENT, so the set never checks
                // that a measurement's ParentId exists anywhere. Any link between the two tables
                // has to be made by the code that uses them.
                columnParentId = Columns.Add("ParentId", typeof(int));
                columnEquipIdText = Columns.Add("EquipIdText", typeof(string));
                // Date is a DateTime column, but Time is a separate string. Sorting on Time
                // compares text: "10:00" sorts before "9:05". Ordering by the full moment means
                // combining the two columns in code.
                columnDate = Columns.Add("Date", typeof(global::System.DateTime));
                columnTime = Columns.Add("Time", typeof(string));
                // The four results each take two adjacent columns, an image as byte[] followed by
                // a text as string, from ResultTotal to ResultMeas. Unfilled image cells hold
                // DBNull, so casting them to byte[] throws unless IsNull is checked first.
                columnResultTotalImg = Columns.Add("ResultTotalImg", typeof(byte[]));
                columnResultTotalText = Columns.Add("ResultTotalText", typeof(string));
                columnResultVisualImg = Columns.Add("ResultVisualImg", typeof(byte[]));
                columnResultVisualText = Columns.Add("ResultVisualText", typeof(string));
                columnResultFunctImg = Columns.Add("ResultFunctImg", typeof(byte[]));
                columnResultFunctText = Columns.Add("ResultFunctText", typeof(string));
                columnResultMeasImg = Columns.Add("ResultMeasImg", typeof(byte[]));
                columnResultMeasText = Columns.Add("ResultMeasText", typeof(string));
                // The five Tech columns and the five Dev columns are plain strings.
                // DevCalibration, DevValidity and DevNext are text rather than DateTime, so
                // sorting or comparing them works character by character, not by date.
                columnTechName = Columns.Add("TechName", typeof(string));
                columnTechSurname = Columns.Add("TechSurname", typeof(string));
                columnTechLicence = Columns.Add("TechLicence", typeof(string));
                columnTechPhone = Columns.Add("TechPhone", typeof(string));
                columnTechEmail = Columns.Add("TechEmail", typeof(string));
                columnDevName = Columns.Add("DevName", typeof(string));
                columnDevSerialNumber = Columns.Add("DevSerialNumber", typeof(string));
                columnDevCalibration = Columns.Add("DevCalibration", typeof(string));
                columnDevValidity = Columns.Add("DevValidity", typeof(string));
                columnDevNext = Columns.Add("DevNext", typeof(string));
                // SortingKey here is text as well, with the same character-by-character ordering
                // as in EQUIPMENT.
                columnSortingKey = Columns.Add("SortingKey", typeof(string));
                columnNote = Columns.Add("Note", typeof(string));
                // Every measured-value column from here to MeasValue5 is a string column, whatever
                // the value looks like. Sorting them gives text order, so "100" comes before "25".
                // Any numeric comparison or calculation has to parse the text first, and must cope
                // with DBNull and with text that is not a number.
                columnRpe = Columns.Add("Rpe", typeof(string));
                columnRpe10A = Columns.Add("Rpe10A", typeof(string));
                columnU10A = Columns.Add("U10A", typeof(string));
                columnIdifEq = Columns.Add("IdifEq", typeof(string));
                columnIdifEqR = Columns.Add("IdifEqR", typeof(string));
                columnIdifEqPE = Columns.Add("IdifEqPE", typeof(string));
                columnIdifEqPER = Columns.Add("IdifEqPER", typeof(string));
                columnIdifExt = Columns.Add("IdifExt", typeof(string));
                columnIdifTouch = Columns.Add("IdifTouch", typeof(string));
                columnIdifTouchR = Columns.Add("IdifTouchR", typeof(string));
                columnIdirEq = Columns.Add("IdirEq", typeof(string));
                columnIdirEqR = Columns.Add("IdirEqR", typeof(string));
                columnIdirEqPE = Columns.Add("IdirEqPE", typeof(string));
                columnIdirEqPER = Columns.Add("IdirEqPER", typeof(string));
                columnIdirExt = Columns.Add("IdirExt", typeof(string));
                columnIdirTouch = Columns.Add("IdirTouch", typeof(string));
                columnIdirTouchR = Columns.Add("IdirTouchR", typeof(string));
                columnIdirPat = Columns.Add("IdirPat", typeof(string));
                columnIdirPatR = Columns.Add("IdirPatR", typeof(string));
                columnIdirPatB = Columns.Add("IdirPatB", typeof(string));
                columnIdirW = Columns.Add("IdirW", typeof(string));
                columnIdirWR = Columns.Add("IdirWR", typeof(string));
                columnIaltEq = Columns.Add("IaltEq", typeof(string));
                columnIaltEqPE = Columns.Add("IaltEqPE", typeof(string));
                columnIaltPat = Columns.Add("IaltPat", typeof(string));
                columnRisoM_PE = Columns.Add("RisoM_PE", typeof(string));
                columnRisoAP_PE = Columns.Add("RisoAP_PE", typeof(string));
                columnRisoM_AP = Columns.Add("RisoM_AP", typeof(string));
                columnRisoM_PE250 = Columns.Add("RisoM_PE250", typeof(string));
                columnRisoAP_PE250 = Columns.Add("RisoAP_PE250", typeof(string));
                columnRisoM_AP250 = Columns.Add("RisoM_AP250", typeof(string));
                columnRisoM_PE100 = Columns.Add("RisoM_PE100", typeof(string));
                columnRisoM_W = Columns.Add("RisoM_W", typeof(string));
                columnRisoW_PE = Columns.Add("RisoW_PE", typeof(string));
                columnIEq = Columns.Add("IEq", typeof(string));
                columnIEqExt = Columns.Add("IEqExt", typeof(string));
                columnUline = Columns.Add("Uline", typeof(string));
                columnP = Columns.Add("P", typeof(string));
                columnPExt = Columns.Add("PExt", typeof(string));
                columnS = Columns.Add("S", typeof(string));
                columnSExt = Columns.Add("SExt", typeof(string));
                columnU = Columns.Add("U", typeof(string));
                columnUo_Vrms = Columns.Add("Uo_Vrms", typeof(string));
                columnUo_Vpp = Columns.Add("Uo_Vpp", typeof(string));
                columnI60601Earth = Columns.Add("I60601Earth", typeof(string));
                columnI60601EarthR = Columns.Add("I60601EarthR", typeof(string));
                columnI60601EarthN = Columns.Add("I60601EarthN", typeof(string));
                columnI60601EarthNR = Columns.Add("I60601EarthNR", typeof(string));
                columnI60601Touch = Columns.Add("I60601Touch", typeof(string));
                columnI60601TouchR = Columns.Add("I60601TouchR", typeof(string));
                columnI60601TouchN = Columns.Add("I60601TouchN", typeof(string));
                columnI60601TouchNR = Columns.Add("I60601TouchNR", typeof(string));
                columnI60601TouchPE = Columns.Add("I60601TouchPE", typeof(string));
                columnI60601TouchPER = Columns.Add("I60601TouchPER", typeof(string));
                columnI60601Pat = Columns.Add("I60601Pat", typeof(string));
                columnI60601PatR = Columns.Add("I60601PatR", typeof(string));
                columnI60601PatN = Columns.Add("I60601PatN", typeof(string));
                columnI60601PatNR = Columns.Add("I60601PatNR", typeof(string));
                columnI60601PatPE = Columns.Add("I60601PatPE", typeof(string));
                columnI60601PatPER = Columns.Add("I60601PatPER", typeof(string));
                columnI60601MAP1 = Columns.Add("I60601MAP1", typeof(string));
                columnI60601MAP1R = Columns.Add("I60601MAP1R", typeof(string));
                columnI60601MAP2 = Columns.Add("I60601MAP2", typeof(string));
                columnI60601MAP2R = Columns.Add("I60601MAP2R", typeof(string));
                // MeasName and MeasValue come as five fixed numbered pairs of string columns, so a
                // measurement can hold at most five of them. Adding a sixth means a new field, Add
                // call and property, like the other pairs.
                columnMeasName1 = Columns.Add("MeasName1", typeof(string));
                columnMeasValue1 = Columns.Add("MeasValue1", typeof(string));
                columnMeasName2 = Columns.Add("MeasName2", typeof(string));
                columnMeasValue2 = Columns.Add("MeasValue2", typeof(string));
                columnMeasName3 = Columns.Add("MeasName3", typeof(string));
                columnMeasValue3 = Columns.Add("MeasValue3", typeof(string));
                columnMeasName4 = Columns.Add("MeasName4", typeof(string));
                columnMeasValue4 = Columns.Add("MeasValue4", typeof(string));
                columnMeasName5 = Columns.Add("MeasName5", typeof(string));
                columnMeasValue5 = Columns.Add("MeasValue5", typeof(string));
            }

            /// <summary>
            /// The properties return the cached column objects, so row[table.RpeColumn] costs no
            /// name lookup. They only index rows of this table; passing them to an EQUIPMENT row
            /// throws ArgumentException.
            /// </summary>
            public DataColumn IdColumn => columnId;
            public DataColumn ParentIdColumn => columnParentId;
            public DataColumn EquipIdTextColumn => columnEquipIdText;
            public DataColumn DateColumn => columnDate;
            public DataColumn TimeColumn => columnTime;
            public DataColumn ResultTotalImgColumn => columnResultTotalImg;
            public DataColumn ResultTotalTextColumn => columnResultTotalText;
            public DataColumn ResultVisualImgColumn => columnResultVisualImg;
            public DataColumn ResultVisualTextColumn => columnResultVisualText;
            public DataColumn ResultFunctImgColumn => columnResultFunctImg;
            public DataColumn ResultFunctTextColumn => columnResultFunctText;
            public DataColumn ResultMeasImgColumn => columnResultMeasImg;
            public DataColumn ResultMeasTextColumn => columnResultMeasText;
            public DataColumn TechNameColumn => columnTechName;
            public DataColumn TechSurnameColumn => columnTechSurname;
            public DataColumn TechLicenceColumn => columnTechLicence;
            public DataColumn TechPhoneColumn => columnTechPhone;
            public DataColumn TechEmailColumn => columnTechEmail;
            public DataColumn DevNameColumn => columnDevName;
            public DataColumn DevSerialNumberColumn => columnDevSerialNumber;
            public DataColumn DevCalibrationColumn => columnDevCalibration;
            public DataColumn DevValidityColumn => columnDevValidity;
            public DataColumn DevNextColumn => columnDevNext;
            public DataColumn SortingKeyColumn => columnSortingKey;
            public DataColumn NoteColumn => columnNote;
            public DataColumn RpeColumn => columnRpe;
            public DataColumn Rpe10AColumn => columnRpe10A;
            public DataColumn U10AColumn => columnU10A;
            public DataColumn IdifEqColumn => columnIdifEq;
            public DataColumn IdifEqRColumn => columnIdifEqR;
            public DataColumn IdifEqPEColumn => columnIdifEqPE;
            public DataColumn IdifEqPERColumn => columnIdifEqPER;
            public DataColumn IdifExtColumn => columnIdifExt;
            public DataColumn IdifTouchColumn => columnIdifTouch;
            public DataColumn IdifTouchRColumn => columnIdifTouchR;
            public DataColumn IdirEqColumn => columnIdirEq;
            public DataColumn IdirEqRColumn => columnIdirEqR;
            public DataColumn IdirEqPEColumn => columnIdirEqPE;
            public DataColumn IdirEqPERColumn => columnIdirEqPER;
            public DataColumn IdirExtColumn => columnIdirExt;
            public DataColumn IdirTouchColumn => columnIdirTouch;
            public DataColumn IdirTouchRColumn => columnIdirTouchR;
            public DataColumn IdirPatColumn => columnIdirPat;
            public DataColumn IdirPatRColumn => columnIdirPatR;
            public DataColumn IdirPatBColumn => columnIdirPatB;
            public DataColumn IdirWColumn => columnIdirW;
            public DataColumn IdirWRColumn => columnIdirWR;
            public DataColumn IaltEqColumn => columnIaltEq;
            public DataColumn IaltEqPEColumn => columnIaltEqPE;
            public DataColumn IaltPatColumn => columnIaltPat;
            public DataColumn RisoM_PEColumn => columnRisoM_PE;
            public DataColumn RisoAP_PEColumn => columnRisoAP_PE;
            public DataColumn RisoM_APColumn => columnRisoM_AP;
            public DataColumn RisoM_PE250Column => columnRisoM_PE250;
            public DataColumn RisoAP_PE250Column => columnRisoAP_PE250;
            public DataColumn RisoM_AP250Column => columnRisoM_AP250;
            public DataColumn RisoM_PE100Column => columnRisoM_PE100;
            public DataColumn RisoM_WColumn => columnRisoM_W;
            public DataColumn RisoW_PEColumn => columnRisoW_PE;
            public DataColumn IEqColumn => columnIEq;
            public DataColumn IEqExtColumn => columnIEqExt;
            public DataColumn UlineColumn => columnUline;
            public DataColumn PColumn => columnP;
            public DataColumn PExtColumn => columnPExt;
            public DataColumn SColumn => columnS;
            public DataColumn SExtColumn => columnSExt;
            public DataColumn UColumn => columnU;
            public DataColumn Uo_VrmsColumn => columnUo_Vrms;
            public DataColumn Uo_VppColumn => columnUo_Vpp;
            public DataColumn I60601EarthColumn => columnI60601Earth;
            public DataColumn I60601EarthRColumn => columnI60601EarthR;
            public DataColumn I60601EarthNColumn => columnI60601EarthN;
            public DataColumn I60601EarthNRColumn => columnI60601EarthNR;
            public DataColumn I60601TouchColumn => columnI60601Touch;
            public DataColumn I60601TouchRColumn => columnI60601TouchR;
            public DataColumn I60601TouchNColumn => columnI60601TouchN;
            public DataColumn I60601TouchNRColumn => columnI60601TouchNR;
            public DataColumn I60601TouchPEColumn => columnI60601TouchPE;
            public DataColumn I60601TouchPERColumn => columnI60601TouchPER;
            public DataColumn I60601PatColumn => columnI60601Pat;
            public DataColumn I60601PatRColumn => columnI60601PatR;
            public DataColumn I60601PatNColumn => columnI60601PatN;
            public DataColumn I60601PatNRColumn => columnI60601PatNR;
            public DataColumn I60601PatPEColumn => columnI60601PatPE;
            public DataColumn I60601PatPERColumn => columnI60601PatPER;
            public DataColumn I60601MAP1Column => columnI60601MAP1;
            public DataColumn I60601MAP1RColumn => columnI60601MAP1R;
            public DataColumn I60601MAP2Column => columnI60601MAP2;
            public DataColumn I60601MAP2RColumn => columnI60601MAP2R;
            public DataColumn MeasName1Column => columnMeasName1;
            public DataColumn MeasValue1Column => columnMeasValue1;
            public DataColumn MeasName2Column => columnMeasName2;
            public DataColumn MeasValue2Column => columnMeasValue2;
            public DataColumn MeasName3Column => columnMeasName3;
            public DataColumn MeasValue3Column => columnMeasValue3;
            public DataColumn MeasName4Column => columnMeasName4;
            public DataColumn MeasValue4Column => columnMeasValue4;
            public DataColumn MeasName5Column => columnMeasName5;
            public DataColumn MeasValue5Column => columnMeasValue5;
        }
    }
}

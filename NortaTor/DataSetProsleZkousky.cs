/*
 * Holds a single EQUIPMENT table of fifteen columns for the expired-test window. The table is
 * built by a property initializer and registered with the set in the constructor. Its
 * OnColumnChanging override turns PNG bytes into a Bitmap before the value reaches the row, so
 * callers may assign either form.
 */
using System.Data;
using System.Drawing;
using System.IO;

namespace NortaTor
{
    /// <summary>
    /// Data okna frmProsleZkousky: tabulka EQUIPMENT se spotrebici s proslou zkouskou ze vsech
    /// prohledanych souboru. Bez klice, stejne Id muze byt ve vice souborech; radky prichazeji
    /// pres ImportRow, ktery kopiruje jen sloupce stejneho jmena. Obrazek vysledku prichazi jako PNG
    /// (byte[]); sloupec ResultImg ho drzi jako Bitmap, protoze DataGridView pod Mono sloupce byte[]
    /// nezobrazuje.
    /// </summary>
    public class DataSetProsleZkousky : DataSet
    {
        /// <summary>
        /// The initializer runs before the constructor body, so the table and its columns already
        /// exist when Tables.Add registers them.
        /// </summary>
        public EQUIPMENTDataTable EQUIPMENT { get; } = new EQUIPMENTDataTable();

        public DataSetProsleZkousky()
        {
            DataSetName = "DataSetProsleZkousky";
            Tables.Add(EQUIPMENT);
        }

        public class EQUIPMENTDataTable : DataTable
        {
            public DataColumn CountColumn { get; } = new DataColumn("Count", typeof(int));
            public DataColumn IdTextColumn { get; } = new DataColumn("IdText", typeof(string));
            public DataColumn NameColumn { get; } = new DataColumn("Name", typeof(string));
            public DataColumn InventoryColumn { get; } = new DataColumn("Inventory", typeof(string));
            public DataColumn Tree1Column { get; } = new DataColumn("Tree1", typeof(string));
            public DataColumn Tree2Column { get; } = new DataColumn("Tree2", typeof(string));
            public DataColumn Tree3Column { get; } = new DataColumn("Tree3", typeof(string));
            public DataColumn Tree4Column { get; } = new DataColumn("Tree4", typeof(string));
            public DataColumn TreeTotalColumn { get; } = new DataColumn("TreeTotal", typeof(string));
            public DataColumn LastRevColumn { get; } = new DataColumn("LastRev", typeof(System.DateTime));
            public DataColumn NextRevColumn { get; } = new DataColumn("NextRev", typeof(System.DateTime));
            public DataColumn ResultImgColumn { get; } = new DataColumn("ResultImg", typeof(Bitmap));
            public DataColumn ResultTextColumn { get; } = new DataColumn("ResultText", typeof(string));
            public DataColumn CustomerColumn { get; } = new DataColumn("Customer", typeof(string));
            public DataColumn FileColumn { get; } = new DataColumn("File", typeof(string));

            public EQUIPMENTDataTable() : base("EQUIPMENT")
            {
                // AddRange fixes the column ordinals in this order. Rows are still matched to
                // other tables by column name, not position.
                Columns.AddRange(new[] { CountColumn, IdTextColumn, NameColumn, InventoryColumn, Tree1Column, Tree2Column,
                    Tree3Column, Tree4Column, TreeTotalColumn, LastRevColumn, NextRevColumn, ResultImgColumn,
                    ResultTextColumn, CustomerColumn, FileColumn });
            }

            /// <summary>
            /// Runs before a proposed value is stored in a column, so the row only ever holds the
            /// converted value.
            /// </summary>
            protected override void OnColumnChanging(DataColumnChangeEventArgs e)
            {
                // The check looks at the value's type, not the column, so a byte[] sent to any
                // column becomes a Bitmap. Only ResultImg is typed Bitmap. Bytes that are not a
                // valid image make the Bitmap constructor throw, and the change is not applied.
                if (e.ProposedValue is byte[] png) e.ProposedValue = new Bitmap(new MemoryStream(png));
                // Calling the base afterwards passes the converted value on to ColumnChanging
                // handlers.
                base.OnColumnChanging(e);
            }
        }
    }
}

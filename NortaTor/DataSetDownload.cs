/*
 * Defines the single-table dataset behind the download grid. Its DOWNLOAD table holds an index,
 * the IdText, date and time strings, four result texts and four result images. Rows are created
 * with NewDOWNLOADRow, filled through write-only typed setters and added with AddDOWNLOADRow. The
 * image setters accept PNG bytes, and the table turns them into Bitmaps as each value is stored.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;

namespace NortaTor
{
    /// <summary>
    /// Stazene zaznamy v tabulce formulare frmDownloadData (tabulka DOWNLOAD). Obrazky vysledku
    /// prichazeji jako PNG (byte[]); sloupce je drzi jako Bitmap, protoze DataGridView pod Mono
    /// sloupce byte[] nezobrazuje.
    /// </summary>
    public class DataSetDownload : DataSet
    {
        /// <summary>
        /// Created with the dataset and registered by the constructor, so DOWNLOAD and
        /// Tables["DOWNLOAD"] are the same object.
        /// </summary>
        public DOWNLOADDataTable DOWNLOAD { get; } = new DOWNLOADDataTable();

        public DataSetDownload()
        {
            Tables.Add(DOWNLOAD);
        }

        public class DOWNLOADDataTable : DataTable
        {
            public DOWNLOADDataTable() : base("DOWNLOAD")
            {
                // Each column is kept in a property as it is added; this order is also the order
                // of the row's ItemArray.
                IndexColumn = Columns.Add("Index", typeof(int));
                IdTextColumn = Columns.Add("IdText", typeof(string));
                DateColumn = Columns.Add("Date", typeof(string));
                TimeColumn = Columns.Add("Time", typeof(string));
                ResultTotalTextColumn = Columns.Add("ResultTotalText", typeof(string));
                ResultVisualTextColumn = Columns.Add("ResultVisualText", typeof(string));
                ResultFunctTextColumn = Columns.Add("ResultFunctText", typeof(string));
                ResultMeasTextColumn = Columns.Add("ResultMeasText", typeof(string));
                ResultTotalImgColumn = Columns.Add("ResultTotalImg", typeof(Bitmap));
                ResultVisualImgColumn = Columns.Add("ResultVisualImg", typeof(Bitmap));
                ResultFunctImgColumn = Columns.Add("ResultFunctImg", typeof(Bitmap));
                ResultMeasImgColumn = Columns.Add("ResultMeasImg", typeof(Bitmap));
            }

            public DataColumn IndexColumn { get; }
            public DataColumn IdTextColumn { get; }
            public DataColumn DateColumn { get; }
            public DataColumn TimeColumn { get; }
            public DataColumn ResultTotalTextColumn { get; }
            public DataColumn ResultVisualTextColumn { get; }
            public DataColumn ResultFunctTextColumn { get; }
            public DataColumn ResultMeasTextColumn { get; }
            public DataColumn ResultTotalImgColumn { get; }
            public DataColumn ResultVisualImgColumn { get; }
            public DataColumn ResultFunctImgColumn { get; }
            public DataColumn ResultMeasImgColumn { get; }

            public DOWNLOADRow NewDOWNLOADRow()
            {
                return (DOWNLOADRow)NewRow();
            }

            public void AddDOWNLOADRow(DOWNLOADRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Runs before a proposed value is stored. PNG bytes are decoded into a Bitmap here, so
            /// the Bitmap-typed image columns receive a value of their own type. Any other value
            /// passes through unchanged.
            /// </summary>
            protected override void OnColumnChanging(DataColumnChangeEventArgs e)
            {
                if (e.ProposedValue is byte[] png) e.ProposedValue = new Bitmap(new MemoryStream(png));
                base.OnColumnChanging(e);
            }

            protected override Type GetRowType()
            {
                return typeof(DOWNLOADRow);
            }

            /// <summary>
            /// Makes NewRow produce DOWNLOADRow instances, which the cast in NewDOWNLOADRow depends
            /// on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DOWNLOADRow(builder);
            }
        }

        public class DOWNLOADRow : DataRow
        {
            internal DOWNLOADRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// These properties have setters only and write by column name; values are read back
            /// through the base indexer.
            /// </summary>
            public int Index { set { this["Index"] = value; } }
            public string IdText { set { this["IdText"] = value; } }
            public string Date { set { this["Date"] = value; } }
            public string Time { set { this["Time"] = value; } }
            public string ResultTotalText { set { this["ResultTotalText"] = value; } }
            public string ResultVisualText { set { this["ResultVisualText"] = value; } }
            public string ResultFunctText { set { this["ResultFunctText"] = value; } }
            public string ResultMeasText { set { this["ResultMeasText"] = value; } }
            /// <summary>
            /// These take byte[] although the columns are typed Bitmap; OnColumnChanging converts
            /// the value before it is stored.
            /// </summary>
            public byte[] ResultTotalImg { set { this["ResultTotalImg"] = value; } }
            public byte[] ResultVisualImg { set { this["ResultVisualImg"] = value; } }
            public byte[] ResultFunctImg { set { this["ResultFunctImg"] = value; } }
            public byte[] ResultMeasImg { set { this["ResultMeasImg"] = value; } }
        }
    }
}

/*
 * Runs every database operation of the program over one SQL Server Compact connection. It reads
 * and writes customer, location tree, equipment and measurement rows, imports data from two other
 * database layouts, builds export rows, and applies schema migrations. Every query goes through
 * Read, which replaces the shared DT table. The Select methods then build Zakaznik, Umisteni,
 * Spotrebic or Mereni objects, or plain ints and strings, from DT's rows; most are iterators, so
 * their query runs only when the caller starts enumerating. Statements go through Write, which
 * logs when ExecuteNonQuery reports -1, and methods taking id lists send them in batches of at
 * most 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlServerCe;


using DataLayer.Funkce;
using DataLayer.Polozky;

namespace DataLayer
{
    /// <summary>
    /// Trida pro praci s databazi
    /// </summary>
    public class SQL
    {
        ///<summary>Pripojeni k db </summary>
        public SqlCeConnection Pripojeni;

        ///<summary> Datova tabulka </summary>
        public DataTable DT = new DataTable();

        /// <summary>
        /// Propojeni k db
        /// </summary>
        public SQL()
        {
        }

        /// <summary>
        /// Propojeni k db
        /// </summary>
        /// <param name="cesta">Cesta k databazi</param>
        /// <param name="parametr">Moznost upgradu databaze</param>
        public SQL(string cesta, string parametr)
        {
            // The connection string is built from cesta and a fixed password, and the connection
            // stays closed until the optional upgrade has run. cesta is inserted into the text as
            // given, so it must be a plain file path.
            Pripojeni = new SqlCeConnection("Data Source = " + cesta + "; Password='<DATABASE_PASSWORD>'");
            // Only the exact lowercase text "upgrade" triggers the file upgrade. Any other value,
            // including null or "Upgrade", skips it and opens the file as it is.
            if (parametr == "upgrade")
            {
                // SqlCeEngine works on the file named in the same connection string. It runs
                // before Pripojeni is opened, so this object holds no open connection to the file
                // while the engine rewrites it.
                using (SqlCeEngine en = new SqlCeEngine(Pripojeni.ConnectionString))
                    en.Upgrade();
            }
            // From here on the connection stays open for the life of the object. Read, Write and
            // the column helpers reopen it only if Close or CloseAndCancel closed it in between.
            Pripojeni.Open();
        }

        /// <summary>
        /// Ukonceni spojeni
        /// </summary>
        public void Close()
        {
            // Closes only an open connection, so a second call does nothing. Pripojeni must not be
            // null, which it is after the parameterless constructor, because State is read without
            // a null check.
            if (Pripojeni.State == ConnectionState.Open)
            {
                Pripojeni.Close();
            }
        }

        /// <summary>
        /// Ukonceni spojeni
        /// </summary>
        public void CloseAndCancel()
        {
            // Unlike Close, this accepts a null connection and swallows any exception raised while
            // closing, so it cannot fail for the caller.
            try
            {
                // A null field is replaced with an empty connection first, so the State check
                // below cannot throw a NullReferenceException.
                if (Pripojeni == null) { Pripojeni = new SqlCeConnection(); }
                if (Pripojeni.State == ConnectionState.Open)
                {
                    Pripojeni.Close();
                }
            }
            catch
            {
            }
            // Whatever happened above, the field ends as a new connection with no connection
            // string. Later calls to Read or Write would try to open it and fail, so this instance
            // cannot query again until Pripojeni is given a usable connection.
            Pripojeni = new SqlCeConnection();
        }

        /// <summary>
        /// Cteni databaze
        /// </summary>
        /// <param name="cmd">Prikaz SQL</param>
        public void Read(SqlCeCommand cmd)
        {
            // Reopens the connection if Close left it closed. A connection left by CloseAndCancel
            // has no connection string, so Open fails on it.
            if (Pripojeni.State != ConnectionState.Open)
            {
                Pripojeni.Open();
            }
            // The adapter runs cmd on the command's own connection. Every caller in this class
            // builds its command with Pripojeni.
            SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd);
            // The previous result table is disposed before it is replaced. Any DataRow a caller
            // kept from an earlier query therefore belongs to a disposed table, and DT is the only
            // place a result is held.
            DT.Dispose();
            // Lets the application process pending window messages, such as repaints and clicks,
            // before each query runs. In the batched loops this happens once per batch of up to
            // 100 ids.
            Application.DoEvents();
            // A new table on every call means columns from a previous query never mix into this
            // result. Fill into an existing table would merge the new schema into the old one.
            DT = new DataTable();
            // Fill adds one row per result row. When joined tables share column names, the adapter
            // keeps the plain name for the first occurrence and gives later ones a number, so the
            // table listed first owns names such as Id or Note.
            adapter.Fill(DT);
        }

        /// <summary>
        /// Zapis do databaze
        /// </summary>
        /// <param name="cmd">Prikaz SQL</param>
        public void Write(SqlCeCommand cmd)
        {
            // Reopens the connection if it was closed, as Read does, so a statement can run after
            // Close without a new object.
            if (Pripojeni.State != ConnectionState.Open)
            {
                Pripojeni.Open();
            }
            // For UPDATE, INSERT and DELETE, ExecuteNonQuery returns the number of affected rows.
            // An UPDATE or DELETE that matches no row returns 0, which is not logged and is not
            // reported to the caller.
            int result = cmd.ExecuteNonQuery();
            // Only -1 counts as a failure here. Exceptions thrown by the engine, such as a
            // constraint violation, are not caught and reach the caller.
            if (result == -1)
            {
                // Only a log entry is made. The method still returns normally, so callers such as
                // the Delete and Insert methods go on to return true.
                Logger.Inst().LogError("sqlWrite() function ERROR");
            }
        }

        /// <summary>
        /// Vymazani sloupce
        /// </summary>
        /// <param name="table">Name of the tabel</param>
        /// <param name="column">Name of the column</param>
        public void SqlDropColumn(string table, string column)
        {
            // The table and column names are placed straight into the statement text, because
            // identifiers cannot be passed as parameters. Every caller in this class passes
            // literal names.
            SqlCeCommand cmd = new SqlCeCommand("ALTER TABLE " + table + " DROP COLUMN " + column, Pripojeni);
            if (Pripojeni.State != ConnectionState.Open)
            {
                Pripojeni.Open();
            }
            // Runs directly rather than through Write, so no -1 check or log entry happens.
            // Dropping a column that does not exist makes the engine throw.
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Pridani sloupce
        /// </summary>
        /// <param name="table">Name of the tabel</param>
        /// <param name="column">Name of the column</param>
        public void SqlAddColumn(string table, string column)
        {
            // column carries the full definition, name followed by type and options. For example
            // "Rpe nvarchar(20)" with table MEASUREMENT gives ALTER TABLE MEASUREMENT ADD Rpe
            // nvarchar(20).
            SqlCeCommand cmd = new SqlCeCommand("ALTER TABLE " + table + " ADD " + column, Pripojeni);
            if (Pripojeni.State != ConnectionState.Open)
            {
                Pripojeni.Open();
            }
            // Like SqlDropColumn, this bypasses Write. Adding a column that already exists throws,
            // so each migration that calls it can succeed only once per database.
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Vytvoreni kopie databaze chranene heslem
        /// </summary>
        /// <param name="puvodni">Original database file name</param>
        /// <param name="nova">New database file name</param>
        public void MakePasswordViewer(string puvodni, string nova)
        {
            // Compact reads the source file, opened without a password, and writes a compacted
            // copy to nova with the password set in the destination string. The source file stays
            // in place, and Pripojeni is not used.
            using (SqlCeEngine en = new SqlCeEngine("Data Source = " + puvodni))
                en.Compact("Data Source = " + nova + "; Password='<DATABASE_PASSWORD>'");
        }

        /// <summary>
        /// Selectuje zakaznika
        /// </summary>
        /// <returns>Zakaznik</returns>
        public Zakaznik SelectZakaznik()
        {
            // Reads the whole CUSTOMER table without an ORDER BY, so the row order is whatever the
            // engine returns.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM CUSTOMER", Pripojeni);
            Read(cmd);

            // Only the first returned row is used. An empty table leaves DT with no rows, and
            // Rows[0] then throws IndexOutOfRangeException.
            return new Zakaznik(DT.Rows[0]);
        }

        /// <summary>
        /// Selectuje umisteni dle id
        /// </summary>
        /// <param name="id">Id umisteni</param>
        /// <returns>Udaje umisteni</returns>
        public Umisteni SelectUmisteniId(int id)
        {
            // The id is bound as a parameter, so its value never becomes part of the statement
            // text.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM TREE WHERE (Id = @id)", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@id", id));
            Read(cmd);

            // An id with no TREE row leaves DT empty, and Rows[0] throws instead of returning
            // null.
            return new Umisteni(DT.Rows[0]);
        }

        /// <summary>
        /// Selectuje vsechna umisteni pro zadane id rodice
        /// </summary>
        /// <param name="parent">Id rodice</param>
        /// <returns>Kolekce umisteni</returns>
        public IEnumerable<Umisteni> SelectUmisteniParent(int parent)
        {
            // Returns the children of one node sorted by Name. Because this is an iterator, the
            // query runs on the first MoveNext, not when the method is called.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM TREE WHERE ParentId = @parentid ORDER BY Name", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@parentid", parent));
            Read(cmd);
            // foreach takes DT.Rows once at the start. A query run by the caller between items
            // replaces DT but does not change which rows this loop walks.
            foreach (DataRow dr in DT.Rows)
            {
                yield return new Umisteni(dr);
            }
        }

        /// <summary>
        /// Selectuje vsechna umisteni pro zadany seznam rodicu
        /// </summary>
        /// <param name="parents">Kolekce id rodice</param>
        /// <returns>Kolekce umisteni</returns>
        public IEnumerable<Umisteni> SelectUmisteniParent(List<int> parents)
        {
            // totalCnt is the index of the next id to put into a batch. It carries over from batch
            // to batch, so each position in the list is sent once.
            int totalCnt = 0;
            // An empty list skips the loop and yields nothing. A non-empty list leaves through the
            // break at the end, not through this condition. The list is read during enumeration,
            // so it must not change while the caller iterates.
            while (parents.Count > 0)
            {
                // Builds the comma-separated IN list for this batch from scratch.
                StringBuilder sbKomprese = new StringBuilder();
                // At most 100 ids go into one statement. For 250 ids the batches hold 100, 100 and
                // 50, and three queries run.
                for (int cnt = 0; cnt < 100; cnt++)
                {
                    // Each id is written with a comma in front. Ids 3, 7 and 9 give ",3,7,9"
                    // before the first comma is removed.
                    sbKomprese.Append(',').Append(parents[totalCnt].ToString());
                    // Stops the batch early when the last id has been taken. With 3 ids this
                    // happens after the third append, before the 100 limit.
                    if (++totalCnt == parents.Count) { break; }
                }
                // Drops the first comma, turning ",3,7,9" into "3,7,9".
                sbKomprese = sbKomprese.Remove(0, 1);
                // The ids are ints, so only their digits and signs enter the text. No ORDER BY is
                // given, so rows of different parents come in the engine's order rather than by
                // Name.
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM TREE WHERE ParentId IN (" + sbKomprese.ToString() + ")", Pripojeni);
                Read(cmd);
                foreach (DataRow dr in DT.Rows)
                {
                    yield return new Umisteni(dr);
                }
                // Ends after the batch that used the last id. Otherwise the outer loop starts
                // another batch at totalCnt.
                if (totalCnt == parents.Count) { break; }
            }
        }

        /// <summary>
        /// Selectuje vsechna umisteni
        /// </summary>
        /// <returns>Kolekce umisteni</returns>
        public IEnumerable<Umisteni> SelectUmisteni()
        {
            // Returns every tree node sorted only by Name, so nodes of all levels are mixed into
            // one alphabetical list.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM TREE ORDER BY Name", Pripojeni);
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                yield return new Umisteni(dr);
            }
        }

        /// <summary>
        /// Selectuje spotrebic dle id
        /// </summary>
        /// <param name="id">Id spotrebice</param>
        /// <returns>Udaje spotrebice</returns>
        public Spotrebic SelectSpotrebicId(int id)
        {
            // Looks up one equipment row by its numeric Id, bound as a parameter.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM EQUIPMENT WHERE (Id = @id)", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@id", id));
            Read(cmd);

            // An id with no EQUIPMENT row leaves DT empty, and Rows[0] throws.
            return new Spotrebic(DT.Rows[0]);
        }

        /// <summary>
        /// Selectuje spotrebice dle id
        /// </summary>
        /// <param name="id">Id spotrebic</param>
        /// <returns>Kolekce spotrebic</returns>
        public IEnumerable<Spotrebic> SelectSpotrebicId(List<int> id)
        {
            // Uses the same batching as the list overload of SelectUmisteniParent, matched on
            // EQUIPMENT.Id. Unknown ids produce no row. A duplicate within one batch returns its
            // row once, while a duplicate split across two batches returns it twice.
            int totalCnt = 0;
            while (id.Count > 0)
            {
                StringBuilder sbKomprese = new StringBuilder();
                for (int cnt = 0; cnt < 100; cnt++)
                {
                    sbKomprese.Append(',').Append(id[totalCnt].ToString());
                    if (++totalCnt == id.Count) { break; }
                }
                sbKomprese = sbKomprese.Remove(0, 1);
                // Rows come in engine order, not in the order of the id list.
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM EQUIPMENT WHERE Id IN (" + sbKomprese.ToString() + ")", Pripojeni);
                Read(cmd);
                foreach (DataRow dr in DT.Rows)
                {
                    yield return new Spotrebic(dr);
                }
                if (totalCnt == id.Count) { break; }
            }
        }

        /// <summary>
        /// Selectuje spotrebice dle id
        /// </summary>
        /// <param name="id">Id spotrebice</param>
        /// <returns>Kolekce spotrebic</returns>
        public IEnumerable<Spotrebic> SelectSpotrebicIdTREE(List<int> id)
        {
            // Batches the ids like the other list methods. Each row also carries the names of up
            // to five ancestor TREE nodes, which are turned into a path below.
            int totalCnt = 0;
            while (id.Count > 0)
            {
                StringBuilder sbKomprese = new StringBuilder();
                for (int cnt = 0; cnt < 100; cnt++)
                {
                    sbKomprese.Append(',').Append(id[totalCnt].ToString());
                    if (++totalCnt == id.Count) { break; }
                }
                sbKomprese = sbKomprese.Remove(0, 1);
                // Five chained LEFT OUTER JOINs climb from the equipment's parent, f1, upward to
                // f5. A missing ancestor leaves that alias NULL instead of dropping the row.
                // EQUIPMENT comes first in SELECT *, so its columns keep the plain names and the
                // TREE columns get numbered duplicates, which is why the names are read through
                // the aliases T1 to T5.
                SqlCeCommand cmd = new SqlCeCommand("SELECT *, " +
                                                                          "f1.Name AS T1, f2.Name AS T2, f3.Name AS T3, f4.Name AS T4, f5.Name AS T5 " +
                                                                          "FROM EQUIPMENT " +
                                                                          "LEFT OUTER JOIN TREE AS f1 ON EQUIPMENT.ParentId = f1.Id " +
                                                                          "LEFT OUTER JOIN TREE AS f2 ON f2.Id = f1.ParentId " +
                                                                          "LEFT OUTER JOIN TREE AS f3 ON f3.Id = f2.ParentId " +
                                                                          "LEFT OUTER JOIN TREE AS f4 ON f4.Id = f3.ParentId " +
                                                                          "LEFT OUTER JOIN TREE AS f5 ON f5.Id = f4.ParentId " +
                                                                          "WHERE EQUIPMENT.Id IN (" + sbKomprese.ToString() + ")", Pripojeni);
                Read(cmd);
                foreach (DataRow dr in DT.Rows)
                {
                    // The Spotrebic is built from the row first. Its path properties are then
                    // overwritten with the values computed below.
                    Spotrebic sTemp = new Spotrebic(dr);
                    // sbTemp collects the displayed path, while TreeTemp keeps the same names as
                    // separate levels.
                    StringBuilder sbTemp = new StringBuilder();
                    // Only four levels are kept as separate names. A fifth ancestor appears only
                    // as the "... / " prefix.
                    string[] TreeTemp = new string[4];
                    // poleCitac is the next free slot in TreeTemp. Names are packed from the
                    // highest shown level down with no gaps, so Tree1 is the highest level
                    // present, not the nearest parent.
                    int poleCitac = 0;
                    // A NULL ancestor reads as an empty string through DBNull.ToString, so these
                    // tests check whether each level exists. When T5 exists the path is too deep
                    // to show in full and starts with "... / ".
                    if (dr["T5"].ToString() != "") { sbTemp.Append("... / "); }
                    // Levels are appended from the farthest to the nearest, so the path reads top
                    // down. For example T3 = Hall, T2 = Room, T1 = Rack gives "Hall / Room /
                    // Rack", with Tree1 = Hall, Tree2 = Room, Tree3 = Rack and Tree4 left null.
                    if (dr["T4"].ToString() != "") { sbTemp.Append(dr["T4"].ToString()).Append(" / "); TreeTemp[poleCitac++] = dr["T4"].ToString(); }
                    if (dr["T3"].ToString() != "") { sbTemp.Append(dr["T3"].ToString()).Append(" / "); TreeTemp[poleCitac++] = dr["T3"].ToString(); }
                    if (dr["T2"].ToString() != "") { sbTemp.Append(dr["T2"].ToString()).Append(" / "); TreeTemp[poleCitac++] = dr["T2"].ToString(); }
                    // The nearest level gets no trailing separator, so the path ends with the
                    // parent's name. With only a parent, TreeTotal is just that name and Tree1
                    // holds it.
                    if (dr["T1"].ToString() != "") { sbTemp.Append(dr["T1"].ToString()); TreeTemp[poleCitac++] = dr["T1"].ToString(); }
                    // Slots of TreeTemp that no level filled stay null and are copied into the
                    // object as null.
                    sTemp.TreeTotal = sbTemp.ToString();
                    sTemp.Tree1 = TreeTemp[0];
                    sTemp.Tree2 = TreeTemp[1];
                    sTemp.Tree3 = TreeTemp[2];
                    sTemp.Tree4 = TreeTemp[3];
                    // The computed values are also written into the DataRow's TreeTotal and Tree1
                    // to Tree4 columns, so the row must have those columns. This changes only the
                    // in-memory row, not the database.
                    dr["TreeTotal"] = sTemp.TreeTotal;
                    dr["Tree1"] = sTemp.Tree1;
                    dr["Tree2"] = sTemp.Tree2;
                    dr["Tree3"] = sTemp.Tree3;
                    dr["Tree4"] = sTemp.Tree4;
                    // The modified row is attached to the object, so the row and the properties
                    // carry the same path values.
                    sTemp.OriginalniDataRow = dr;
                    yield return sTemp;
                }
                // Ends after the batch that used the last id. Otherwise the outer loop starts
                // another batch.
                if (totalCnt == id.Count) { break; }
            }
        }

        /// <summary>
        /// Selectuje spotrebice dle datumu inspekce
        /// </summary>
        /// <param name="datum">Datum</param>
        /// <returns>Kolekce spotrebic</returns>
        public IEnumerable<Spotrebic> SelectSpotrebicNextRev(DateTime datum)
        {
            // Uses the same ancestor joins as SelectSpotrebicIdTREE, filtered to equipment with
            // Archive 0 and NextRev on or before datum. There is no id list, so one query returns
            // every match.
            SqlCeCommand cmd = new SqlCeCommand("SELECT *, " +
                                                                          "f1.Name AS T1, f2.Name AS T2, f3.Name AS T3, f4.Name AS T4, f5.Name AS T5 " +
                                                                          "FROM EQUIPMENT " +
                                                                          "LEFT OUTER JOIN TREE AS f1 ON EQUIPMENT.ParentId = f1.Id " +
                                                                          "LEFT OUTER JOIN TREE AS f2 ON f2.Id = f1.ParentId " +
                                                                          "LEFT OUTER JOIN TREE AS f3 ON f3.Id = f2.ParentId " +
                                                                          "LEFT OUTER JOIN TREE AS f4 ON f4.Id = f3.ParentId " +
                                                                          "LEFT OUTER JOIN TREE AS f5 ON f5.Id = f4.ParentId " +
                                                                          "WHERE Archive = 0 AND NextRev <= @datum", Pripojeni);
            // datum is compared together with its time part. Insert and Update store NextRev as a
            // date at midnight, so a datum at any time on a given day includes equipment due that
            // day.
            cmd.Parameters.Add(new SqlCeParameter("@datum", datum));
            Read(cmd);
            // The path building in this loop repeats the one in SelectSpotrebicIdTREE step for
            // step, so a change to either must be made in both to keep the Tree values alike.
            foreach (DataRow dr in DT.Rows)
            {
                Spotrebic sTemp = new Spotrebic(dr);
                StringBuilder sbTemp = new StringBuilder();
                string[] TreeTemp = new string[4];
                int poleCitac = 0;
                if (dr["T5"].ToString() != "") { sbTemp.Append("... / "); }
                if (dr["T4"].ToString() != "") { sbTemp.Append(dr["T4"].ToString()).Append(" / "); TreeTemp[poleCitac++] = dr["T4"].ToString(); }
                if (dr["T3"].ToString() != "") { sbTemp.Append(dr["T3"].ToString()).Append(" / "); TreeTemp[poleCitac++] = dr["T3"].ToString(); }
                if (dr["T2"].ToString() != "") { sbTemp.Append(dr["T2"].ToString()).Append(" / "); TreeTemp[poleCitac++] = dr["T2"].ToString(); }
                if (dr["T1"].ToString() != "") { sbTemp.Append(dr["T1"].ToString()); TreeTemp[poleCitac++] = dr["T1"].ToString(); }
                sTemp.TreeTotal = sbTemp.ToString();
                sTemp.Tree1 = TreeTemp[0];
                sTemp.Tree2 = TreeTemp[1];
                sTemp.Tree3 = TreeTemp[2];
                sTemp.Tree4 = TreeTemp[3];
                dr["TreeTotal"] = sTemp.TreeTotal;
                dr["Tree1"] = sTemp.Tree1;
                dr["Tree2"] = sTemp.Tree2;
                dr["Tree3"] = sTemp.Tree3;
                dr["Tree4"] = sTemp.Tree4;
                sTemp.OriginalniDataRow = dr;
                yield return sTemp;
            }
        }

        /// <summary>
        /// Selectuje vsechny spotrebice pro zadane id rodice
        /// </summary>
        /// <param name="parent">Id rodice</param>
        /// <returns>Kolekce spotrebic</returns>
        public IEnumerable<Spotrebic> SelectSpotrebicParent(int parent)
        {
            // Returns the equipment under one node, ordered by IdText.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM EQUIPMENT WHERE (ParentId = @parentid) ORDER BY IdText", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@parentid", parent));
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                yield return new Spotrebic(dr);
            }
        }

        /// <summary>
        /// Selectuje vsechny spotrebice pro zadany seznam se zadanymi rodici
        /// </summary>
        /// <param name="parents">Kolekce id rodice</param>
        /// <returns>Kolekce spotrebic</returns>
        public IEnumerable<Spotrebic> SelectSpotrebicParent(List<int> parents)
        {
            // Batched like the list overload of SelectUmisteniParent. It returns equipment under
            // any of the given nodes, without sorting.
            int totalCnt = 0;
            while (parents.Count > 0)
            {
                StringBuilder sbKomprese = new StringBuilder();
                for (int cnt = 0; cnt < 100; cnt++)
                {
                    sbKomprese.Append(',').Append(parents[totalCnt].ToString());
                    if (++totalCnt == parents.Count) { break; }
                }
                sbKomprese = sbKomprese.Remove(0, 1);
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM EQUIPMENT WHERE ParentId IN (" + sbKomprese.ToString() + ")", Pripojeni);
                Read(cmd);
                foreach (DataRow dr in DT.Rows)
                {
                    yield return new Spotrebic(dr);
                }
                if (totalCnt == parents.Count) { break; }
            }
        }

        /// <summary>
        /// Selectuje vsechny spotrebice
        /// </summary>
        /// <returns>Kolekce spotrebic</returns>
        public IEnumerable<Spotrebic> SelectSpotrebic()
        {
            // Returns all equipment, archived or not, ordered by IdText.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM EQUIPMENT ORDER BY IdText", Pripojeni);
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                yield return new Spotrebic(dr);
            }
        }

        /// <summary>
        /// Selectuje mereni dle id
        /// </summary>
        /// <param name="id">Id mereni</param>
        /// <returns>Kolekce mereni</returns>
        public IEnumerable<Mereni> SelectMereniId(List<int> id)
        {
            // Batched lookup of measurements by their own Id, in the same way as the other list
            // methods. Unknown ids produce no row.
            int totalCnt = 0;
            while (id.Count > 0)
            {
                StringBuilder sbKomprese = new StringBuilder();
                for (int cnt = 0; cnt < 100; cnt++)
                {
                    sbKomprese.Append(',').Append(id[totalCnt].ToString());
                    if (++totalCnt == id.Count) { break; }
                }
                sbKomprese = sbKomprese.Remove(0, 1);
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM MEASUREMENT WHERE Id IN (" + sbKomprese.ToString() + ")", Pripojeni);
                Read(cmd);
                foreach (DataRow dr in DT.Rows)
                {
                    yield return new Mereni(dr);
                }
                if (totalCnt == id.Count) { break; }
            }
        }

        /// <summary>
        /// Selectuje vsechna mereni pro zadane id spotrebice
        /// </summary>
        /// <param name="parent">Id spotrebice</param>
        /// <returns>Kolekce mereni</returns>
        public IEnumerable<Mereni> SelectMereniParent(int parent)
        {
            // Returns the measurements of one equipment in Date order, so the last item has the
            // latest date. ZmenaHodnoceniSpotrebicePodleMereni depends on that order. Measurements
            // on the same date have no fixed order between them.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM MEASUREMENT WHERE (ParentId = @parentid) ORDER BY Date", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@parentid", parent));
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                yield return new Mereni(dr);
            }
        }

        /// <summary>
        /// Selectuje vsechna mereni pro zadany seznam spotrebic
        /// </summary>
        /// <param name="parents">Kolekce id rodice</param>
        /// <returns>Kolekce mereni</returns>
        public IEnumerable<Mereni> SelectMereniParent(List<int> parents, bool parMeasAll)
        {
            // Batched like the other list methods. parMeasAll chooses between all measurements of
            // the listed equipment and only those dated on each equipment's LastRev.
            int totalCnt = 0;
            while (parents.Count > 0)
            {
                StringBuilder sbKomprese = new StringBuilder();
                for (int cnt = 0; cnt < 100; cnt++)
                {
                    sbKomprese.Append(',').Append(parents[totalCnt].ToString());
                    if (++totalCnt == parents.Count) { break; }
                }
                sbKomprese = sbKomprese.Remove(0, 1);
                SqlCeCommand cmd;
                // true returns every measurement of each listed equipment, whatever its date.
                if (parMeasAll)
                {
                    cmd = new SqlCeCommand("SELECT * FROM MEASUREMENT WHERE ParentId IN (" + sbKomprese.ToString() + ")", Pripojeni);
                }
                else
                {
                    // false keeps only measurements whose Date equals their equipment's LastRev.
                    // Several measurements on that date are all returned, and equipment whose
                    // LastRev matches none returns nothing. MEASUREMENT is listed first, so the
                    // plain column names in each row belong to it and not to EQUIPMENT.
                    cmd = new SqlCeCommand("SELECT * FROM MEASUREMENT AS m INNER JOIN EQUIPMENT AS e ON (m.ParentId = e.Id AND m.Date = e.LastRev) WHERE m.ParentId IN (" + sbKomprese.ToString() + ")", Pripojeni);
                }
                Read(cmd);
                foreach (DataRow dr in DT.Rows)
                {
                    yield return new Mereni(dr);
                }
                if (totalCnt == parents.Count) { break; }
            }
        }

        /// <summary>
        /// Selectuje vsechna ID umisteni
        /// </summary>
        /// <returns>Kolekce ID umisteni</returns>
        public IEnumerable<int> SelectUmisteniINT()
        {
            // Only the Id column is fetched. The unboxing below requires it to hold Int32 values.
            SqlCeCommand cmd = new SqlCeCommand("SELECT Id FROM TREE", Pripojeni);
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                // Unboxing fails unless the column holds Int32 values. A NULL Id would fail it as
                // well.
                yield return (int)dr["Id"];
            }
        }

        /// <summary>
        /// Selectuje vsechna ID spotrebic
        /// </summary>
        /// <returns>Kolekce ID spotrebic</returns>
        public IEnumerable<int> SelectSpotrebicINT()
        {
            // Returns every equipment Id without sorting, read through DT like the other queries.
            SqlCeCommand cmd = new SqlCeCommand("SELECT Id FROM EQUIPMENT", Pripojeni);
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                yield return (int)dr["Id"];
            }
        }

        /// <summary>
        /// Selectuje vsechna ID mereni
        /// </summary>
        /// <returns>Kolekce ID mereni</returns>
        public IEnumerable<int> SelectMereniINT()
        {
            // Returns every measurement Id without sorting.
            SqlCeCommand cmd = new SqlCeCommand("SELECT Id FROM MEASUREMENT", Pripojeni);
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                yield return (int)dr["Id"];
            }
        }

        /// <summary>
        /// Ziskani seznam zadanych polozek podle prvnich rankdou pismen z tabulky spotrebice
        /// </summary>
        /// <param name="parameter">Nazev sloupce</param>
        /// <param name="search">Text do SQL parametru LIKE</param>
        /// <returns>Kolekce nazvu</returns>
        public IEnumerable<String> SelectSeznamPolozek(string parameter, string search)
        {
            // Column names cannot be passed as parameters, so parameter is placed into the text.
            // It is first checked to contain only letters, digits and underscores. A null name or
            // any other character ends the sequence without running a query.
            if (parameter == null || !parameter.All(c => char.IsLetterOrDigit(c) || c == '_')) { yield break; }
            // Returns at most 100 distinct values of the chosen column that match the pattern, in
            // ascending order.
            SqlCeCommand cmd = new SqlCeCommand(String.Format("SELECT DISTINCT TOP (100) {0} " +
                                                                                                                                                                                                                       "FROM EQUIPMENT " +
                                                                                                                                                                                                                       "WHERE {0} LIKE @search " +
                                                                                                                                                                                                                       "ORDER BY {0} ASC", parameter), Pripojeni);
            // search is a LIKE pattern, so the caller supplies the wildcards. "ab%" matches values
            // that start with ab, while "ab" alone matches only ab itself.
            cmd.Parameters.Add(new SqlCeParameter("@search", search));
            Read(cmd);

            foreach (DataRow dr in DT.Rows)
            {
                // NULL never satisfies LIKE, so no DBNull reaches this cast. The chosen column
                // must hold strings, or the cast throws.
                yield return (string)dr[parameter];
            }
        }

        /// <summary>
        /// Ziskani seznamu nazvu z tabulky spotrebice
        /// </summary>
        /// <returns>Kolekce nazvu</returns>
        public IEnumerable<String> SelectSeznamPolozek()
        {
            // Returns every distinct equipment Name, with no limit on the count.
            SqlCeCommand cmd = new SqlCeCommand("SELECT DISTINCT Name FROM EQUIPMENT ORDER BY Name ASC", Pripojeni);
            Read(cmd);

            foreach (DataRow dr in DT.Rows)
            {
                // A NULL Name would come back as its own distinct value and fail this cast, so the
                // column must not hold NULL for this to run through.
                yield return (string)dr["Name"];
            }
        }

        /// <summary>
        /// Editace zakaznika
        /// </summary>
        /// <param name="z">Zakaznik</param>
        public void UpdateZakaznik(Zakaznik z)
        {
            // The WHERE clause targets the row with Id 0 only, whatever z.Id holds. If no such row
            // exists nothing changes, and Write logs nothing because 0 rows is not -1.
            SqlCeCommand cmd = new SqlCeCommand("UPDATE CUSTOMER " +
                                                                          "SET Company = @company, Street = @street, City = @city, PostCode = @postcode, Country = @country, Identifier = @identifier, VatId = @vatid, " +
                                                                          "Name = @name, Surname = @surname, Phone = @phone, Fax = @fax, Email = @email, Note = @note " +
                                                                          "WHERE Id = 0", Pripojeni);
            // Each string is cut to its limit before binding. For example a 120-character company
            // name keeps its first 100 characters. Every string property must be non-null, because
            // .Length is read.
            cmd.Parameters.Add(new SqlCeParameter("@company", z.Company.Substring(0, Math.Min(z.Company.Length, 100))));
            cmd.Parameters.Add(new SqlCeParameter("@street", z.Street.Substring(0, Math.Min(z.Street.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@city", z.City.Substring(0, Math.Min(z.City.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@postcode", z.PostCode.Substring(0, Math.Min(z.PostCode.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@country", z.Country.Substring(0, Math.Min(z.Country.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@identifier", z.Identifier.Substring(0, Math.Min(z.Identifier.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@vatid", z.VatId.Substring(0, Math.Min(z.VatId.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@name", z.Name.Substring(0, Math.Min(z.Name.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@surname", z.Surname.Substring(0, Math.Min(z.Surname.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@phone", z.Phone.Substring(0, Math.Min(z.Phone.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@fax", z.Fax.Substring(0, Math.Min(z.Fax.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@email", z.Email.Substring(0, Math.Min(z.Email.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@note", z.Note.Substring(0, Math.Min(z.Note.Length, 1000))));
            // The update runs through Write, so an exception from the engine reaches the caller.
            Write(cmd);
        }

        /// <summary>
        /// Editace umisteni
        /// </summary>
        /// <param name="u">Umisteni</param>
        public void UpdateUmisteni(Umisteni u)
        {
            // ParentId is written as given, so the same call both renames a node and moves it
            // under another parent.
            SqlCeCommand cmd = new SqlCeCommand("UPDATE TREE " +
                                                                          "SET ParentId = @parentid, Name = @name, Note = @note " +
                                                                          "WHERE Id = @id", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@parentid", u.ParentId));
            // Name is cut to 50 characters and Note to 1000, the same limits InsertUmisteni uses.
            cmd.Parameters.Add(new SqlCeParameter("@name", u.Name.Substring(0, Math.Min(u.Name.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@note", u.Note.Substring(0, Math.Min(u.Note.Length, 1000))));
            cmd.Parameters.Add(new SqlCeParameter("@id", u.Id));
            Write(cmd);
        }

        /// <summary>
        /// Editace spotrebice
        /// </summary>
        /// <param name="s">Spotrebic</param>
        /// <param name="kontrola">Kontrola zda je shodne ID</param>
        /// <returns>Ok</returns>
        public bool UpdateSpotrebic(Spotrebic s, bool kontrola)
        {

            // With kontrola true, the IdText must not be used by any other equipment row before
            // the update runs.
            if (kontrola)
            {
                // Id <> @id leaves out the row being edited, so keeping its own IdText does not
                // count as a clash.
                SqlCeCommand cmdtemp = new SqlCeCommand("SELECT IdText FROM EQUIPMENT WHERE Id <> @id AND IdText = @idtext", Pripojeni);
                cmdtemp.Parameters.Add(new SqlCeParameter("@id", s.Id));
                cmdtemp.Parameters.Add(new SqlCeParameter("@idtext", s.IdText));
                Read(cmdtemp);
                // Any other row with the same IdText ends the method with false, and nothing is
                // written. The check's Read has already replaced DT.
                if (DT.Rows.Count > 0)
                {
                    return false;
                }
            }

            // Every column is overwritten from s, so any property that was not loaded into s is
            // written back as whatever value s holds.
            SqlCeCommand cmd = new SqlCeCommand("UPDATE EQUIPMENT " +
                                                                          "SET ParentId = @parentid, IdText = @idtext, Result = @result, Name = @name, SerialNumber = @serialnumber, Inventory = @inventory, Category = @category, EquipType = @equiptype, Connection = @connection, MeasClass = @MeasClass, MeasGroup = @measgroup, Interval = @interval, LastRev = @lastrev, NextRev = @nextrev, AutoRev = @autorev, CableLen = @cablelen, SortingKey = @sortingkey, Note = @note, CustName1 = @custname1, CustName2 = @custname2, CustName3 = @custname3, CustName4 = @custname4, CustName5 = @custname5, CustValue1 = @custvalue1, CustValue2 = @custvalue2, CustValue3 = @custvalue3, CustValue4 = @custvalue4, CustValue5 = @custvalue5, Archive = @archive, Sequence = @sequence " +
                                                                          "WHERE Id = @id", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@id", s.Id));
            cmd.Parameters.Add(new SqlCeParameter("@parentid", s.ParentId));
            cmd.Parameters.Add(new SqlCeParameter("@idtext", s.IdText));
            cmd.Parameters.Add(new SqlCeParameter("@result", s.Result));
            cmd.Parameters.Add(new SqlCeParameter("@name", s.Name.Substring(0, Math.Min(s.Name.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@serialnumber", s.SerialNumber.Substring(0, Math.Min(s.SerialNumber.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@inventory", s.Inventory.Substring(0, Math.Min(s.Inventory.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@category", s.Category.Substring(0, Math.Min(s.Category.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@equiptype", s.EquipType.Substring(0, Math.Min(s.EquipType.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@connection", s.Connection.Substring(0, Math.Min(s.Connection.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measclass", s.MeasClass.Substring(0, Math.Min(s.MeasClass.Length, 10))));
            cmd.Parameters.Add(new SqlCeParameter("@measgroup", s.MeasGroup.Substring(0, Math.Min(s.MeasGroup.Length, 10))));
            // Only the date part of LastRev is stored, and the time of day is dropped.
            cmd.Parameters.Add(new SqlCeParameter("@lastrev", s.LastRev.Date));
            // NextRev is taken from s.GetNextRevision on every save, reduced to its date, rather
            // than from a stored property.
            cmd.Parameters.Add(new SqlCeParameter("@nextrev", s.GetNextRevision().Date));
            cmd.Parameters.Add(new SqlCeParameter("@interval", s.Interval));
            cmd.Parameters.Add(new SqlCeParameter("@autorev", s.AutoRev));
            cmd.Parameters.Add(new SqlCeParameter("@cablelen", s.CableLen));
            cmd.Parameters.Add(new SqlCeParameter("@sortingkey", s.SortingKey.Substring(0, Math.Min(s.SortingKey.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@note", s.Note.Substring(0, Math.Min(s.Note.Length, 1000))));
            cmd.Parameters.Add(new SqlCeParameter("@custname1", s.CustName1.Substring(0, Math.Min(s.CustName1.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custname2", s.CustName2.Substring(0, Math.Min(s.CustName2.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custname3", s.CustName3.Substring(0, Math.Min(s.CustName3.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custname4", s.CustName4.Substring(0, Math.Min(s.CustName4.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custname5", s.CustName5.Substring(0, Math.Min(s.CustName5.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custvalue1", s.CustValue1.Substring(0, Math.Min(s.CustValue1.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custvalue2", s.CustValue2.Substring(0, Math.Min(s.CustValue2.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custvalue3", s.CustValue3.Substring(0, Math.Min(s.CustValue3.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custvalue4", s.CustValue4.Substring(0, Math.Min(s.CustValue4.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custvalue5", s.CustValue5.Substring(0, Math.Min(s.CustValue5.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@archive", s.Archive));
            // Sequence is cut to 1000 characters and then has all spaces removed, so "Rpe, IEq" is
            // stored as "Rpe,IEq". The removal comes after the cut, so the stored text can be
            // shorter than 1000.
            cmd.Parameters.Add(new SqlCeParameter("@sequence", s.Sequence.Substring(0, Math.Min(s.Sequence.Length, 1000)).Replace(" ", "")));
            Write(cmd);
            // true means the update was sent. It is also returned when no row had this Id.
            return true;
        }

        /// <summary>
        /// Editace mereni
        /// </summary>
        /// <param name="m">Mereni</param>
        public bool UpdateMereni(Mereni m)
        {
            // Rewrites every measurement column except Id and ParentId, so the measurement stays
            // attached to its equipment.
            SqlCeCommand cmd = new SqlCeCommand("UPDATE MEASUREMENT " +
                                                                          "SET Date = @date, Time = @time, ResultTotal = @resulttotal, ResultVisual = @resultvisual, ResultFunct = @resultfunct, ResultMeas = @resultmeas, SortingKey = @sortingkey, Note = @note, TechName = @techname, TechSurname = @techsurname, "+
                                                                          "TechLicence = @techlicence, TechPhone = @techphone, TechEmail = @techemail, DevName = @devname, DevSerialNumber = @devserialnumber, DevCalibration = @devcalibration, DevValidity = @devvalidity, DevNext = @devnext, Rpe = @rpe, Rpe10A = @rpe10a, U10A = @u10a, "+
                                                                          "IdifEq = @idifeq, IdifEqR = @idifeqr, IdifEqPE = @idifeqpe, IdifEqPER = @idifeqper, IdifExt = @idifext, IdifTouch = @idiftouch, IdifTouchR = @idiftouchr, "+
                                                                          "IdirEq = @idireq, IdirEqR = @idireqr, IdirEqPE = @idireqpe, IdirEqPER = @idireqper, IdirExt = @idirext, IdirTouch = @idirtouch, IdirTouchR = @idirtouchr, IdirPat = @idirpat, IdirPatR = @idirpatr, IdirPatB = @idirpatb, IdirW = @idirw, IdirWR = @idirwr, "+
                                                                          "IaltEq = @ialteq, IaltEqPE = @ialteqpe, IaltPat = @ialtpat, "+
                                                                          "RisoM_PE = @risom_pe, RisoAP_PE = @risoap_pe, RisoM_AP = @risom_ap, RisoM_PE250 = @risom_pe250, RisoAP_PE250 = @risoap_pe250, RisoM_AP250 = @risom_ap250, RisoM_PE100 = @risom_pe100, RisoM_W = @risom_w, RisoW_PE = @risow_pe, "+
                                                                          "IEq = @ieq, IEqExt = @ieqext, Uline = @uline, P = @p, S = @s, PExt = @pext, SExt = @sext, U = @u, Uo_Vrms = @uo_vrms, Uo_Vpp = @uo_vpp, "+
                                                                          "I60601Earth = @i60601earth, I60601EarthR = @i60601earthr, I60601EarthN = @i60601earthn, I60601EarthNR = @i60601earthnr, "+
                                                                          "I60601Touch = @i60601touch, I60601TouchR = @i60601touchr, I60601TouchN = @i60601touchn, I60601TouchNR = @i60601touchnr, I60601TouchPE = @i60601touchpe, I60601TouchPER = @i60601touchper, "+
                                                                          "I60601Pat = @i60601pat, I60601PatR = @i60601patr, I60601PatN = @i60601patn, I60601PatNR = @i60601patnr, I60601PatPE = @i60601patpe, I60601PatPER = @i60601patper, "+
                                                                          "I60601MAP1 = @i60601map1, I60601MAP1R = @i60601map1r, I60601MAP2 = @i60601map2, I60601MAP2R = @i60601map2r, "+
                                                                          "MeasName1 = @measname1, MeasName2 = @measname2, MeasName3 = @measname3, MeasName4 = @measname4, MeasName5 = @measname5, " +
                                                                          "MeasValue1 = @measvalue1, MeasValue2 = @measvalue2, MeasValue3 = @measvalue3, MeasValue4 = @measvalue4, MeasValue5 = @measvalue5 " +
                                                                          "WHERE Id = @id", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@id", m.Id));
            // Date is stored without its time part. The time of day has its own Time column.
            cmd.Parameters.Add(new SqlCeParameter("@date", m.Date.Date));
            cmd.Parameters.Add(new SqlCeParameter("@time", m.Time));
            cmd.Parameters.Add(new SqlCeParameter("@resulttotal", m.ResultTotal));
            cmd.Parameters.Add(new SqlCeParameter("@resultvisual", m.ResultVisual));
            cmd.Parameters.Add(new SqlCeParameter("@resultfunct", m.ResultFunct));
            cmd.Parameters.Add(new SqlCeParameter("@resultmeas", m.ResultMeas));
            // String fields are cut to their column limits: 50 for keys, names and contact data,
            // 1000 for the note and DevNext, and 20 for measured values. InsertMereni uses the
            // same limits.
            cmd.Parameters.Add(new SqlCeParameter("@sortingkey", m.SortingKey.Substring(0, Math.Min(m.SortingKey.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@note", m.Note.Substring(0, Math.Min(m.Note.Length, 1000))));
            cmd.Parameters.Add(new SqlCeParameter("@techname", m.TechName.Substring(0, Math.Min(m.TechName.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@techsurname", m.TechSurname.Substring(0, Math.Min(m.TechSurname.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@techlicence", m.TechLicence.Substring(0, Math.Min(m.TechLicence.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@techphone", m.TechPhone.Substring(0, Math.Min(m.TechPhone.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@techemail", m.TechEmail.Substring(0, Math.Min(m.TechEmail.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@devname", m.DevName.Substring(0, Math.Min(m.DevName.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@devserialnumber", m.DevSerialNumber.Substring(0, Math.Min(m.DevSerialNumber.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@devcalibration", m.DevCalibration.Substring(0, Math.Min(m.DevCalibration.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@devvalidity", m.DevValidity.Substring(0, Math.Min(m.DevValidity.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@devnext", m.DevNext.Substring(0, Math.Min(m.DevNext.Length, 1000))));
            // Measured values are kept as text of up to 20 characters, so a value can be stored
            // with a prefix, as the second import layout does.
            cmd.Parameters.Add(new SqlCeParameter("@rpe", m.Rpe.Substring(0, Math.Min(m.Rpe.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@rpe10a", m.Rpe10A.Substring(0, Math.Min(m.Rpe10A.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@u10a", m.U10A.Substring(0, Math.Min(m.U10A.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idifeq", m.IdifEq.Substring(0, Math.Min(m.IdifEq.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idifeqr", m.IdifEqR.Substring(0, Math.Min(m.IdifEqR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idifeqpe", m.IdifEqPE.Substring(0, Math.Min(m.IdifEqPE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idifeqper", m.IdifEqPER.Substring(0, Math.Min(m.IdifEqPER.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idifext", m.IdifExt.Substring(0, Math.Min(m.IdifExt.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idiftouch", m.IdifTouch.Substring(0, Math.Min(m.IdifTouch.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idiftouchr", m.IdifTouchR.Substring(0, Math.Min(m.IdifTouchR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idireq", m.IdirEq.Substring(0, Math.Min(m.IdirEq.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idireqr", m.IdirEqR.Substring(0, Math.Min(m.IdirEqR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idireqpe", m.IdirEqPE.Substring(0, Math.Min(m.IdirEqPE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idireqper", m.IdirEqPER.Substring(0, Math.Min(m.IdirEqPER.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirext", m.IdirExt.Substring(0, Math.Min(m.IdirExt.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirtouch", m.IdirTouch.Substring(0, Math.Min(m.IdirTouch.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirtouchr", m.IdirTouchR.Substring(0, Math.Min(m.IdirTouchR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirpat", m.IdirPat.Substring(0, Math.Min(m.IdirPat.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirpatr", m.IdirPatR.Substring(0, Math.Min(m.IdirPatR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirpatb", m.IdirPatB.Substring(0, Math.Min(m.IdirPatB.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirw", m.IdirW.Substring(0, Math.Min(m.IdirW.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirwr", m.IdirWR.Substring(0, Math.Min(m.IdirWR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@ialteq", m.IaltEq.Substring(0, Math.Min(m.IaltEq.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@ialteqpe", m.IaltEqPE.Substring(0, Math.Min(m.IaltEqPE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@ialtpat", m.IaltPat.Substring(0, Math.Min(m.IaltPat.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_pe", m.RisoM_PE.Substring(0, Math.Min(m.RisoM_PE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risoap_pe", m.RisoAP_PE.Substring(0, Math.Min(m.RisoAP_PE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_ap", m.RisoM_AP.Substring(0, Math.Min(m.RisoM_AP.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_pe250", m.RisoM_PE250.Substring(0, Math.Min(m.RisoM_PE250.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risoap_pe250", m.RisoAP_PE250.Substring(0, Math.Min(m.RisoAP_PE250.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_ap250", m.RisoM_AP250.Substring(0, Math.Min(m.RisoM_AP250.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_pe100", m.RisoM_PE100.Substring(0, Math.Min(m.RisoM_PE100.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_w", m.RisoM_W.Substring(0, Math.Min(m.RisoM_W.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risow_pe", m.RisoW_PE.Substring(0, Math.Min(m.RisoW_PE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@ieq", m.IEq.Substring(0, Math.Min(m.IEq.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@ieqext", m.IEqExt.Substring(0, Math.Min(m.IEqExt.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@uline", m.Uline.Substring(0, Math.Min(m.Uline.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@p", m.P.Substring(0, Math.Min(m.P.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@s", m.S.Substring(0, Math.Min(m.S.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@pext", m.PExt.Substring(0, Math.Min(m.PExt.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@sext", m.SExt.Substring(0, Math.Min(m.SExt.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@u", m.U.Substring(0, Math.Min(m.U.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@uo_vrms", m.Uo_Vrms.Substring(0, Math.Min(m.Uo_Vrms.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@uo_vpp", m.Uo_Vpp.Substring(0, Math.Min(m.Uo_Vpp.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601earth", m.I60601Earth.Substring(0, Math.Min(m.I60601Earth.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601earthr", m.I60601EarthR.Substring(0, Math.Min(m.I60601EarthR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601earthn", m.I60601EarthN.Substring(0, Math.Min(m.I60601EarthN.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601earthnr", m.I60601EarthNR.Substring(0, Math.Min(m.I60601EarthNR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touch", m.I60601Touch.Substring(0, Math.Min(m.I60601Touch.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touchr", m.I60601TouchR.Substring(0, Math.Min(m.I60601TouchR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touchn", m.I60601TouchN.Substring(0, Math.Min(m.I60601TouchN.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touchnr", m.I60601TouchNR.Substring(0, Math.Min(m.I60601TouchNR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touchpe", m.I60601TouchPE.Substring(0, Math.Min(m.I60601TouchPE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touchper", m.I60601TouchPER.Substring(0, Math.Min(m.I60601TouchPER.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601pat", m.I60601Pat.Substring(0, Math.Min(m.I60601Pat.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601patr", m.I60601PatR.Substring(0, Math.Min(m.I60601PatR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601patn", m.I60601PatN.Substring(0, Math.Min(m.I60601PatN.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601patnr", m.I60601PatNR.Substring(0, Math.Min(m.I60601PatNR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601patpe", m.I60601PatPE.Substring(0, Math.Min(m.I60601PatPE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601patper", m.I60601PatPER.Substring(0, Math.Min(m.I60601PatPER.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601map1", m.I60601MAP1.Substring(0, Math.Min(m.I60601MAP1.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601map1r", m.I60601MAP1R.Substring(0, Math.Min(m.I60601MAP1R.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601map2", m.I60601MAP2.Substring(0, Math.Min(m.I60601MAP2.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601map2r", m.I60601MAP2R.Substring(0, Math.Min(m.I60601MAP2R.Length, 20))));
            // The five custom measurement names are cut to 50 characters and their values below to
            // 20, the widths PrevodV1_2 gives these columns.
            cmd.Parameters.Add(new SqlCeParameter("@measname1", m.MeasName1.Substring(0, Math.Min(m.MeasName1.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measname2", m.MeasName2.Substring(0, Math.Min(m.MeasName2.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measname3", m.MeasName3.Substring(0, Math.Min(m.MeasName3.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measname4", m.MeasName4.Substring(0, Math.Min(m.MeasName4.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measname5", m.MeasName5.Substring(0, Math.Min(m.MeasName5.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measvalue1", m.MeasValue1.Substring(0, Math.Min(m.MeasValue1.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@measvalue2", m.MeasValue2.Substring(0, Math.Min(m.MeasValue2.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@measvalue3", m.MeasValue3.Substring(0, Math.Min(m.MeasValue3.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@measvalue4", m.MeasValue4.Substring(0, Math.Min(m.MeasValue4.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@measvalue5", m.MeasValue5.Substring(0, Math.Min(m.MeasValue5.Length, 20))));
            Write(cmd);
            // Always returns true. A failure shows up as an exception from Write.
            return true;
        }

        /// <summary>
        /// Delete umisteni
        /// </summary>
        /// <param name="id">Id umisteni</param>
        /// <returns>ok</returns>
        public bool DeleteUmisteni(int id)
        {
            // Removes only the TREE row with this Id. true is returned even when no row matched,
            // because Write only logs -1.
            SqlCeCommand cmd = new SqlCeCommand("DELETE FROM TREE WHERE (Id = @id)", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@id", id));
            Write(cmd);
            return (true);
        }

        /// <summary>
        /// Delete spotrebice
        /// </summary>
        /// <param name="id">Id spotrebice</param>
        /// <returns>ok</returns>
        public bool DeleteSpotrebic(int id)
        {
            // Removes the EQUIPMENT row with this Id and returns true whether or not a row
            // matched.
            SqlCeCommand cmd = new SqlCeCommand("DELETE FROM EQUIPMENT WHERE (Id = @id)", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@id", id));
            Write(cmd);
            return (true);
        }

        /// <summary>
        /// Delete mereni
        /// </summary>
        /// <param name="id">Id mereni</param>
        /// <returns>ok</returns>
        public bool DeleteMereni(int id)
        {
            // Removes the MEASUREMENT row with this Id and returns true whether or not a row
            // matched.
            SqlCeCommand cmd = new SqlCeCommand("DELETE FROM MEASUREMENT WHERE (Id = @id)", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@id", id));
            Write(cmd);
            return (true);
        }

        /// <summary>
        /// Insert umisteni
        /// </summary>
        /// <param name="u">Umisteni</param>
        public void InsertUmisteni(Umisteni u)
        {
            // The Id comes from the caller. This statement does not generate one, so a duplicate
            // Id fails in the engine if the column enforces uniqueness.
            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO TREE (Id, ParentID, Name, Note) " +
                                                                          "VALUES (@id, @parentid, @name, @note)", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@id", u.Id));
            cmd.Parameters.Add(new SqlCeParameter("@parentid", u.ParentId));
            cmd.Parameters.Add(new SqlCeParameter("@name", u.Name.Substring(0, Math.Min(u.Name.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@note", u.Note.Substring(0, Math.Min(u.Note.Length, 1000))));
            Write(cmd);
        }

        /// <summary>
        /// Insert spotrebice
        /// </summary>
        /// <param name="s">Spotrebic</param>
        public void InsertSpotrebic(Spotrebic s)
        {
            // An empty IdText is replaced on the caller's own object before the insert, so the
            // caller sees the new text afterwards.
            if (s.IdText.Length == 0)
            {
                // Seconds are written as two digits and milliseconds as three. A time of
                // 14:05:07.042 gives "EMPTY ID-07042", so the same text returns for inserts at the
                // same second and millisecond of different minutes.
                s.IdText = "EMPTY ID-" + DateTime.Now.Second.ToString("D2") + DateTime.Now.Millisecond.ToString("D3");
            }

            // The column list and the VALUES list must stay in the same order, because values are
            // matched by position. Each parameter is then bound by name below.
            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO EQUIPMENT (Id, ParentId, IdText, Name, SerialNumber, Inventory, Category, EquipType, Connection, MeasClass, MeasGroup, LastRev, NextRev, Interval, AutoRev, Result, Note, CableLen, SortingKey, CustName1, CustName2, CustName3, CustName4, CustName5,CustValue1, CustValue2, CustValue3, CustValue4, CustValue5, Archive, Sequence) " +
                                                                          "VALUES (@id, @parentid, @idtext, @name, @serialnumber, @inventory, @category, @equiptype, @connection, @measclass, @measgroup, @lastrev, @nextrev, @interval, @autorev, @result, @note, @cablelen, @sortingkey, @custname1, @custname2, @custname3, @custname4, @custname5, @custvalue1, @custvalue2, @custvalue3, @custvalue4, @custvalue5, @archive, @sequence)", Pripojeni);
            // Id comes from s, as in InsertUmisteni.
            cmd.Parameters.Add(new SqlCeParameter("@id", s.Id));
            cmd.Parameters.Add(new SqlCeParameter("@parentid", s.ParentId));
            // IdText is cut to 50 characters here before binding.
            cmd.Parameters.Add(new SqlCeParameter("@idtext", s.IdText.Substring(0, Math.Min(s.IdText.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@name", s.Name.Substring(0, Math.Min(s.Name.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@serialnumber", s.SerialNumber.Substring(0, Math.Min(s.SerialNumber.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@inventory", s.Inventory.Substring(0, Math.Min(s.Inventory.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@category", s.Category.Substring(0, Math.Min(s.Category.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@equiptype", s.EquipType.Substring(0, Math.Min(s.EquipType.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@connection", s.Connection.Substring(0, Math.Min(s.Connection.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measclass", s.MeasClass.Substring(0, Math.Min(s.MeasClass.Length, 10))));
            cmd.Parameters.Add(new SqlCeParameter("@measgroup", s.MeasGroup.Substring(0, Math.Min(s.MeasGroup.Length, 10))));
            cmd.Parameters.Add(new SqlCeParameter("@result", s.Result));
            // LastRev is stored as a date only, as in UpdateSpotrebic.
            cmd.Parameters.Add(new SqlCeParameter("@lastrev", s.LastRev.Date));
            // NextRev is taken from s.GetNextRevision at insert time, the same way UpdateSpotrebic
            // takes it on each save.
            cmd.Parameters.Add(new SqlCeParameter("@nextrev", s.GetNextRevision().Date));
            cmd.Parameters.Add(new SqlCeParameter("@interval", s.Interval));
            cmd.Parameters.Add(new SqlCeParameter("@autorev", s.AutoRev));
            cmd.Parameters.Add(new SqlCeParameter("@cablelen", s.CableLen));
            cmd.Parameters.Add(new SqlCeParameter("@sortingkey", s.SortingKey.Substring(0, Math.Min(s.SortingKey.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@note", s.Note.Substring(0, Math.Min(s.Note.Length, 1000))));
            cmd.Parameters.Add(new SqlCeParameter("@custname1", s.CustName1.Substring(0, Math.Min(s.CustName1.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custname2", s.CustName2.Substring(0, Math.Min(s.CustName2.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custname3", s.CustName3.Substring(0, Math.Min(s.CustName3.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custname4", s.CustName4.Substring(0, Math.Min(s.CustName4.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custname5", s.CustName5.Substring(0, Math.Min(s.CustName5.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custvalue1", s.CustValue1.Substring(0, Math.Min(s.CustValue1.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custvalue2", s.CustValue2.Substring(0, Math.Min(s.CustValue2.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custvalue3", s.CustValue3.Substring(0, Math.Min(s.CustValue3.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custvalue4", s.CustValue4.Substring(0, Math.Min(s.CustValue4.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@custvalue5", s.CustValue5.Substring(0, Math.Min(s.CustValue5.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@archive", s.Archive));
            // Sequence is cut to 1000 characters and stored with any spaces it has;
            // UpdateSpotrebic removes them when the same row is saved later.
            cmd.Parameters.Add(new SqlCeParameter("@sequence", s.Sequence.Substring(0, Math.Min(s.Sequence.Length, 1000))));
            Write(cmd);
        }

        /// <summary>
        /// Insert mereni
        /// </summary>
        /// <param name="m">Mereni</param>
        public bool InsertMereni(Mereni m)
        {
            // The column list and the VALUES list must stay in the same order, because values are
            // matched by position. Every @ name is then bound once below.
            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO MEASUREMENT (Id, ParentId, Date, Time, ResultTotal, ResultVisual, ResultFunct, ResultMeas, SortingKey, Note, TechName, TechSurname, TechLicence, TechPhone, TechEmail," +
                                                                                                                                    "DevName, DevSerialNumber, DevCalibration, DevValidity, DevNext," +
                                                                                                                                    "Rpe, Rpe10A, U10A," +
                                                                                                                                    "IdifEq, IdifEqR, IdifEqPE, IdifEqPER, IdifExt, IdifTouch, IdifTouchR," +
                                                                                                                                    "IdirEq, IdirEqR, IdirEqPE, IdirEqPER, IdirExt, IdirTouch, IdirTouchR, IdirPat, IdirPatR, IdirPatB, IdirW, IdirWR," +
                                                                                                                                    "IaltEq, IaltEqPE, IaltPat," +
                                                                                                                                    "RisoM_PE, RisoAP_PE, RisoM_AP, RisoM_PE250, RisoAP_PE250, RisoM_AP250, RisoM_PE100, RisoM_W, RisoW_PE," +
                                                                                                                                    "IEq, IEqExt, Uline, P, S, PExt, SExt, U, Uo_Vrms, Uo_Vpp, " +
                                                                                                                                    "I60601Earth, I60601EarthR, I60601EarthN, I60601EarthNR," +
                                                                                                                                    "I60601Touch, I60601TouchR, I60601TouchN, I60601TouchNR, I60601TouchPE, I60601TouchPER," +
                                                                                                                                    "I60601Pat, I60601PatR, I60601PatN, I60601PatNR, I60601PatPE, I60601PatPER," +
                                                                                                                                    "I60601MAP1, I60601MAP1R, I60601MAP2, I60601MAP2R," +
                                                                                                                                    "MeasName1, MeasName2, MeasName3, MeasName4, MeasName5,"+
                                                                                                                                    "MeasValue1, MeasValue2, MeasValue3, MeasValue4, MeasValue5)" +
                                                                          "VALUES (@id, @parentid, @date, @time, @resulttotal, @resultvisual, @resultfunct, @resultmeas, @sortingkey, @note, @techname, @techsurname,  @techlicence,  @techphone, @techemail," +
                                                                                    " @devname, @devserialnumber, @devcalibration, @devvalidity, @devnext," +
                                                                                    " @rpe, @rpe10a, @u10a," +
                                                                                    " @idifeq, @idifeqr, @idifeqpe, @idifeqper, @idifext, @idiftouch, @idiftouchr," +
                                                                                    " @idireq, @idireqr, @idireqpe, @idireqper, @idirext, @idirtouch, @idirtouchr, @idirpat, @idirpatr, @idirpatb, @idirw, @idirwr," +
                                                                                    " @ialteq, @ialteqpe, @ialtpat," +
                                                                                    " @risom_pe, @risoap_pe, @risom_ap, @risom_pe250, @risoap_pe250, @risom_ap250, @risom_pe100, @risom_w, @risow_pe," +
                                                                                    " @ieq, @ieqext, @uline, @p, @s, @pext, @sext, @u, @uo_vrms, @uo_vpp, " +
                                                                                    "@i60601earth, @i60601earthr, @i60601earthn, @i60601earthnr," +
                                                                                    "@i60601touch, @i60601touchr, @i60601touchn, @i60601touchnr, @i60601touchpe, @i60601touchper," +
                                                                                    "@i60601pat, @i60601patr, @i60601patn, @i60601patnr, @i60601patpe, @i60601patper," +
                                                                                    "@i60601map1, @i60601map1r, @i60601map2, @i60601map2r, " +
                                                                                    "@measname1, @measname2, @measname3, @measname4, @measname5,"+
                                                                                    "@measvalue1, @measvalue2, @measvalue3, @measvalue4, @measvalue5)", Pripojeni);
            // Id and ParentId come from m, so the caller supplies the measurement's own id and the
            // id of its equipment.
            cmd.Parameters.Add(new SqlCeParameter("@id", m.Id));
            cmd.Parameters.Add(new SqlCeParameter("@parentid", m.ParentId));
            cmd.Parameters.Add(new SqlCeParameter("@date", m.Date.Date));
            // Time is cut to 10 characters, the width of the nvarchar(10) column that PrevodV1_3
            // adds.
            cmd.Parameters.Add(new SqlCeParameter("@time", m.Time.Substring(0, Math.Min(m.Time.Length, 10))));
            cmd.Parameters.Add(new SqlCeParameter("@resulttotal", m.ResultTotal));
            cmd.Parameters.Add(new SqlCeParameter("@resultvisual", m.ResultVisual));
            cmd.Parameters.Add(new SqlCeParameter("@resultfunct", m.ResultFunct));
            cmd.Parameters.Add(new SqlCeParameter("@resultmeas", m.ResultMeas));
            cmd.Parameters.Add(new SqlCeParameter("@sortingkey", m.SortingKey.Substring(0, Math.Min(m.SortingKey.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@note", m.Note.Substring(0, Math.Min(m.Note.Length, 1000))));
            cmd.Parameters.Add(new SqlCeParameter("@techname", m.TechName.Substring(0, Math.Min(m.TechName.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@techsurname", m.TechSurname.Substring(0, Math.Min(m.TechSurname.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@techlicence", m.TechLicence.Substring(0, Math.Min(m.TechLicence.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@techphone", m.TechPhone.Substring(0, Math.Min(m.TechPhone.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@techemail", m.TechEmail.Substring(0, Math.Min(m.TechEmail.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@devname", m.DevName.Substring(0, Math.Min(m.DevName.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@devserialnumber", m.DevSerialNumber.Substring(0, Math.Min(m.DevSerialNumber.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@devcalibration", m.DevCalibration.Substring(0, Math.Min(m.DevCalibration.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@devvalidity", m.DevValidity.Substring(0, Math.Min(m.DevValidity.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@devnext", m.DevNext.Substring(0, Math.Min(m.DevNext.Length, 1000))));
            cmd.Parameters.Add(new SqlCeParameter("@rpe", m.Rpe.Substring(0, Math.Min(m.Rpe.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@rpe10a", m.Rpe10A.Substring(0, Math.Min(m.Rpe10A.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@u10a", m.U10A.Substring(0, Math.Min(m.U10A.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idifeq", m.IdifEq.Substring(0, Math.Min(m.IdifEq.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idifeqr", m.IdifEqR.Substring(0, Math.Min(m.IdifEqR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idifeqpe", m.IdifEqPE.Substring(0, Math.Min(m.IdifEqPE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idifeqper", m.IdifEqPER.Substring(0, Math.Min(m.IdifEqPER.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idifext", m.IdifExt.Substring(0, Math.Min(m.IdifExt.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idiftouch", m.IdifTouch.Substring(0, Math.Min(m.IdifTouch.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idiftouchr", m.IdifTouchR.Substring(0, Math.Min(m.IdifTouchR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idireq", m.IdirEq.Substring(0, Math.Min(m.IdirEq.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idireqr", m.IdirEqR.Substring(0, Math.Min(m.IdirEqR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idireqpe", m.IdirEqPE.Substring(0, Math.Min(m.IdirEqPE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idireqper", m.IdirEqPER.Substring(0, Math.Min(m.IdirEqPER.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirext", m.IdirExt.Substring(0, Math.Min(m.IdirExt.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirtouch", m.IdirTouch.Substring(0, Math.Min(m.IdirTouch.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirtouchr", m.IdirTouchR.Substring(0, Math.Min(m.IdirTouchR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirpat", m.IdirPat.Substring(0, Math.Min(m.IdirPat.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirpatr", m.IdirPatR.Substring(0, Math.Min(m.IdirPatR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirpatb", m.IdirPatB.Substring(0, Math.Min(m.IdirPatB.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirw", m.IdirW.Substring(0, Math.Min(m.IdirW.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@idirwr", m.IdirWR.Substring(0, Math.Min(m.IdirWR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@ialteq", m.IaltEq.Substring(0, Math.Min(m.IaltEq.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@ialteqpe", m.IaltEqPE.Substring(0, Math.Min(m.IaltEqPE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@ialtpat", m.IaltPat.Substring(0, Math.Min(m.IaltPat.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_pe", m.RisoM_PE.Substring(0, Math.Min(m.RisoM_PE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risoap_pe", m.RisoAP_PE.Substring(0, Math.Min(m.RisoAP_PE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_ap", m.RisoM_AP.Substring(0, Math.Min(m.RisoM_AP.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_pe250", m.RisoM_PE250.Substring(0, Math.Min(m.RisoM_PE250.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risoap_pe250", m.RisoAP_PE250.Substring(0, Math.Min(m.RisoAP_PE250.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_ap250", m.RisoM_AP250.Substring(0, Math.Min(m.RisoM_AP250.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_pe100", m.RisoM_PE100.Substring(0, Math.Min(m.RisoM_PE100.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risom_w", m.RisoM_W.Substring(0, Math.Min(m.RisoM_W.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@risow_pe", m.RisoW_PE.Substring(0, Math.Min(m.RisoW_PE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@ieq", m.IEq.Substring(0, Math.Min(m.IEq.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@ieqext", m.IEqExt.Substring(0, Math.Min(m.IEqExt.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@uline", m.Uline.Substring(0, Math.Min(m.Uline.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@p", m.P.Substring(0, Math.Min(m.P.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@s", m.S.Substring(0, Math.Min(m.S.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@pext", m.PExt.Substring(0, Math.Min(m.PExt.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@sext", m.SExt.Substring(0, Math.Min(m.SExt.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@u", m.U.Substring(0, Math.Min(m.U.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@uo_vrms", m.Uo_Vrms.Substring(0, Math.Min(m.Uo_Vrms.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@uo_vpp", m.Uo_Vpp.Substring(0, Math.Min(m.Uo_Vpp.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601earth", m.I60601Earth.Substring(0, Math.Min(m.I60601Earth.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601earthr", m.I60601EarthR.Substring(0, Math.Min(m.I60601EarthR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601earthn", m.I60601EarthN.Substring(0, Math.Min(m.I60601EarthN.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601earthnr", m.I60601EarthNR.Substring(0, Math.Min(m.I60601EarthNR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touch", m.I60601Touch.Substring(0, Math.Min(m.I60601Touch.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touchr", m.I60601TouchR.Substring(0, Math.Min(m.I60601TouchR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touchn", m.I60601TouchN.Substring(0, Math.Min(m.I60601TouchN.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touchnr", m.I60601TouchNR.Substring(0, Math.Min(m.I60601TouchNR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touchpe", m.I60601TouchPE.Substring(0, Math.Min(m.I60601TouchPE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601touchper", m.I60601TouchPER.Substring(0, Math.Min(m.I60601TouchPER.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601pat", m.I60601Pat.Substring(0, Math.Min(m.I60601Pat.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601patr", m.I60601PatR.Substring(0, Math.Min(m.I60601PatR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601patn", m.I60601PatN.Substring(0, Math.Min(m.I60601PatN.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601patnr", m.I60601PatNR.Substring(0, Math.Min(m.I60601PatNR.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601patpe", m.I60601PatPE.Substring(0, Math.Min(m.I60601PatPE.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601patper", m.I60601PatPER.Substring(0, Math.Min(m.I60601PatPER.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601map1", m.I60601MAP1.Substring(0, Math.Min(m.I60601MAP1.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601map1r", m.I60601MAP1R.Substring(0, Math.Min(m.I60601MAP1R.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601map2", m.I60601MAP2.Substring(0, Math.Min(m.I60601MAP2.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@i60601map2r", m.I60601MAP2R.Substring(0, Math.Min(m.I60601MAP2R.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@measname1", m.MeasName1.Substring(0, Math.Min(m.MeasName1.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measname2", m.MeasName2.Substring(0, Math.Min(m.MeasName2.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measname3", m.MeasName3.Substring(0, Math.Min(m.MeasName3.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measname4", m.MeasName4.Substring(0, Math.Min(m.MeasName4.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measname5", m.MeasName5.Substring(0, Math.Min(m.MeasName5.Length, 50))));
            cmd.Parameters.Add(new SqlCeParameter("@measvalue1", m.MeasValue1.Substring(0, Math.Min(m.MeasValue1.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@measvalue2", m.MeasValue2.Substring(0, Math.Min(m.MeasValue2.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@measvalue3", m.MeasValue3.Substring(0, Math.Min(m.MeasValue3.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@measvalue4", m.MeasValue4.Substring(0, Math.Min(m.MeasValue4.Length, 20))));
            cmd.Parameters.Add(new SqlCeParameter("@measvalue5", m.MeasValue5.Substring(0, Math.Min(m.MeasValue5.Length, 20))));
            Write(cmd);
            // Returns true unless Write throws.
            return true;
        }

        /// <summary>
        /// Updatuje zda je spotrebic schvalen nebo zamitnut dle uspesnosti jeho posledni zkousky
        /// </summary>
        /// <param name="idSpotrebice">Id spotrebice</param>
        /// <returns></returns>
        public bool ZmenaHodnoceniSpotrebicePodleMereni(int idSpotrebice)
        {
            // ToList runs the measurement query now, before SelectSpotrebicId replaces DT. The
            // list is in Date order, so Last is the latest measurement.
            IEnumerable<Mereni> kol = SelectMereniParent(idSpotrebice).ToList();
            // The equipment must exist, or Rows[0] throws inside SelectSpotrebicId.
            Spotrebic s = SelectSpotrebicId(idSpotrebice);

            // With no measurements the equipment gets Result 2 and a fixed early LastRev.
            // Otherwise both come from the last measurement, so measurements on two days give the
            // later day's ResultTotal and Date.
            if (kol.Count() == 0) { s.Result = 2; s.LastRev = new DateTime(1970,1,1); }
            else { s.Result = kol.Last().ResultTotal; s.LastRev = kol.Last().Date; }

            // false skips the IdText check, since only Result and LastRev changed. The whole row
            // is saved, so NextRev is written again from GetNextRevision.
            UpdateSpotrebic(s, false);
            return (true);
        }

        /// <summary>
        /// Selectuje spotrebic dle parametru
        /// </summary>
        /// <param name="text">Hledany text</param>
        /// <param name="parametr">Typ vyhledavani</param>
        /// <returns>Udaje spotrebice</returns>
        public Spotrebic SearchSpotrebic(string text, string parametr)
        {
            SqlCeCommand cmd;
            // parametr picks the column to search. Any other value, including null, falls to the
            // default and searches IdText.
            switch (parametr)
            {
                case "inventory":
                    cmd = new SqlCeCommand("SELECT * FROM EQUIPMENT WHERE Inventory LIKE @text", Pripojeni);
                    break;
                case "serial":
                    cmd = new SqlCeCommand("SELECT * FROM EQUIPMENT WHERE SerialNumber LIKE @text", Pripojeni);
                    break;
                case "sortingkey":
                    cmd = new SqlCeCommand("SELECT * FROM EQUIPMENT WHERE SortingKey LIKE @text", Pripojeni);
                    break;
                default:
                    cmd = new SqlCeCommand("SELECT * FROM EQUIPMENT WHERE IdText LIKE @text", Pripojeni);
                    break;
            }

            // text is a LIKE pattern. Without wildcards it matches only the whole value.
            cmd.Parameters.Add(new SqlCeParameter("@text", text));
            Read(cmd);

            // With several matches the first one in engine order wins, because no ORDER BY is
            // given.
            if (DT.Rows.Count > 0)
            {
                return new Spotrebic(DT.Rows[0]);
            }
            else
            {
                // No match returns null instead of throwing, unlike SelectSpotrebicId.
                return (null);
            }
        }

        /// <summary>
        /// Vytvoreni DataRow pro export
        /// </summary>
        /// <param name="mereniId">Seznam idMereni ktere se casti exportuji</param>
        /// <param name="spotrebicBezZkouskyId">Seznam idSpotrebic ktere se neprovedli</param>
        /// <returns>DataRow</returns>
        public IEnumerable<DataRow> ExportZaznamSpotrMer(List<int> mereniId, List<int> spotrebicBezZkouskyId)
        {
            // This select list is shared by both phases. It holds equipment columns, stored Tree
            // columns, measurement columns, and result codes turned into text by CASE. A code that
            // matches no WHEN yields NULL, and the equipment Result has no N/A branch.
            string prikaz = "SELECT e.IdText, e.Name, e.SerialNumber, e.Inventory, e.Category, e.EquipType, e.Connection, e.MeasClass, e.MeasGroup, e.CableLen, e.LastRev, e.NextRev, e.Interval, e.AutoRev, " +
                                 "CASE WHEN e.Result = " + (int)MeasState.Nevyhovuje + " THEN 'Failed' WHEN e.Result = " + (int)MeasState.Vyhovuje + " THEN 'Passed' END AS Result, e.Tree1, e.Tree2, e.Tree3, e.Tree4, e.Note, e.SortingKey, e.CustName1, e.CustValue1, e.CustName2, e.CustValue2, e.CustName3, e.CustValue3, e.CustName4, e.CustValue4, e.CustName5, e.CustValue5, e.Archive, " +
                                 "m.Date, m.Time, " +
                                 "CASE WHEN m.ResultTotal = " + (int)MeasState.Nevyhovuje + " THEN 'Failed' WHEN m.ResultTotal = " + (int)MeasState.Vyhovuje + " THEN 'Passed' END AS ResultTotal, " +
                                 "CASE WHEN m.ResultVisual = " + (int)MeasState.Nevyhovuje + " THEN 'Failed' WHEN m.ResultVisual = " + (int)MeasState.Vyhovuje + " THEN 'Passed' WHEN m.ResultVisual = " + (int)MeasState.Neprovedeno + " THEN 'N/A' END AS ResultVisual, " +
                                 "CASE WHEN m.ResultFunct = " + (int)MeasState.Nevyhovuje + " THEN 'Failed' WHEN m.ResultFunct = " + (int)MeasState.Vyhovuje + " THEN 'Passed' WHEN m.ResultFunct = " + (int)MeasState.Neprovedeno + " THEN 'N/A' END AS ResultFunct, " +
                                 "CASE WHEN m.ResultMeas = " + (int)MeasState.Nevyhovuje + " THEN 'Failed' WHEN m.ResultMeas = " + (int)MeasState.Vyhovuje + " THEN 'Passed' WHEN m.ResultMeas = " + (int)MeasState.Neprovedeno + " THEN 'N/A' END AS ResultMeas, " +
                                 "m.TechName, m.TechSurname, m.TechLicence, m.TechPhone, m.TechEmail, " +
                                 "m.DevName, m.DevSerialNumber, m.DevCalibration, m.DevValidity, m.DevNext, " +
                                 "m.Rpe, m.Rpe10A, m.U10A, " +
                                 "m.IdifEq, m.IdifEqR, m.IdifEqPE, m.IdifEqPER, m.IdifExt, m.IdifTouch, m.IdifTouchR, " +
                                 "m.IdirEq, m.IdirEqR, m.IdirEqPE, m.IdirEqPER, m.IdirExt, m.IdirTouch, m.IdirTouchR, m.IdirPat, m.IdirPatR, m.IdirPatB, m.IdirW, m.IdirWR, " +
                                 "m.IaltEq, m.IaltEqPE, m.IaltPat, " +
                                 "m.RisoM_PE, m.RisoAP_PE, m.RisoM_AP, m.RisoM_PE250, m.RisoAP_PE250, m.RisoM_AP250, m.RisoM_PE100, m.RisoM_W, m.RisoW_PE, " +
                                 "m.IEq, m.IEqExt, m.Uline, m.P, m.PExt, m.S, m.SExt, m.U, m.Uo_Vrms, m.Uo_Vpp, " +
                                 "m.I60601Earth, m.I60601EarthR, m.I60601EarthN, m.I60601EarthNR, m.I60601Touch, m.I60601TouchR, m.I60601TouchN, m.I60601TouchNR, m.I60601TouchPE, m.I60601TouchPER, m.I60601Pat, m.I60601PatR, m.I60601PatN, m.I60601PatNR, m.I60601PatPE, m.I60601PatPER, m.I60601MAP1, m.I60601MAP1R, m.I60601MAP2, m.I60601MAP2R," +
                                 "m.MeasName1, m.MeasValue1, m.MeasName2, m.MeasValue2, m.MeasName3, m.MeasValue3, m.MeasName4, m.MeasValue4, m.MeasName5, m.MeasValue5, " +
                                 "m.SortingKey AS MeasSortingKey, m.Note AS MeasNote, " +
                                 "e.Sequence ";
            // Phase one returns the chosen measurements together with their equipment, batched by
            // measurement Id.
            int totalCnt = 0;
            while (mereniId.Count > 0)
            {
                StringBuilder sbKomprese = new StringBuilder();
                for (int cnt = 0; cnt < 100; cnt++)
                {
                    sbKomprese.Append(',').Append(mereniId[totalCnt].ToString());
                    if (++totalCnt == mereniId.Count) { break; }
                }
                sbKomprese = sbKomprese.Remove(0, 1);
                // INNER JOIN leaves out any measurement without matching equipment. ORDER BY sorts
                // within each batch only, so across batches the output is not in one overall
                // order.
                SqlCeCommand cmd = new SqlCeCommand(prikaz +
                                                                              "FROM EQUIPMENT AS e INNER JOIN MEASUREMENT AS m ON (e.Id = m.ParentId) " +
                                                                              "WHERE m.Id IN (" + sbKomprese.ToString() + ") " +
                                                                              "ORDER BY e.IdText, m.Date", Pripojeni);
                Read(cmd);
                foreach (DataRow dr in DT.Rows)
                {
                    // Each yielded row belongs to the current DT table, which is disposed and
                    // replaced when the next batch is read.
                    yield return (dr);
                }
                if (totalCnt == mereniId.Count) { break; }
            }

            // Phase two resets the counter for the second list. An empty list yields no more rows.
            totalCnt = 0;
            while (spotrebicBezZkouskyId.Count > 0)
            {
                StringBuilder sbKomprese = new StringBuilder();
                for (int cnt = 0; cnt < 100; cnt++)
                {
                    sbKomprese.Append(',').Append(spotrebicBezZkouskyId[totalCnt].ToString());
                    if (++totalCnt == spotrebicBezZkouskyId.Count) { break; }
                }
                sbKomprese = sbKomprese.Remove(0, 1);
                // Each listed equipment is returned with all of its measurements, or once with
                // NULL measurement columns when it has none. UNION merges both halves and drops
                // rows found in both, and the final ORDER BY sorts the combined result.
                SqlCeCommand cmd = new SqlCeCommand(prikaz +
                                                                              "FROM EQUIPMENT AS e LEFT OUTER JOIN MEASUREMENT AS m ON e.Id = m.ParentId " +
                                                                              "WHERE e.Id IN (" + sbKomprese.ToString() + ")" +
                                                                              "UNION " +
                                                                              prikaz +
                                                                              "FROM EQUIPMENT AS e RIGHT OUTER JOIN MEASUREMENT AS m ON e.Id = m.ParentId " +
                                                                              "WHERE e.Id IN (" + sbKomprese.ToString() + ")" +
                                                                              "ORDER BY e.IdText, m.Date", Pripojeni);

                Read(cmd);
                foreach (DataRow dr in DT.Rows)
                {
                    // Every row of this phase is marked Failed, whatever result is stored for the
                    // equipment. This changes only the in-memory row.
                    dr["Result"] = "Failed";
                    yield return (dr);
                }
                if (totalCnt == spotrebicBezZkouskyId.Count) { break; }
            }
        }

        /// <summary>
        /// Selectuje zakazniky rbk databaze
        /// </summary>
        /// <returns>Vyctovy soupis</returns>
        public List<string> SelectZakaznikRBK()
        {
            // Reads the customer table of the first import layout, sorted by zakIDText.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM ZAKAZNIK ORDER BY zakIDText", Pripojeni);
            Read(cmd);
            List<string> temp = new List<string>();
            foreach (DataRow dr in DT.Rows)
            {
                // Each entry reads "IdText (Firma)". Its position in the list is the index that
                // SelectZakaznikRBK(int) expects.
                temp.Add((string.Format("{0} ({1})", dr["zakIDText"], dr["zakFirma"])));
            }
            return temp;
        }

        /// <summary>
        /// Selectuje konkretniho zakaznika rbk databaze
        /// </summary>
        /// <param name="Idx">Idx zakaznika </param>
        /// <returns>Konkretni zakaznik</returns>
        public Zakaznik SelectZakaznikRBK(int Idx)
        {
            // Runs the same query with the same ORDER BY, so an Idx taken from the list above
            // points at the same customer. Rows that share a zakIDText have no fixed order between
            // them.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM ZAKAZNIK ORDER BY zakIDText", Pripojeni);
            Read(cmd);

            // An Idx outside the row range throws.
            DataRow dr = DT.Rows[Idx];
            // A new Zakaznik is filled field by field from the first layout's column names.
            // Country is not set here.
            Zakaznik temp = new Zakaznik();
            temp.Id = (int)dr["zakId"];
            temp.Company = dr["zakFirma"].ToString();
            temp.Street = dr["zakUlice"].ToString();
            temp.City = dr["zakMesto"].ToString();
            temp.PostCode = dr["zakPsc"].ToString();
            temp.Identifier = dr["zakIco"].ToString();
            temp.VatId = dr["zakDic"].ToString();
            temp.Name = dr["zakJmeno"].ToString();
            temp.Surname = dr["zakPrijmeni"].ToString();
            // The five phone columns are joined with single spaces, so empty ones leave extra
            // spaces. With only the first two filled, "A" and "B" give "A B" followed by three
            // spaces.
            temp.Phone = dr["zakTel1"].ToString() + " " + dr["zakTel2"].ToString() + " " + dr["zakTel3"].ToString() + " " + dr["zakTel4"].ToString() + " " + dr["zakTel5"].ToString();
            temp.Fax = dr["zakFax"].ToString();
            // The three email columns are joined the same way, leaving spaces where a column is
            // empty.
            temp.Email = dr["zakEmail1"].ToString() + " " + dr["zakEmail2"].ToString() + " " + dr["zakEmail3"].ToString();
            temp.Note = dr["zakPozn"].ToString();
            return temp;
        }

        /// <summary>
        /// Selectuje vsechna umisteni z rbk databaze
        /// </summary>
        /// <param name="CustId">Id zakaznika</param>
        /// <returns>Kolekce umisteni</returns>
        public IEnumerable<Umisteni> SelectUmisteniRBK(int CustId)
        {
            // Returns the tree nodes of one customer from the STROM table, without sorting.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM STROM WHERE treeZakaznikID = @custid", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@custid", CustId));
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                Umisteni temp = new Umisteni();
                temp.Id = (int)dr["treeID"];
                // treeParID must be a non-NULL int, because DBNull fails the unboxing.
                temp.ParentId = (int)dr["treeParID"];
                temp.Name = dr["treeText"].ToString();
                temp.Note = dr["treePozn"].ToString();
                yield return temp;
            }
        }

        /// <summary>
        /// Selectuje vsechny spotrebice z rbk databaze
        /// </summary>
        /// <param name="parentId">Id umisteni</param>
        /// <returns>Kolekce spotrebic</returns>
        public IEnumerable<Spotrebic> SelectSpotrebicRBK(int parentId)
        {
            // The procedure table is read first into a lookup list, because the equipment query
            // below replaces DT.
            SqlCeCommand cmd2 = new SqlCeCommand("SELECT * FROM POSTUPY", Pripojeni);
            Read(cmd2);
            List<string> seznamPostupu = new List<string>();
            // Slots 0 to 255 start empty, so a procedure id with no POSTUPY row maps to an empty
            // sequence.
            for (int i = 0; i < 256; i++)
            {
                seznamPostupu.Add("");
            }

            foreach (DataRow dr in DT.Rows)
            {
                StringBuilder sb = new StringBuilder();
                // Each set bit adds one token in a fixed order. A mask of 4 + 32 + 65536 gives
                // ",Rpe,RisoM_PE,IEq". Bits with no branch, such as 1, 2 and 2048, add nothing.
                int Flag = (int)dr["posSeqMask"];
                if ((Flag & 4) != 0) { sb.Append(",Rpe"); }
                if ((Flag & 8) != 0) { sb.Append(",Rpe10A"); }
                if ((Flag & 16) != 0) { sb.Append(",U10A"); }
                if ((Flag & 32) != 0) { sb.Append(",RisoM_PE"); }
                if ((Flag & 64) != 0) { sb.Append(",IaltEq"); }
                if ((Flag & 128) != 0) { sb.Append(",IdirEq"); }
                if ((Flag & 256) != 0) { sb.Append(",IdirEqR"); }
                if ((Flag & 512) != 0) { sb.Append(",IdifEq"); }
                if ((Flag & 1024) != 0) { sb.Append(",IdifEqR"); }
                if ((Flag & 4096) != 0) { sb.Append(",IdirTouch"); }
                if ((Flag & 8192) != 0) { sb.Append(",IdifTouch"); }
                if ((Flag & 16384) != 0) { sb.Append(",IdirExt"); }
                if ((Flag & 32768) != 0) { sb.Append(",IdifExt"); }
                if ((Flag & 65536) != 0) { sb.Append(",IEq"); }
                // This one bit adds two tokens, P and S.
                if ((Flag & 131072) != 0) { sb.Append(",P,S"); }
                // Removes the leading comma. A mask with no mapped bit leaves the text empty.
                if (sb.Length > 0) { sb = sb.Remove(0, 1); }
                // RemoveAt followed by Insert at the same index replaces slot posID. A posID
                // outside 0 to 255 throws ArgumentOutOfRangeException.
                seznamPostupu.RemoveAt(int.Parse(dr["posID"].ToString()));
                seznamPostupu.Insert(int.Parse(dr["posID"].ToString()), sb.ToString());
            }

            // Reads the equipment of one node from SPOTREBIC. From here DT holds these rows and no
            // longer the procedures.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM SPOTREBIC WHERE spoStromID = @parentid", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@parentid", parentId));
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                Spotrebic temp = new Spotrebic();
                temp.Id = (int)dr["spoId"];
                // ParentId is taken from the argument rather than from the row.
                temp.ParentId = parentId;
                temp.IdText = dr["spoIdText"].ToString();
                // Name combines the name and kind columns as "name, kind".
                temp.Name = string.Format("{0}, {1}", dr["spoNazev"].ToString(), dr["spoDruh"].ToString());
                temp.SerialNumber = dr["spoVyrcislo"].ToString();
                temp.Inventory = dr["spoInvertar"].ToString();
                temp.MeasClass = dr["spoTrida"].ToString();
                temp.MeasGroup = dr["spoSkupina"].ToString();
                // A value that does not parse with the current culture leaves Interval at 0.
                decimal.TryParse(dr["spoInterval"].ToString(), out temp.Interval);
                // Intervals above 99 are capped at 99.
                if (temp.Interval > 99) { temp.Interval = 99; }
                // The unit "m" is removed and a comma is turned into a dot before parsing with the
                // invariant culture, so "1.5m" and "1,5m" are read as 1.5 whatever the current
                // culture. A parse failure leaves 0, and the result is capped at 99.
                decimal.TryParse(dr["spoDelkasnury"].ToString().Replace("m", "").Replace(',', '.'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out temp.CableLen);
                if (temp.CableLen > 99) { temp.CableLen = 99; }
                // Every equipment imported from this layout gets AutoRev true.
                temp.AutoRev = true;
                temp.Note = dr["spoPozn"].ToString();
                // spoArchiv must be a non-NULL bool for this unboxing.
                temp.Archive = (bool)dr["spoArchiv"];

                // spoPostupID selects the sequence built above. It must parse as an int from 0 to
                // 255, or the lookup throws.
                temp.Sequence = seznamPostupu[int.Parse(dr["spoPostupID"].ToString())];

                // Four custom name slots get labels from Texty and their values from the row. Slot
                // 5 is left unset.
                temp.CustName1 = Texty.StrRokVyroby;
                temp.CustName2 = Texty.StrJmenovityProud;
                temp.CustName3 = Texty.StrJmenoviteNapeti;
                temp.CustName4 = Texty.StrJmenovityPrikon;
                temp.CustValue1 = dr["spoRokvyr"].ToString();
                temp.CustValue2 = dr["spoJmi"].ToString();
                temp.CustValue3 = dr["spoJmu"].ToString();
                temp.CustValue4 = dr["spoJmp"].ToString();

                yield return temp;
            }
        }

        /// <summary>
        /// Selectuje mereni z rbk databaze
        /// </summary>
        /// <param name="ParentId">Id spotrebice</param>
        /// <returns>Kolekce mereni</returns>
        public IEnumerable<Mereni> SelectMereniRBK(int ParentId)
        {
            // INNER JOINs to the supplier, technician and instrument tables mean that a
            // measurement without a match in any of them is not returned. merSerNo is joined to
            // prisID.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM MERENI AS m INNER JOIN DODAVATEL AS d ON (m.merDodavatelID = d.dodID) INNER JOIN TECHNIK As t ON (m.merTechnikID = t.techID) INNER JOIN PRISTROJ AS p ON (m.merSerNo = p.prisID) WHERE m.merSpotrebicID = @parentid", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@parentid", ParentId));
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                Mereni temp = new Mereni();
                temp.Id = (int)dr["merId"];
                temp.ParentId = ParentId;
                // DateTime.TryParse uses the current culture. An empty or unparsable value falls
                // back to a fixed early date.
                if (!DateTime.TryParse(dr["merDatmer"].ToString(), out temp.Date)) { temp.Date = new DateTime(1970, 1, 1); }
                // The four note columns are joined with two spaces between each.
                temp.Note = dr["merPozn1"].ToString() + "  " + dr["merPozn2"].ToString() + "  " + dr["merPozn3"].ToString() + "  " + dr["merPozn4"].ToString();
                temp.TechName = dr["techJmeno"].ToString();
                temp.TechSurname = dr["techPrijmeni"].ToString();
                temp.TechLicence = dr["techEvCislo"].ToString();
                temp.DevName = dr["prisTyp"].ToString();
                temp.DevSerialNumber = dr["prisSerNo"].ToString();
                temp.DevCalibration = dr["prisCalNo"].ToString();
                temp.DevValidity = dr["prisCalExp"].ToString();

                // A done flag of "False" gives 2. Otherwise the OK flag gives 1 or 0. A NULL done
                // flag reads as an empty string, not "False", so it falls through to the OK flag,
                // whose cast then needs a non-NULL bool.
                if (dr["merDone1"].ToString() == "False") { temp.ResultMeas = 2; }
                else if (((bool)dr["merOk1"])) { temp.ResultMeas = 1; }
                else { temp.ResultMeas = 0; }

                // Same three-way mapping as above, for the second pair of flags into ResultVisual.
                if (dr["merDone2"].ToString() == "False") { temp.ResultVisual = 2; }
                else if (((bool)dr["merOk2"])) { temp.ResultVisual = 1; }
                else { temp.ResultVisual = 0; }

                // Same three-way mapping as above, for the third pair of flags into ResultFunct.
                if (dr["merDone3"].ToString() == "False") { temp.ResultFunct = 2; }
                else if (((bool)dr["merOk3"])) { temp.ResultFunct = 1; }
                else { temp.ResultFunct = 0; }

                // ResultTotal comes from merOk4 alone, with no value 2 case.
                if (((bool)dr["merOk4"])) { temp.ResultTotal = 1; }
                else { temp.ResultTotal = 0; }

                // The external flag decides whether the two power readings go to P and S or to
                // PExt and SExt. A NULL flag reads as an empty string and takes the external
                // branch.
                if (dr["merPExt"].ToString() == "False") { temp.P = dr["merPC"].ToString(); temp.S = dr["merPZ"].ToString(); }
                else { temp.PExt = dr["merPC"].ToString(); temp.SExt = dr["merPZ"].ToString(); }
                // The same flag pattern routes the Ipe reading to IdirEq or IdirExt.
                if (dr["merIpeExt"].ToString() == "False") { temp.IdirEq = dr["merIpe"].ToString(); }
                else { temp.IdirExt = dr["merIpe"].ToString(); }
                // The same flag pattern routes the Iroz reading to IdifEq or IdifExt.
                if (dr["merIrozExt"].ToString() == "False") { temp.IdifEq = dr["merIroz"].ToString(); }
                else { temp.IdifExt = dr["merIroz"].ToString(); }
                // A merFlagUriso of "100" or "250" sends the insulation reading to the matching
                // field. Any other value, including NULL, sends it to RisoM_PE.
                switch (dr["merFlagUriso"].ToString())
                {
                    case "100":
                        temp.RisoM_PE100 = dr["merRizol"].ToString();
                        break;
                    case "250":
                        temp.RisoM_PE250 = dr["merRizol"].ToString();
                        break;
                    default:
                        temp.RisoM_PE = dr["merRizol"].ToString();
                        break;
                }
                // The remaining readings map one to one and are copied as text, as returned by
                // ToString.
                temp.Rpe = dr["merRp"].ToString();
                temp.Rpe10A = dr["merRp10a"].ToString();
                temp.U10A = dr["merDu10a"].ToString();
                temp.IaltEq = dr["merIna"].ToString();
                temp.IdirEqR = dr["merIpeInv"].ToString();
                temp.IdirTouch = dr["merIpeDotyk"].ToString();
                temp.IdifEqR = dr["merIrozInv"].ToString();
                temp.IdifTouch = dr["merIrozDotyk"].ToString();
                temp.IEqExt = dr["merIP"].ToString();
                yield return temp;
            }
        }

        /// <summary>
        /// Selectuje zakazniky rbk databaze verze 2
        /// </summary>
        /// <returns>Vyctovy soupis</returns>
        public List<string> SelectZakaznikRBK2()
        {
            // Returns the customer list of the second import layout in id_text order. It pairs
            // with SelectZakaznikRBK2(int) by index, as in the first layout.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM Customer ORDER BY id_text", Pripojeni);
            Read(cmd);
            List<string> temp = new List<string>();
            foreach (DataRow dr in DT.Rows)
            {
                temp.Add((string.Format("{0} ({1})", dr["id_text"], dr["firm"])));
            }
            return temp;
        }

        /// <summary>
        /// Selectuje konkretniho zakaznika rbk databaze verze 2
        /// </summary>
        /// <param name="Idx">Idx zakaznika </param>
        /// <returns>Konkretni zakaznik</returns>
        public Zakaznik SelectZakaznikRBK2(int Idx)
        {
            // Same query and order as the list above, so Idx points at the same row.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM Customer ORDER BY id_text", Pripojeni);
            Read(cmd);

            // An Idx outside the row range throws.
            DataRow dr = DT.Rows[Idx];
            Zakaznik temp = new Zakaznik();
            temp.Id = (int)dr["id"];
            temp.Company = dr["firm"].ToString();
            temp.Street = dr["street"].ToString();
            temp.City = dr["city"].ToString();
            temp.PostCode = dr["postcode"].ToString();
            temp.Country = dr["country"].ToString();
            temp.Identifier = dr["ico"].ToString();
            temp.VatId = dr["dic"].ToString();
            temp.Name = dr["first_name"].ToString();
            temp.Surname = dr["second_name"].ToString();
            temp.Phone = dr["telephone"].ToString();
            temp.Fax = dr["fax"].ToString();
            temp.Email = dr["email"].ToString();
            // Note gets the customer's note and sorting key on two lines.
            temp.Note = dr["note"].ToString() + Environment.NewLine + dr["sorting_key"].ToString();
            return temp;
        }

        /// <summary>
        /// Selectuje vsechna umisteni z rbk databaze
        /// </summary>
        /// <param name="CustId">Id zakaznika</param>
        /// <returns>Kolekce umisteni</returns>
        public IEnumerable<Umisteni> SelectUmisteniRBK2(int CustId)
        {
            // Returns the places of one customer, without sorting.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM Place WHERE customer_id = @custid", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@custid", CustId));
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                Umisteni temp = new Umisteni();
                temp.Id = (int)dr["id"];
                temp.ParentId = 0;
                // TryParse writes 0 when parsing fails, so a NULL parent_id, which reads as an
                // empty string, leaves ParentId at 0.
                int.TryParse(dr["parent_id"].ToString(), out temp.ParentId);
                temp.Name = dr["name"].ToString();
                temp.Note = dr["note"].ToString();
                yield return temp;
            }
        }

        /// <summary>
        /// Selectuje vsechny spotrebice z rbk databaze
        /// </summary>
        /// <param name="parentId">Id umisteni</param>
        /// <returns>Kolekce spotrebic</returns>
        public IEnumerable<Spotrebic> SelectSpotrebicRBK2(int parentId)
        {
            // Reads the equipment of one place in the second layout. Each row triggers more
            // queries further down.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM Equipment WHERE place_id = @parentid", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@parentid", parentId));
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                Spotrebic temp = new Spotrebic();
                temp.Id = (int)dr["id"];
                temp.ParentId = parentId;
                temp.IdText = dr["id_text"].ToString();
                temp.Name = dr["name"].ToString();
                temp.SerialNumber = dr["serial_number"].ToString();
                temp.Inventory = dr["invertory_number"].ToString();
                temp.Category = dr["equipment_category"].ToString();
                temp.EquipType = dr["equipment_class"].ToString();
                temp.Connection = dr["connection_method"].ToString();
                temp.MeasClass = dr["protection_class"].ToString();
                temp.MeasGroup = dr["equipment_group"].ToString();
                // Interval and cable length parse with the current culture and are not capped in
                // this layout. A failed parse leaves 0.
                decimal.TryParse(dr["revision_interval"].ToString(), out temp.Interval);
                decimal.TryParse(dr["cord_length"].ToString(), out temp.CableLen);
                temp.AutoRev = true;
                temp.Note = dr["note"].ToString();
                temp.SortingKey = dr["sorting_key"].ToString();
                // archive must be a non-NULL bool for this unboxing.
                temp.Archive = (bool)dr["archive"];

                // This query replaces DT, but the outer foreach already holds the first query's
                // row collection, so the loop still walks the equipment rows.
                cmd = new SqlCeCommand("SELECT * FROM Equipment_values WHERE equipment_id = @id", Pripojeni);
                cmd.Parameters.Add(new SqlCeParameter("@id", temp.Id));
                Read(cmd);
                // Rows 0 to 4 are read as custom pairs 1 to 5. A pair without a row stays empty.
                Func<int, string, string> pole = (radek, sloupec) => radek < DT.Rows.Count ? DT.Rows[radek][sloupec].ToString() : "";
                // With no custom rows, the ten custom fields keep whatever Spotrebic already
                // holds. The lambda reads DT when called, so it sees this query's rows.
                if (DT.Rows.Count > 0)
                {
                    temp.CustName1 = pole(0, "name");
                    temp.CustName2 = pole(1, "name");
                    temp.CustName3 = pole(2, "name");
                    temp.CustName4 = pole(3, "name");
                    temp.CustName5 = pole(4, "name");
                    temp.CustValue1 = pole(0, "value");
                    temp.CustValue2 = pole(1, "value");
                    temp.CustValue3 = pole(2, "value");
                    temp.CustValue4 = pole(3, "value");
                    temp.CustValue5 = pole(4, "value");
                }

                //seq
                StringBuilder sb = new StringBuilder();
                // use_as_wizard must read as true or false, in any letter case. Only true builds a
                // Sequence; otherwise Sequence is left as constructed.
                if (bool.Parse(dr["use_as_wizard"].ToString()))
                {
                    // Measured value types, in position order, become the Sequence tokens in that
                    // same order.
                    cmd = new SqlCeCommand("SELECT * FROM Equipment_measured_values WHERE equipment_id = @id ORDER BY position", Pripojeni);
                    cmd.Parameters.Add(new SqlCeParameter("@id", temp.Id));
                    Read(cmd);
                    foreach (DataRow dr2 in DT.Rows)
                    {
                        // Each known value type appends one token followed by a comma, and several
                        // source types can map to the same token.
                        switch (dr2["valuetype_id"].ToString())
                        {
                            case "Rpe200mA":
                                {
                                    sb.Append("Rpe,");
                                    break;
                                }
                            case "Rpe10A":
                                {
                                    sb.Append("Rpe10A,");
                                    break;
                                }
                            case "U10A":
                                {
                                    sb.Append("U10A,");
                                    break;
                                }
                            // Riso500V and RisoIn-PE both map to RisoM_PE, so the token is added
                            // once, whichever of the two comes first.
                            case "Riso500V":
                                {
                                    if (sb.ToString().Contains("RisoM_PE,")) { break; } //pokud je nepréskipe vznikaji duplicity
                                    sb.Append("RisoM_PE,");
                                    break;
                                }
                            case "Riso250V":
                                {
                                    sb.Append("RisoM_PE250,");
                                    break;
                                }
                            case "Riso100V":
                                {
                                    sb.Append("RisoM_PE100,");
                                    break;
                                }
                            case "RisoIn-W":
                                {
                                    sb.Append("RisoM_W,");
                                    break;
                                }
                            case "RisoW-PE":
                                {
                                    sb.Append("RisoW_PE,");
                                    break;
                                }
                            case "RisoIn-PE":
                                {
                                    if (sb.ToString().Contains("RisoM_PE,")) { break; } //pokud je nepréskipe vznikaji duplicity
                                    sb.Append("RisoM_PE,");
                                    break;
                                }
                            // The Contains test looks for the token with its comma, so an
                            // "IdirEqR," already present does not block "IdirEq,".
                            case "Ipe":
                                {
                                    if (sb.ToString().Contains("IdirEq,")) { break; } //pokud je nepréskipe vznikaji duplicity
                                    sb.Append("IdirEq,");
                                    break;
                                }
                            case "IpeInv":
                                {
                                    sb.Append("IdirEqR,");
                                    break;
                                }
                            case "IpeExt":
                                {
                                    sb.Append("IdirExt,");
                                    break;
                                }
                            case "Idif":
                                {
                                    sb.Append("IdifEq,");
                                    break;
                                }
                            case "IdifInv":
                                {
                                    sb.Append("IdifEqR,");
                                    break;
                                }
                            case "IdifExt":
                                {
                                    sb.Append("IdifExt,");
                                    break;
                                }
                            case "Id":
                                {
                                    sb.Append("IdirTouch,");
                                    break;
                                }
                            case "IdDif":
                                {
                                    sb.Append("IdifTouch,");
                                    break;
                                }
                            // Isub maps to IaltEq once, through the same check on the token with
                            // its comma.
                            case "Isub":
                                {
                                    if (sb.ToString().Contains("IaltEq,")) { break; } //pokud je nepréskipe vznikaji duplicity
                                    sb.Append("IaltEq,");
                                    break;
                                }
                            case "Id-W":
                                {
                                    sb.Append("IdirW,");
                                    break;
                                }
                            case "IdDif-W":
                                {
                                    sb.Append("IdirWR,");
                                    break;
                                }
                            case "P":
                                {
                                    sb.Append("P,");
                                    break;
                                }
                            case "S":
                                {
                                    sb.Append("S,");
                                    break;
                                }
                            case "PExt":
                                {
                                    sb.Append("PExt,");
                                    break;
                                }
                            case "SExt":
                                {
                                    sb.Append("SExt,");
                                    break;
                                }
                            case "I":
                                {
                                    sb.Append("IEq,");
                                    break;
                                }
                            case "U":
                                {
                                    sb.Append("Uline,");
                                    break;
                                }
                            case "IExt":
                                {
                                    sb.Append("IEqExt,");
                                    break;
                                }
                            case "Uo-Vef":
                                {
                                    sb.Append("Uo_Vrms,");
                                    break;
                                }
                            case "Uo-Vpp":
                                {
                                    sb.Append("Uo_Vpp,");
                                    break;
                                }
                            case "Im-S-n":
                                {
                                    sb.Append("IaltPat,");
                                    break;
                                }
                            case "Im-P-p":
                                {
                                    sb.Append("IdirPat,");
                                    break;
                                }
                            case "Im-P-Pz":
                                {
                                    sb.Append("IdirPatB,");
                                    break;
                                }
                            // PR, ZK and unknown types add no token.
                            case "PR":
                                {
                                    break;
                                }
                            case "ZK":
                                {
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                    }
                    // Drops the trailing comma. For example, Rpe200mA, Riso500V, RisoIn-PE and Ipe
                    // give "Rpe,RisoM_PE,IdirEq". With no tokens, Sequence is left unchanged.
                    if (sb.Length > 0) { temp.Sequence = sb.ToString().Remove(sb.Length - 1); }
                }
                yield return temp;
            }
        }

        /// <summary>
        /// Selectuje mereni z rbk databaze
        /// </summary>
        /// <param name="ParentId">Id spotrebice</param>
        /// <returns>Kolekce mereni</returns>
        public IEnumerable<Mereni> SelectMereniRBK2(int ParentId)
        {
            // LEFT OUTER JOIN keeps measurements that have no inspector; their technician fields
            // then read as empty. Measurement is listed first, so the plain id column is the
            // measurement's.
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM Measurement AS m LEFT OUTER JOIN EngineeringInspector AS i ON (m.inspector_id = i.id) WHERE m.equipment_id = @parentid", Pripojeni);
            cmd.Parameters.Add(new SqlCeParameter("@parentid", ParentId));
            Read(cmd);
            foreach (DataRow dr in DT.Rows)
            {
                Mereni temp = new Mereni();
                temp.Id = (int)dr["id"];
                temp.ParentId = ParentId;
                // The date parses with the current culture, and an empty or unparsable value falls
                // back to a fixed early date.
                if (!DateTime.TryParse(dr["date"].ToString(), out temp.Date)) { temp.Date = new DateTime(1970, 1, 1); }
                // The four note columns are joined with two spaces between each.
                temp.Note = dr["note"].ToString() + "  " + dr["inspection_note"].ToString() + "  " + dr["test_operation_note"].ToString() + "  " + dr["measurement_note"].ToString();
                temp.TechName = dr["first_name"].ToString();
                temp.TechSurname = dr["second_name"].ToString();
                temp.TechLicence = dr["license_number"].ToString();
                temp.TechPhone = dr["telephone"].ToString();
                temp.TechEmail = dr["email"].ToString();

                // status must parse as a bool. true gives ResultTotal 1, and false gives 0.
                if (bool.Parse(dr["status"].ToString())) { temp.ResultTotal = 1; }
                else { temp.ResultTotal = 0; }

                // "0" gives 2 and "2" gives 1. Every other value, including "1" or NULL, gives 0.
                // The two statuses below use the same mapping.
                switch (dr["inspection_status"].ToString())
                {
                    case "0":
                        temp.ResultVisual = 2;
                        break;
                    case "2":
                        temp.ResultVisual = 1;
                        break;
                    default:
                        temp.ResultVisual = 0;
                        break;
                }

                switch (dr["test_operation_status"].ToString())
                {
                    case "0":
                        temp.ResultFunct = 2;
                        break;
                    case "2":
                        temp.ResultFunct = 1;
                        break;
                    default:
                        temp.ResultFunct = 0;
                        break;
                }

                switch (dr["measurement_status"].ToString())
                {
                    case "0":
                        temp.ResultMeas = 2;
                        break;
                    case "2":
                        temp.ResultMeas = 1;
                        break;
                    default:
                        temp.ResultMeas = 0;
                        break;
                }

                // Reads the instruments of this measurement. As before, the outer foreach keeps
                // its own rows while DT is replaced.
                cmd = new SqlCeCommand("SELECT * FROM Measurement_instruments AS m INNER JOIN MeasuringInstrument AS i ON (m.instrument_id = i.id) WHERE m.measurement_id = @id", Pripojeni);
                cmd.Parameters.Add(new SqlCeParameter("@id", (int)dr["id"]));
                Read(cmd);

                StringBuilder sb = new StringBuilder();
                // The first instrument fills the Dev fields. Each further one becomes a line "type
                // serial, calibration number, expiry" in DevNext, so three instruments give two
                // lines.
                bool prvni = true;
                foreach (DataRow dr2 in DT.Rows)
                {
                    if (prvni)
                    {
                        temp.DevName = dr2["type"].ToString();
                        temp.DevSerialNumber = dr2["serial_number"].ToString();
                        temp.DevCalibration = dr2["calibration_number"].ToString();
                        temp.DevValidity = dr2["calibration_expiration"].ToString();
                        prvni = false;
                    }
                    else
                    {
                        sb.Append(dr2["type"].ToString()).Append(" ");
                        sb.Append(dr2["serial_number"].ToString()).Append(", ");
                        sb.Append(dr2["calibration_number"].ToString()).Append(", ");
                        sb.Append(dr2["calibration_expiration"].ToString()); sb.Append(Environment.NewLine);
                    }
                }
                // With one instrument or none, DevNext is an empty string.
                temp.DevNext = sb.ToString();

                // Reads the values of this measurement in engine order. A later row of the same
                // type overwrites an earlier one.
                cmd = new SqlCeCommand("SELECT * FROM Measurement_values WHERE measurement_id = @id", Pripojeni);
                cmd.Parameters.Add(new SqlCeParameter("@id", (int)dr["id"]));
                Read(cmd);

                foreach (DataRow dr2 in DT.Rows)
                {
                    string hodnota;
                    // The prefix goes directly in front of the value, with no space between them.
                    if (dr2["prefix"].ToString() == "")
                    {
                        hodnota = dr2["value"].ToString();
                    }
                    else
                    {
                        hodnota = dr2["prefix"].ToString() + dr2["value"].ToString();
                    }

                    // Each type fills one text field. Riso500V and RisoIn-PE both write RisoM_PE,
                    // so the later row wins. Types without a case are ignored.
                    switch (dr2["valuetype_id"].ToString())
                    {
                        case "Rpe200mA":
                            {
                                temp.Rpe = hodnota;
                                break;
                            }
                        case "Rpe10A":
                            {
                                temp.Rpe10A = hodnota;
                                break;
                            }
                        case "U10A":
                            {
                                temp.U10A = hodnota;
                                break;
                            }
                        case "Riso500V":
                            {
                                temp.RisoM_PE = hodnota;
                                break;
                            }
                        case "Riso250V":
                            {
                                temp.RisoM_PE250 = hodnota;
                                break;
                            }
                        case "Riso100V":
                            {
                                temp.RisoM_PE100 = hodnota;
                                break;
                            }
                        case "RisoIn-W":
                            {
                                temp.RisoM_W = hodnota;
                                break;
                            }
                        case "RisoW-PE":
                            {
                                temp.RisoW_PE = hodnota;
                                break;
                            }
                        case "RisoIn-PE":
                            {
                                temp.RisoM_PE = hodnota;
                                break;
                            }
                        case "Ipe":
                            {
                                temp.IdirEq = hodnota;
                                break;
                            }
                        case "IpeInv":
                            {
                                temp.IdirEqR = hodnota;
                                break;
                            }
                        case "IpeExt":
                            {
                                temp.IdirExt = hodnota;
                                break;
                            }
                        case "Idif":
                            {
                                temp.IdifEq = hodnota;
                                break;
                            }
                        case "IdifInv":
                            {
                                temp.IdifEqR = hodnota;
                                break;
                            }
                        case "IdifExt":
                            {
                                temp.IdifExt = hodnota;
                                break;
                            }
                        case "Id":
                            {
                                temp.IdirTouch = hodnota;
                                break;
                            }
                        case "IdDif":
                            {
                                temp.IdifTouch = hodnota;
                                break;
                            }
                        case "Isub":
                            {
                                temp.IaltEq = hodnota;
                                break;
                            }
                        case "Id-W":
                            {
                                temp.IdirW = hodnota;
                                break;
                            }
                        case "IdDif-W":
                            {
                                temp.IdirWR = hodnota;
                                break;
                            }
                        case "P":
                            {
                                temp.P = hodnota;
                                break;
                            }
                        case "S":
                            {
                                temp.S = hodnota;
                                break;
                            }
                        case "PExt":
                            {
                                temp.PExt = hodnota;
                                break;
                            }
                        case "SExt":
                            {
                                temp.SExt = hodnota;
                                break;
                            }
                        case "I":
                            {
                                temp.IEq = hodnota;
                                break;
                            }
                        case "U":
                            {
                                temp.Uline = hodnota;
                                break;
                            }
                        case "IExt":
                            {
                                temp.IEqExt = hodnota;
                                break;
                            }
                        case "Uo-Vef":
                            {
                                temp.Uo_Vrms = hodnota;
                                break;
                            }
                        case "Uo-Vpp":
                            {
                                temp.Uo_Vpp = hodnota;
                                break;
                            }
                        case "Im-S-n":
                            {
                                temp.IaltPat = hodnota;
                                break;
                            }
                        case "Im-P-p":
                            {
                                temp.IdirPat = hodnota;
                                break;
                            }
                        case "Im-P-Pz":
                            {
                                temp.IdirPatB = hodnota;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
                yield return temp;
            }
        }

        /// <summary>
        /// PŘevod V1.1
        /// </summary>
        public void PrevodV1_1()
        {
            // Result codes are shifted down in two passes: 2 becomes 1 first, then 3 becomes 2.
            // Running 3-to-2 first would let the 2-to-1 pass turn those rows into 1 as well. Each
            // statement commits on its own, so an exception partway through leaves the earlier
            // steps applied.
            SqlCeCommand cmd = new SqlCeCommand("UPDATE EQUIPMENT SET Result = 1 WHERE Result = 2", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET ResultTotal = 1 WHERE ResultTotal = 2", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET ResultVisual = 1 WHERE ResultVisual = 2", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET ResultFunct = 1 WHERE ResultFunct = 2", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET ResultMeas = 1 WHERE ResultMeas = 2", Pripojeni);
            Write(cmd);

            // Second pass. After it no row holds 3, and rows that held 2 before the migration now
            // hold 1.
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET Result = 2 WHERE Result = 3", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET ResultTotal = 2 WHERE ResultTotal = 3", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET ResultVisual = 2 WHERE ResultVisual = 3", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET ResultFunct = 2 WHERE ResultFunct = 3", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET ResultMeas = 2 WHERE ResultMeas = 3", Pripojeni);
            Write(cmd);

            //MEASUREMENT
            SqlAddColumn("MEASUREMENT", "Rpe nvarchar(20)");
            // Renames Rpe200mA to Rpe by adding the new column, copying every value, and dropping
            // the old column. The next five blocks rename the insulation columns the same way.
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET Rpe = Rpe200mA", Pripojeni);
            Write(cmd);
            SqlDropColumn("MEASUREMENT", "Rpe200mA");

            SqlAddColumn("MEASUREMENT", "RisoM_PE nvarchar(20)");
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET RisoM_PE = RisoM_AC", Pripojeni);
            Write(cmd);
            SqlDropColumn("MEASUREMENT", "RisoM_AC");

            SqlAddColumn("MEASUREMENT", "RisoM_PE250 nvarchar(20)");
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET RisoM_PE250 = RisoM_AC250", Pripojeni);
            Write(cmd);
            SqlDropColumn("MEASUREMENT", "RisoM_AC250");

            SqlAddColumn("MEASUREMENT", "RisoM_PE100 nvarchar(20)");
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET RisoM_PE100 = RisoM_AC100", Pripojeni);
            Write(cmd);
            SqlDropColumn("MEASUREMENT", "RisoM_AC100");

            SqlAddColumn("MEASUREMENT", "RisoAP_PE nvarchar(20)");
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET RisoAP_PE = RisoAP_AC", Pripojeni);
            Write(cmd);
            SqlDropColumn("MEASUREMENT", "RisoAP_AC");

            SqlAddColumn("MEASUREMENT", "RisoW_PE nvarchar(20)");
            cmd = new SqlCeCommand("UPDATE MEASUREMENT SET RisoW_PE = RisoW_AC", Pripojeni);
            Write(cmd);
            SqlDropColumn("MEASUREMENT", "RisoW_AC");

            // Stored sequences get the new token names by substring replacement. 'RisoM_AC' also
            // turns 'RisoM_AC250' into 'RisoM_PE250', which matches the renamed columns.
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET Sequence = REPLACE(Sequence,'Rpe200mA', 'Rpe')", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET Sequence = REPLACE(Sequence,'RisoM_AC', 'RisoM_PE')", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET Sequence = REPLACE(Sequence,'RisoAP_AC', 'RisoAP_PE')", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET Sequence = REPLACE(Sequence,'RisoW_AC', 'RisoW_PE')", Pripojeni);
            Write(cmd);

            // Columns with no successor are dropped. Each must exist, or the command throws and
            // the migration stops here.
            SqlDropColumn("MEASUREMENT", "RpePulsy");
            SqlDropColumn("MEASUREMENT", "IdirPatBR");
            SqlDropColumn("MEASUREMENT", "IaltM_AC");
            SqlDropColumn("MEASUREMENT", "IaltAP_AC");
            SqlDropColumn("MEASUREMENT", "IaltM_AP");
            SqlDropColumn("MEASUREMENT", "cosPhi");

            // New empty columns for values that this version of the schema adds.
            SqlAddColumn("MEASUREMENT", "RisoAP_PE250 nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "RisoM_AP250 nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "IdifEqPE nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "IdifEqPER nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "IdirEqPE nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "IdirEqPER nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "IaltEqPE nvarchar(20)");

            SqlAddColumn("MEASUREMENT", "I60601Earth nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601EarthR nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601EarthN nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601EarthNR nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601Touch nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601TouchR nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601TouchN nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601TouchNR nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601TouchPE nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601TouchPER nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601Pat nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601PatR nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601PatN nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601PatNR nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601PatPE nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601PatPER nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601MAP1 nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601MAP1R nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601MAP2 nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "I60601MAP2R nvarchar(20)");

            // Measurements get their own SortingKey, 50 characters wide, matching the cut applied
            // in InsertMereni and UpdateMereni.
            SqlAddColumn("MEASUREMENT", "SortingKey nvarchar(50)");

            //EQUIPMENT
            SqlAddColumn("EQUIPMENT", "CableLenTEMP NUMERIC(4,1)");
            // CableLen is first clamped to 999, so the Decimal(4,1) cast, which holds at most
            // 999.9, has room for every value. CableLenTEMP was added just before to receive the
            // converted value.
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET CableLen = 999 WHERE CableLen > 999", Pripojeni);
            Write(cmd);
            // Copies the converted lengths into the temporary column before the original is
            // dropped.
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET CableLenTEMP = Cast(CableLen as Decimal(4,1))", Pripojeni);
            Write(cmd);

            // Dropping and re-adding changes the column type to NUMERIC(4,1). The values then come
            // back from the temporary column.
            SqlDropColumn("EQUIPMENT", "CableLen");
            SqlAddColumn("EQUIPMENT", "CableLen NUMERIC(4,1)");
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET CableLen = CableLenTEMP", Pripojeni);
            Write(cmd);

            // The temporary column is removed, leaving CableLen as the only copy.
            SqlDropColumn("EQUIPMENT", "CableLenTEMP");

            SqlAddColumn("EQUIPMENT", "IntervalTEMP NUMERIC(3,0)");
            // Interval is clamped to 999 to fit NUMERIC(3,0), then converted through a temporary
            // column the same way.
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET Interval = 999 WHERE Interval > 999", Pripojeni);
            Write(cmd);
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET IntervalTEMP = Cast(Interval as Decimal(3,0))", Pripojeni);
            Write(cmd);

            SqlDropColumn("EQUIPMENT", "Interval");
            // Re-added as NOT NULL with default 0, so adding it to a table that already has rows
            // succeeds before the values are copied back.
            SqlAddColumn("EQUIPMENT", "Interval NUMERIC(3,0) not null default 0");
            cmd = new SqlCeCommand("UPDATE EQUIPMENT SET Interval = IntervalTEMP", Pripojeni);
            Write(cmd);

            // The temporary column is removed, leaving Interval as the only copy.
            SqlDropColumn("EQUIPMENT", "IntervalTEMP");
        }

        /// <summary>
        /// PŘevod V1.2
        /// </summary>
        public void PrevodV1_2()
        {
            // Adds five custom measurement name columns and five value columns, matching the 50
            // and 20 character cuts in InsertMereni and UpdateMereni. Running it again throws
            // because the columns already exist.
            SqlAddColumn("MEASUREMENT", "MeasName1 nvarchar(50)");
            SqlAddColumn("MEASUREMENT", "MeasName2 nvarchar(50)");
            SqlAddColumn("MEASUREMENT", "MeasName3 nvarchar(50)");
            SqlAddColumn("MEASUREMENT", "MeasName4 nvarchar(50)");
            SqlAddColumn("MEASUREMENT", "MeasName5 nvarchar(50)");
            SqlAddColumn("MEASUREMENT", "MeasValue1 nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "MeasValue2 nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "MeasValue3 nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "MeasValue4 nvarchar(20)");
            SqlAddColumn("MEASUREMENT", "MeasValue5 nvarchar(20)");
        }

        /// <summary>
        /// PŘevod V1.3
        /// </summary>
        public void PrevodV1_3()
        {
            // Adds the Time column as nvarchar(10), the width that InsertMereni cuts Time to. Like
            // the other migrations, it can run only once per database.
            SqlAddColumn("MEASUREMENT", "Time nvarchar(10)");
        }
    }
}

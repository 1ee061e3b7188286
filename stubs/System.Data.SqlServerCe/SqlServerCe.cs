// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which does not exist here.
// Only the members NortaTor calls; the work is handed to SQLite through Mono.Data.Sqlite, so the
// data files of this build are SQLite files.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        internal readonly SqliteConnection Sqlite;

        public SqlCeConnection() : this("")
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
            Sqlite = new SqliteConnection(ToSqlite(connectionString));
        }

        public string ConnectionString { get; }

        public ConnectionState State => Sqlite.State;

        public void Open() => Sqlite.Open();

        public void Close() => Sqlite.Close();

        /// <summary>SQLite has no password: it is dropped, and a missing file is an error as in SQL CE.</summary>
        internal static string ToSqlite(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            if (builder.Count == 0) return "";
            builder.Remove("Password");
            builder["FailIfMissing"] = "True";
            return builder.ConnectionString;
        }

        internal static string DataSource(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return (string)builder["Data Source"];
        }
    }

    public class SqlCeParameter
    {
        public SqlCeParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; }

        public object Value { get; }
    }

    public class SqlCeParameterCollection
    {
        internal readonly List<SqlCeParameter> Items = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter parameter)
        {
            Items.Add(parameter);
            return parameter;
        }
    }

    public class SqlCeCommand
    {
        static readonly Regex Top = new Regex(@"\bTOP\s*\(\s*(\d+)\s*\)\s*", RegexOptions.IgnoreCase);

        readonly string text;
        readonly SqlCeConnection connection;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            text = commandText;
            this.connection = connection;
        }

        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        public int ExecuteNonQuery() => ToSqlite().ExecuteNonQuery();

        /// <summary>SQLite writes "TOP (n)" as a trailing "LIMIT n".</summary>
        internal SqliteCommand ToSqlite()
        {
            string sql = text;
            Match top = Top.Match(sql);
            if (top.Success)
            {
                sql = sql.Remove(top.Index, top.Length) + " LIMIT " + top.Groups[1].Value;
            }
            var command = new SqliteCommand(sql, connection.Sqlite);
            foreach (SqlCeParameter p in Parameters.Items)
            {
                // Decimals go in as doubles: as text they would take the current culture's comma.
                object value = p.Value is decimal d ? (object)(double)d : p.Value;
                command.Parameters.Add(new SqliteParameter(p.ParameterName, value ?? DBNull.Value));
            }
            return command;
        }
    }

    public class SqlCeDataAdapter
    {
        readonly SqlCeCommand command;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            command = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            using (var adapter = new SqliteDataAdapter(command.ToSqlite()))
            {
                return adapter.Fill(dataTable);
            }
        }
    }

    public class SqlCeEngine : IDisposable
    {
        readonly string connectionString;

        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>Creates an empty database file.</summary>
        public void CreateDatabase()
        {
            SqliteConnection.CreateFile(SqlCeConnection.DataSource(connectionString));
        }

        /// <summary>There is no older SQLite format to convert: the file stays as it is.</summary>
        public void Upgrade()
        {
        }

        /// <summary>Writes a copy of the database to the Data Source of the destination.</summary>
        public void Compact(string destinationConnectionString)
        {
            File.Copy(SqlCeConnection.DataSource(connectionString), SqlCeConnection.DataSource(destinationConnectionString), true);
        }

        /// <summary>The engine holds nothing open between calls.</summary>
        public void Dispose()
        {
        }
    }
}

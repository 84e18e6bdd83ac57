// Stand-in for System.Data.OleDb with the Jet provider, which Mono lacks (its OleDbConnection
// throws, even from the finalizer). Compiled into PMSCommon, these classes take the place of the
// framework's and hand the SQL to SQLite (Mono.Data.Sqlite) on the file the connection string's
// DATA SOURCE names. Only the members PMSCommon calls are here.
using System;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbException : Exception
    {
        /// <summary>Jet's error code for a table that does not exist (Sql.mcNonTable).</summary>
        public const int NoSuchTable = -2147217865;
        private const int Fail = -2147467259;

        public OleDbException(SqliteException e)
            : base(e.Message, e)
        {
            // Unlike System.Data.OleDb, whose ErrorCode carries the provider's HRESULT, every
            // SQLite failure gets one of only two codes here, chosen from the message text.
            ErrorCode = e.Message.IndexOf("no such table", StringComparison.OrdinalIgnoreCase) >= 0 ? NoSuchTable : Fail;
        }

        public int ErrorCode { get; private set; }

        /// <summary>Runs a call on SQLite, reporting its failures as OleDbException.</summary>
        internal static T Run<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            Sqlite = new SqliteConnection("Data Source=" + DataSource(connectionString) + ";Version=3;");
        }

        /// <summary>The file of a Jet connection string's DATA SOURCE, as a path of this machine.</summary>
        public static string DataSource(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"DATA SOURCE\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            return m.Groups[1].Value.Trim().Replace('\\', '/');
        }

        public ConnectionState State { get { return Sqlite.State; } }

        public void Open()
        {
            OleDbException.Run(() => { Sqlite.Open(); return 0; });
        }

        public void Close() { Sqlite.Close(); }

        public void Dispose() { Sqlite.Dispose(); }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Sqlite.BeginTransaction());
        }
    }

    public class OleDbTransaction
    {
        internal readonly SqliteTransaction Sqlite;

        internal OleDbTransaction(SqliteTransaction tran) { Sqlite = tran; }

        public void Commit() { Sqlite.Commit(); }

        public void Rollback() { Sqlite.Rollback(); }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        /// <summary>
        /// Stored but never read: ToSqlite always runs CommandText as plain SQL, whatever
        /// CommandType says.
        /// </summary>
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = new SqliteCommand(CommandText, Connection.Sqlite);
            if (Transaction != null) cmd.Transaction = Transaction.Sqlite;
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            return OleDbException.Run(() => ToSqlite().ExecuteNonQuery());
        }

        public OleDbDataReader ExecuteReader()
        {
            return OleDbException.Run(() => new OleDbDataReader(ToSqlite().ExecuteReader()));
        }

        /// <summary>
        /// Does nothing, unlike System.Data.OleDb's OleDbCommand, which releases its resources.
        /// </summary>
        public void Dispose() { }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader r) { reader = r; }

        public int FieldCount { get { return reader.FieldCount; } }
        public bool Read() { return reader.Read(); }
        public void Close() { reader.Close(); }
        public string GetName(int i) { return reader.GetName(i); }
        public bool IsDBNull(int i) { return reader.IsDBNull(i); }
        /// <summary>
        /// These getters convert whatever SQLite returns, where System.Data.OleDb's typed getters
        /// throw InvalidCastException on a column of another type.
        /// </summary>
        public bool GetBoolean(int i) { return Convert.ToBoolean(reader.GetValue(i)); }
        public string GetString(int i) { return Convert.ToString(reader.GetValue(i)); }
        public short GetInt16(int i) { return Convert.ToInt16(reader.GetValue(i)); }
        public decimal GetDecimal(int i) { return Convert.ToDecimal(reader.GetValue(i)); }
        public double GetDouble(int i) { return Convert.ToDouble(reader.GetValue(i)); }
    }

    public class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, connection);
        }

        public OleDbCommand SelectCommand { get; set; }
        public OleDbCommand InsertCommand { get; set; }
        public OleDbCommand UpdateCommand { get; set; }
        public OleDbCommand DeleteCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return OleDbException.Run(() => new SqliteDataAdapter(SelectCommand.ToSqlite()).Fill(dataSet, srcTable));
        }

        public int Fill(DataSet dataSet)
        {
            return OleDbException.Run(() => new SqliteDataAdapter(SelectCommand.ToSqlite()).Fill(dataSet));
        }

        public int Fill(DataTable dataTable)
        {
            return OleDbException.Run(() => new SqliteDataAdapter(SelectCommand.ToSqlite()).Fill(dataTable));
        }

        public void Dispose() { }
    }

    /// <summary>Ties itself to an adapter; the callers generate no commands with it.</summary>
    public class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { }
    }
}

// Stand-in for SQL Server's client, which can't run here: each call is handed on to SQLite (Mono.Data.Sqlite).
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection
    {
        internal readonly SqliteConnection Sqlite;
        public SqlConnection(string connectionString) { Sqlite = new SqliteConnection(connectionString); }
        public void Open() { Sqlite.Open(); }
        public void Close() { Sqlite.Close(); }
    }

    public sealed class SqlCommand
    {
        internal readonly SqliteCommand Sqlite;
        public SqlCommand(string text, SqlConnection connection) { Sqlite = new SqliteCommand(text, connection.Sqlite); }
        /// <summary>
        /// Gives SQLite's parameter collection, unlike SqlClient, where Parameters is a
        /// SqlParameterCollection of SqlParameter objects.
        /// </summary>
        public SqliteParameterCollection Parameters { get { return Sqlite.Parameters; } }
        public int ExecuteNonQuery() { return Sqlite.ExecuteNonQuery(); }
    }

    public sealed class SqlDataAdapter
    {
        public SqlCommand SelectCommand { get; private set; }
        public SqlDataAdapter(string text, SqlConnection connection) { SelectCommand = new SqlCommand(text, connection); }
        public int Fill(DataTable table) { return new SqliteDataAdapter(SelectCommand.Sqlite).Fill(table); }
    }
}

// Stand-in for Jet's OLE DB provider, which Mono does not have: only the members that the
// program calls. The connection string's Data Source file is opened as a SQLite database through
// Mono.Data.Sqlite, and the SQL is handed on to it as it is.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                string[] pair = part.Split(new char[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim() == "Data Source")
                {
                    // Native code sees no MONO_IOMAP, so the Windows path is turned round here.
                    this.Sqlite = new SqliteConnection("Data Source=" + pair[1].Trim().Replace('\\', '/'));
                }
            }
        }

        public void Open()
        {
            this.Sqlite.Open();
        }

        public void Close()
        {
            this.Sqlite.Close();
        }
    }

    public class OleDbParameterCollection : List<object>
    {
        // OLE DB binds the ? markers by position, so the name is not kept.
        public void AddWithValue(string parameterName, object value)
        {
            this.Add(value);
        }
    }

    public class OleDbCommand
    {
        private OleDbConnection connection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            this.CommandText = cmdText;
            this.connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        private SqliteCommand Create()
        {
            SqliteCommand command = new SqliteCommand(this.CommandText, this.connection.Sqlite);
            foreach (object value in this.Parameters)
            {
                command.Parameters.Add(new SqliteParameter { Value = value });
            }
            return command;
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(this.Create().ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            return this.Create().ExecuteNonQuery();
        }
    }

    public class OleDbDataReader
    {
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name]
        {
            get { return this.reader[name]; }
        }

        public bool Read()
        {
            return this.reader.Read();
        }

        public void Close()
        {
            this.reader.Close();
        }
    }
}

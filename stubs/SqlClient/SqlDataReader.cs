// Stands in for System.Data.SqlClient.SqlDataReader: rows of a MySqlDataReader, read by column name (DBNull for NULL).
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader
    {
        readonly MySqlDataReader reader;

        internal SqlDataReader(MySqlDataReader reader) { this.reader = reader; }

        public bool Read() { return reader.Read(); }

        public object this[string name] { get { return reader[name]; } }

        public void Close() { reader.Close(); }
    }
}

// Stands in for System.Data.SqlClient.SqlConnection: a MySqlConnector connection to the MariaDB server.
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Inner;

        public SqlConnection() { Inner = new MySqlConnection(); }

        // User variables carry the OUT parameters of a CALL (see SqlCommand).
        public SqlConnection(string connectionString)
        {
            Inner = new MySqlConnection(new MySqlConnectionStringBuilder(connectionString) { AllowUserVariables = true }.ConnectionString);
        }

        public void Open() { SqlException.Wrap(() => { Inner.Open(); return 0; }); }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }
    }
}

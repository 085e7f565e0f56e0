// Stands in for System.Data.SqlClient.SqlCommandBuilder: a MySqlCommandBuilder deriving UPDATE and DELETE from the adapter's SELECT.
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlCommandBuilder
    {
        readonly MySqlCommandBuilder inner;

        // The generated WHERE names only the key, so trimmed or computed columns of the SELECT don't take part.
        public SqlCommandBuilder(SqlDataAdapter adapter)
        {
            inner = new MySqlCommandBuilder(adapter.Inner) { ConflictOption = ConflictOption.OverwriteChanges };
        }

        public SqlCommand GetUpdateCommand() { return new SqlCommand(inner.GetUpdateCommand()); }
    }
}

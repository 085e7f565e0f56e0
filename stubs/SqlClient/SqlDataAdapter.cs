// Stands in for System.Data.SqlClient.SqlDataAdapter: Fill and Update through a MySqlDataAdapter.
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlDataAdapter
    {
        internal readonly MySqlDataAdapter Inner = new MySqlDataAdapter();

        public SqlDataAdapter() { }

        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }

        public SqlCommand SelectCommand { get; set; }

        public SqlCommand UpdateCommand { set { Inner.UpdateCommand = value.Prepare(); } }

        // The SELECT (or CALL) is made ready at Fill, so parameters set after the adapter was made are sent.
        public int Fill(DataTable dataTable)
        {
            return SqlException.Wrap(() => { Inner.SelectCommand = SelectCommand.Prepare(); return Inner.Fill(dataTable); });
        }

        public int Update(DataTable dataTable) { return SqlException.Wrap(() => Inner.Update(dataTable)); }
    }
}

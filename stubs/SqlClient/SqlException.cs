// Stands in for System.Data.SqlClient.SqlException: a MariaDB/MySqlConnector error, so that `catch (SqlException)` catches it.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlException : DbException
    {
        internal SqlException(string message, Exception inner) : base(message, inner) { }

        internal static T Wrap<T>(Func<T> action)
        {
            try { return action(); }
            catch (MySqlException e) { throw new SqlException(e.Message, e); }
        }
    }
}

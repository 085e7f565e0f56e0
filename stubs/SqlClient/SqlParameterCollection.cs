// Stands in for System.Data.SqlClient.SqlParameterCollection: the parameters of a SqlCommand, found by name.
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    public sealed class SqlParameterCollection
    {
        internal readonly List<SqlParameter> Items = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter parameter) { Items.Add(parameter); return parameter; }

        public SqlParameter Add(string parameterName, SqlDbType dbType) { return Add(new SqlParameter(parameterName, dbType)); }

        public SqlParameter Add(string parameterName, SqlDbType dbType, int size) { return Add(new SqlParameter(parameterName, dbType) { Size = size }); }

        /// <summary>
        /// Unlike the library's AddWithValue, which infers the SqlDbType from the value, this stub
        /// always sets Variant.
        /// </summary>
        public SqlParameter AddWithValue(string parameterName, object value) { return Add(new SqlParameter(parameterName, SqlDbType.Variant) { Value = value }); }

        public SqlParameter this[string parameterName]
        {
            get
            {
                var p = Find(parameterName);
                if (p == null) throw new IndexOutOfRangeException("No parameter " + parameterName);
                return p;
            }
        }

        // Names match without '@', trimmed and ignoring case ("@RecentlyAddedAlbumsOptionNumber " is one caller's spelling).
        internal SqlParameter Find(string name)
        {
            return Items.Find(p => string.Equals(Key(p.ParameterName), Key(name), StringComparison.OrdinalIgnoreCase));
        }

        internal static string Key(string name) { return name.Trim().TrimStart('@').Trim(); }
    }
}

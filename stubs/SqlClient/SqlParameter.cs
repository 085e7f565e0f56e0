// Stands in for System.Data.SqlClient.SqlParameter: one parameter, handed on as a MySqlParameter; outputs come back in the caller's SqlDbType.
using System.Globalization;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlParameter
    {
        internal readonly string ParameterName;
        internal readonly SqlDbType SqlDbType;   // Variant: AddWithValue, the type follows the value
        internal int Size;

        public SqlParameter(string parameterName, SqlDbType dbType) { ParameterName = parameterName; SqlDbType = dbType; }

        public SqlParameter(string parameterName, SqlDbType dbType, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value) : this(parameterName, dbType)
        {
            Size = size;
            Direction = direction;
            Value = value;
        }

        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public object Value { get; set; }

        internal MySqlParameter ToMySql(string name)
        {
            var p = new MySqlParameter(name, Value ?? DBNull.Value);
            switch (SqlDbType)
            {
                case SqlDbType.Char:
                case SqlDbType.VarChar:
                case SqlDbType.Text:
                    // Like SQL Server, a string longer than the parameter's size is cut to it.
                    var s = Value as string;
                    if (Size > 0 && s != null && s.Length > Size) p.Value = s.Substring(0, Size);
                    p.MySqlDbType = MySqlDbType.String;
                    break;
                case SqlDbType.Int: p.MySqlDbType = MySqlDbType.Int32; break;
                case SqlDbType.VarBinary: p.MySqlDbType = MySqlDbType.Blob; break;
                case SqlDbType.Bit: p.MySqlDbType = MySqlDbType.Bool; break;
            }
            return p;
        }

        // An OUT value read from a user variable (integers come as Int64) is turned into the caller's type.
        internal void SetOutput(object v)
        {
            if (v == null || v is DBNull) { Value = DBNull.Value; return; }
            var bytes = v as byte[];
            switch (SqlDbType)
            {
                case SqlDbType.Int: Value = Convert.ToInt32(v, CultureInfo.InvariantCulture); break;
                case SqlDbType.Bit: Value = v is string ? (string)v == "1" || string.Equals((string)v, "True", StringComparison.OrdinalIgnoreCase) : Convert.ToBoolean(v, CultureInfo.InvariantCulture); break;
                case SqlDbType.Char:
                case SqlDbType.VarChar:
                case SqlDbType.Text: Value = bytes != null ? System.Text.Encoding.UTF8.GetString(bytes) : Convert.ToString(v, CultureInfo.InvariantCulture); break;
                default: Value = v; break;
            }
        }
    }
}

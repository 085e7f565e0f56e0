// Stands in for System.Data.SqlClient.SqlCommand: inline SQL (SQL Server syntax rewritten for MariaDB) and stored procedures
// (sent as CALL with every parameter of the procedure), run through MySqlConnector.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Runs each command through one MySqlCommand that Prepare rebuilds before every execution.
    /// Inline SQL is rewritten by regular expressions. A stored procedure becomes a CALL whose
    /// arguments follow the procedure's parameter list, read from information_schema and cached per
    /// database and procedure. OUT and INOUT values travel through user variables, which a second
    /// SELECT reads back.
    /// </summary>
    public sealed class SqlCommand : IDisposable
    {
        // "database.procedure" -> the procedure's parameters (name, IN/OUT/INOUT) in order.
        static readonly ConcurrentDictionary<string, List<KeyValuePair<string, string>>> Procedures =
            new ConcurrentDictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);

        readonly string text;
        readonly SqlConnection connection;
        readonly MySqlCommand command;
        readonly bool generated;   // made by SqlCommandBuilder: handed on as it is
        readonly List<KeyValuePair<SqlParameter, string>> outputs = new List<KeyValuePair<SqlParameter, string>>();

        public SqlCommand() { command = new MySqlCommand(); }

        public SqlCommand(string cmdText, SqlConnection connection) : this()
        {
            text = cmdText;
            this.connection = connection;
        }

        internal SqlCommand(MySqlCommand generatedCommand) { command = generatedCommand; generated = true; }

        public CommandType CommandType { get; set; } = CommandType.Text;

        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public int ExecuteNonQuery()
        {
            return SqlException.Wrap(() =>
            {
                int rows = Prepare().ExecuteNonQuery();
                ReadOutputs();
                return rows;
            });
        }

        /// <summary>
        /// Output parameters are not read back here, unlike SqlClient, which fills them once the
        /// reader is closed.
        /// </summary>
        public SqlDataReader ExecuteReader() { return SqlException.Wrap(() => new SqlDataReader(Prepare().ExecuteReader())); }

        public void Dispose() { command.Dispose(); }

        internal MySqlCommand Prepare()
        {
            if (generated) return command;
            command.Connection = connection.Inner;
            command.Parameters.Clear();
            outputs.Clear();
            if (CommandType == CommandType.StoredProcedure)
                command.CommandText = Call();
            else
            {
                command.CommandText = Rewrite(text);
                foreach (var p in Parameters.Items) command.Parameters.Add(p.ToMySql(p.ParameterName.Trim()));
            }
            return command;
        }

        // CALL proc(@p0, @p1, @_sqlc2 ...): IN parameters are bound (NULL when the caller has none), OUT and INOUT
        // parameters go through user variables that ReadOutputs reads back. RETURN_VALUE is the procedure's last OUT parameter.
        string Call()
        {
            string name = Regex.Replace(text.Trim(), @"^\[?dbo\]?\.", "", RegexOptions.IgnoreCase);
            var sets = new StringBuilder();
            var args = new List<string>();
            var used = new HashSet<SqlParameter>();
            var declared = ProcedureParameters(name);
            for (int i = 0; i < declared.Count; i++)
            {
                var p = Parameters.Find(declared[i].Key);
                string arg = "@p" + i;
                // A parameter the caller did not give is sent as NULL, unlike SQL Server, which
                // uses the procedure's default or raises an error when it has none.
                command.Parameters.Add(p != null ? p.ToMySql(arg) : new MySqlParameter(arg, DBNull.Value));
                if (p != null) used.Add(p);
                if (declared[i].Value != "IN")
                {
                    string variable = "@_sqlc" + i;
                    if (declared[i].Value == "INOUT") sets.Append("SET " + variable + " = " + arg + "; ");
                    if (p != null && p.Direction != ParameterDirection.Input) outputs.Add(new KeyValuePair<SqlParameter, string>(p, variable));
                    arg = variable;
                }
                args.Add(arg);
            }
            // When the procedure declares no parameters or is not found, unmatched parameters
            // other than the return value are dropped without error, unlike SQL Server, which
            // rejects them.
            foreach (var p in Parameters.Items.Where(p => !used.Contains(p)))
            {
                if (p.Direction == ParameterDirection.ReturnValue) p.Value = 0;   // SQL Server's return value when a procedure returns none
                else if (declared.Count > 0) throw new SqlException("Procedure " + name + " has no parameter named " + p.ParameterName, null);
            }
            return sets + "CALL `" + name + "`(" + string.Join(", ", args) + ")";
        }

        List<KeyValuePair<string, string>> ProcedureParameters(string name)
        {
            var c = connection.Inner;
            bool open = c.State == ConnectionState.Open;
            if (!open) c.Open();   // Fill opens the connection itself, later
            try
            {
                List<KeyValuePair<string, string>> list;
                string key = c.Database + "." + name;
                if (Procedures.TryGetValue(key, out list)) return list;
                list = new List<KeyValuePair<string, string>>();
                using (var q = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() " +
                    "AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", c))
                {
                    q.Parameters.AddWithValue("@name", name);
                    using (var r = q.ExecuteReader())
                        while (r.Read()) list.Add(new KeyValuePair<string, string>(r.GetString(0), r.GetString(1)));
                }
                if (list.Count > 0) Procedures[key] = list;
                return list;
            }
            finally
            {
                if (!open) c.Close();
            }
        }

        void ReadOutputs()
        {
            if (outputs.Count == 0) return;
            using (var q = new MySqlCommand("SELECT " + string.Join(", ", outputs.Select(o => o.Value)), command.Connection))
            using (var r = q.ExecuteReader())
            {
                r.Read();
                for (int i = 0; i < outputs.Count; i++) outputs[i].Key.SetOutput(r.GetValue(i));
            }
        }

        // The SQL Server syntax of the project's inline SQL that MariaDB lacks, and nothing else.
        static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", "SELECT $2 LIMIT $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            sql = Regex.Replace(sql, @"(?<!@)\b(\w+)\s*=\s*'(True|False)'",
                m => m.Groups[1].Value + " = " + (m.Groups[2].Value.Equals("True", StringComparison.OrdinalIgnoreCase) ? "1" : "0"), RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"CONVERT\s*\(\s*VARCHAR\s*\(\s*(\d+)\s*\)\s*,\s*([^,()]+?)\s*(,\s*\d+\s*)?\)", "CAST($2 AS CHAR($1))", RegexOptions.IgnoreCase);
            return sql.Contains("+") ? Concatenate(sql) : sql;
        }

        // "a + ' (' + b as X" in a select list becomes "CONCAT(a, ' (', b) as X" (only items with an alias and a string literal).
        static string Concatenate(string sql)
        {
            var items = SplitTopLevel(sql, ',');
            for (int i = 0; i < items.Count; i++)
            {
                var m = Regex.Match(items[i], @"^(\s*(?:SELECT\s+)?)(.+?)(\s+AS\s+\w+\s*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                var terms = m.Success ? SplitTopLevel(m.Groups[2].Value, '+') : null;
                if (terms != null && terms.Count > 1 && terms.Any(t => t.Trim().StartsWith("'")))
                    items[i] = m.Groups[1].Value + "CONCAT(" + string.Join(", ", terms.Select(t => t.Trim())) + ")" + m.Groups[3].Value;
            }
            return string.Join(",", items);
        }

        static List<string> SplitTopLevel(string s, char separator)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == separator && depth == 0) { parts.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(s.Substring(start));
            return parts;
        }
    }
}

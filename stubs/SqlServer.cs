// STAND-IN FOR SQL SERVER. The program was written against Microsoft SQL Server, which cannot be
// had on this machine. This one class stands in for it: it opens the program's SQLite file
// (through Mono.Data.Sqlite) and runs the T-SQL text the program passes, rewriting TOP n / TOP(n)
// into LIMIT n and ISNULL(a, b) into SQLite's IFNULL(a, b) (ISNULL is an operator keyword in
// SQLite). Nothing else in the program knows that the database is SQLite.
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace VellaNo.Stubs
{
    /// <summary>
    /// One connection to the program's database, with an optional transaction. Values are passed
    /// as parameters named @p0, @p1... in the order given.
    /// </summary>
    public sealed class SqlServer : IDisposable
    {
        static readonly Regex TopClause = new Regex(@"\bTOP\s*(?:\(\s*(\d+)\s*\)|(\d+)\b)\s*", RegexOptions.IgnoreCase);
        static readonly Regex IsNullCall = new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase);
        static readonly Regex NumberGluedToWord = new Regex(@"(?<![\w.'])(\d+)(?=(and|or)\b)", RegexOptions.IgnoreCase);

        SqliteConnection connection;
        SqliteTransaction transaction;

        /// <summary>
        /// Path of the database file; set once at start from the program's settings.
        /// </summary>
        public static string DatabasePath { get; set; }

        /// <summary>
        /// Opens a connection to the database at DatabasePath.
        /// </summary>
        public SqlServer()
        {
            connection = new SqliteConnection("Data Source=" + DatabasePath + ";DateTimeFormat=ISO8601");
            connection.Open();
            using (var pragma = connection.CreateCommand())
            {
                pragma.CommandText = "PRAGMA busy_timeout = 5000";
                pragma.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Starts a transaction that the following calls on this connection join.
        /// </summary>
        public void BeginTransaction()
        {
            transaction = connection.BeginTransaction();
        }

        /// <summary>
        /// Commits the open transaction.
        /// </summary>
        public void Commit()
        {
            transaction.Commit();
            transaction = null;
        }

        /// <summary>
        /// Rolls back the open transaction, if any.
        /// </summary>
        public void Rollback()
        {
            if (transaction != null)
            {
                transaction.Rollback();
                transaction = null;
            }
        }

        /// <summary>
        /// Runs a query and returns its rows. Whole-number columns come back as decimal, as SQL
        /// Server's numeric ids do; columns declared INT stay Int32.
        /// </summary>
        public DataTable GetDataTable(string sql, params object[] values)
        {
            DataTable result = new DataTable();
            using (SqliteCommand command = CreateCommand(sql, values))
            using (IDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    Type type = reader.GetFieldType(i);
                    string name = reader.GetName(i);
                    while (result.Columns.Contains(name))
                    {
                        name += "1";
                    }
                    result.Columns.Add(name, type == typeof(long) || type == typeof(object) ? typeof(decimal) : type);
                }
                object[] items = new object[reader.FieldCount];
                while (reader.Read())
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        object item = reader.IsDBNull(i) ? DBNull.Value : reader.GetValue(i);
                        if (item != DBNull.Value && result.Columns[i].DataType == typeof(decimal) && !(item is decimal))
                        {
                            item = Convert.ToDecimal(item, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        items[i] = item;
                    }
                    result.Rows.Add(items);
                }
            }
            result.AcceptChanges();
            return result;
        }

        /// <summary>
        /// Runs the statement and returns the first column of its first row (null when there is
        /// none). A whole number that fits comes back as Int32, as SQL Server's COUNT does.
        /// </summary>
        public object ExecuteScalar(string sql, params object[] values)
        {
            using (SqliteCommand command = CreateCommand(sql, values))
            {
                object value = command.ExecuteScalar();
                if (value is long && (long)value <= int.MaxValue && (long)value >= int.MinValue)
                {
                    return Convert.ToInt32(value);
                }
                return value;
            }
        }

        /// <summary>
        /// Runs a statement and returns the number of rows it changed.
        /// </summary>
        public int ExecuteNonQuery(string sql, params object[] values)
        {
            using (SqliteCommand command = CreateCommand(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Id given to the last row inserted on this connection.
        /// </summary>
        public decimal LastInsertId()
        {
            using (SqliteCommand command = CreateCommand("SELECT last_insert_rowid()", new object[0]))
            {
                return Convert.ToDecimal(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Runs a script of several statements as written (schema and seed files).
        /// </summary>
        public void RunScript(string script)
        {
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = script;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Rewrites the T-SQL text that SQLite does not take: TOP n / TOP(n) becomes LIMIT n at the
        /// end of the query it belongs to, ISNULL( becomes IFNULL(, and a number glued to AND/OR gets
        /// its space back. Text inside quotes is left alone.
        /// </summary>
        public static string Rewrite(string sql)
        {
            sql = NumberGluedToWord.Replace(sql, m => Quoted(sql, m.Index) ? m.Value : m.Value + " ");
            sql = IsNullCall.Replace(sql, m => Quoted(sql, m.Index) ? m.Value : "IFNULL(");
            Match match = TopClause.Match(sql);
            while (match.Success)
            {
                if (Quoted(sql, match.Index))
                {
                    match = TopClause.Match(sql, match.Index + match.Length);
                    continue;
                }
                string count = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
                int end = EndOfQuery(sql, match.Index + match.Length);
                StringBuilder text = new StringBuilder(sql);
                text.Insert(end, " LIMIT " + count + " ");
                text.Remove(match.Index, match.Length);
                sql = text.ToString();
                match = TopClause.Match(sql, match.Index);
            }
            return sql;
        }

        /// <summary>
        /// True when the position lies inside a quoted string.
        /// </summary>
        static bool Quoted(string sql, int position)
        {
            return sql.Substring(0, position).Split('\'').Length % 2 == 0;
        }

        /// <summary>
        /// Where the query that starts at the given position ends: at the parenthesis that closes
        /// it, at a semicolon, or at the end of the text.
        /// </summary>
        static int EndOfQuery(string sql, int start)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                else if (!quoted && c == '(')
                {
                    depth++;
                }
                else if (!quoted && c == ')')
                {
                    if (depth == 0)
                    {
                        return i;
                    }
                    depth--;
                }
                else if (!quoted && c == ';' && depth == 0)
                {
                    return i;
                }
            }
            return sql.Length;
        }

        SqliteCommand CreateCommand(string sql, object[] values)
        {
            SqliteCommand command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = Rewrite(sql);
            for (int i = 0; i < values.Length; i++)
            {
                object value = values[i] ?? DBNull.Value;
                if (value is Enum)
                {
                    value = Convert.ToInt32(value);
                }
                command.Parameters.AddWithValue("@p" + i, value);
            }
            return command;
        }

        /// <summary>
        /// Closes the connection, rolling back a transaction left open.
        /// </summary>
        public void Dispose()
        {
            Rollback();
            connection.Dispose();
        }
    }
}

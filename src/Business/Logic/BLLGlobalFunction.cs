using System;
using System.Data;
using VellaNo.Global;
using VellaNo.Stubs;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Data access shared by every form: field look-ups, queries, numbering, locks and
    /// user-defined fields.
    /// </summary>
    public static partial class BLLGlobalFunction
    {
        #region Queries

        /// <summary>
        /// SELECT fields FROM table WHERE condition, as a table. The condition may carry its own
        /// ORDER BY.
        /// </summary>
        /// <param name="tableName">Table, or tables with their joins</param>
        /// <param name="fields">Select list</param>
        /// <param name="condition">Where condition</param>
        /// <param name="connection">Connection of an open transaction, or null</param>
        public static DataTable GetFieldValue(string tableName, string fields, string condition, SqlServer connection = null)
        {
            try
            {
                return Run(connection, db => db.GetDataTable(SelectText(fields, tableName, condition)));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// SELECT fields FROM table WHERE condition: the first value, or the whole table when
        /// asTable is true.
        /// </summary>
        /// <param name="fields">Select list</param>
        /// <param name="tableName">Table, or tables with their joins</param>
        /// <param name="condition">Where condition</param>
        /// <param name="asTable">True to return the rows as a DataTable</param>
        /// <param name="connection">Connection of an open transaction, or null</param>
        public static object GetFieldValue(string fields, string tableName, string condition, bool asTable, SqlServer connection = null)
        {
            try
            {
                string query = SelectText(fields, tableName, condition);
                return Run(connection, db => asTable ? db.GetDataTable(query) : db.ExecuteScalar(query));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs a statement and returns the first column of its first row.
        /// </summary>
        public static object ExecuteQuery(string query, GlobalRepository.Execute execute = GlobalRepository.Execute.Scalar, SqlServer connection = null)
        {
            try
            {
                return Run(connection, db => db.ExecuteScalar(query));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs a query and returns its rows.
        /// </summary>
        public static DataTable GetDataFromQuery(string query)
        {
            try
            {
                return Run(null, db => db.GetDataTable(query));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The grid column setup rows of a form's grid, in display order.
        /// </summary>
        public static DataTable GetGridColumnSetup(short formId, string gridName)
        {
            try
            {
                return Run(null, db => db.GetDataTable("SELECT * FROM GridColumnSetup WHERE FormId = @p0 AND GridName = @p1 ORDER BY DisplayOrder", formId, gridName));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Rows of a search query (its first column the id, its second the text shown) within the
        /// condition, whose shown text contains the text typed.
        /// </summary>
        public static DataTable Search(string query, string condition, string text)
        {
            try
            {
                DataTable rows = Run(null, db => db.GetDataTable(query + (string.IsNullOrWhiteSpace(condition) ? string.Empty : " AND (" + condition + ")")));
                for (int i = rows.Rows.Count - 1; i >= 0; i--)
                {
                    if (rows.Rows[i][1].ToString().IndexOf(text ?? string.Empty, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        rows.Rows.RemoveAt(i);
                    }
                }
                return rows;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the work on the given connection, or on a new one that is closed afterwards.
        /// </summary>
        internal static T Run<T>(SqlServer connection, Func<SqlServer, T> work)
        {
            if (connection != null)
            {
                return work(connection);
            }
            using (SqlServer db = new SqlServer())
            {
                return work(db);
            }
        }

        static string SelectText(string fields, string tableName, string condition)
        {
            return "SELECT " + fields + " FROM " + tableName + (string.IsNullOrWhiteSpace(condition) ? string.Empty : " WHERE " + condition);
        }

        #endregion
    }
}

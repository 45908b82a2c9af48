using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using VellaNo.Global;
using VellaNo.Stubs;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Numbering, edit locks, user-defined fields and row saving shared by the documents.
    /// </summary>
    public static partial class BLLGlobalFunction
    {
        #region Numbering

        /// <summary>
        /// The next code of the company's number series for a form (prefix and zero-padded
        /// number), taken from the series and stored back.
        /// </summary>
        public static string NextDocumentNo(SqlServer db, decimal companyMasterId, short formId)
        {
            DataTable series = db.GetDataTable("SELECT CodeGenerationId, Prefix, LastNumber, Width FROM CodeGeneration WHERE CompanyMasterId = @p0 AND FormId = @p1", companyMasterId, formId);
            if (series.Rows.Count == 0)
            {
                db.ExecuteNonQuery("INSERT INTO CodeGeneration (CompanyMasterId, FormId, Prefix, LastNumber, Width) VALUES (@p0, @p1, '', 0, 5)", companyMasterId, formId);
                series = db.GetDataTable("SELECT CodeGenerationId, Prefix, LastNumber, Width FROM CodeGeneration WHERE CompanyMasterId = @p0 AND FormId = @p1", companyMasterId, formId);
            }
            DataRow row = series.Rows[0];
            int next = Convert.ToInt32(row["LastNumber"]) + 1;
            db.ExecuteNonQuery("UPDATE CodeGeneration SET LastNumber = @p0 WHERE CodeGenerationId = @p1", next, row["CodeGenerationId"]);
            return row["Prefix"] + next.ToString(CultureInfo.InvariantCulture).PadLeft(Convert.ToInt32(row["Width"]), '0');
        }

        #endregion

        #region Locks

        /// <summary>
        /// Locks a row for this login. Returns the name of the user who already holds it, or an
        /// empty string when the lock is taken (or already ours).
        /// </summary>
        public static string CheckUpdateLoginDetailsTransactionId(string tableName, string uniqueId, decimal loginDetailsTransactionId, int lockType, short formId = 0, bool detailsOnly = false, SqlServer connection = null)
        {
            try
            {
                return Run(connection, db => Lock(db, tableName, Convert.ToDecimal(uniqueId), 0, loginDetailsTransactionId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Locks the given detail rows of a header row for this login (kept under the header's
        /// table, so releasing that table releases them). Returns the holder's name when any of
        /// them is held by another login.
        /// </summary>
        public static string CheckUpdateDetailLoginDetailsTransactionId(string tableName, decimal headerId, string detailIds, decimal loginDetailsTransactionId, SqlServer connection = null)
        {
            try
            {
                return Run(connection, db =>
                {
                    string holder = string.Empty;
                    foreach (string id in detailIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        holder = holder != string.Empty ? holder : Lock(db, tableName, headerId, Convert.ToDecimal(id), loginDetailsTransactionId);
                    }
                    return holder;
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Releases the locks this login holds on the listed tables.
        /// </summary>
        public static void ClearLoginDetailsTransactionId(string tableNames, decimal loginDetailsTransactionId, SqlServer connection = null, short formId = 0)
        {
            try
            {
                Run(connection, db =>
                {
                    foreach (string table in tableNames.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        db.ExecuteNonQuery("DELETE FROM RecordLock WHERE TableName = @p0 AND LoginDetailsTransactionId = @p1", table.Trim(), loginDetailsTransactionId);
                    }
                    return 0;
                });
            }
            catch
            {
                throw;
            }
        }

        static string Lock(SqlServer db, string tableName, decimal rowId, decimal detailId, decimal loginDetailsTransactionId)
        {
            DataTable holder = db.GetDataTable("SELECT RL.LoginDetailsTransactionId, IFNULL(U.UserName, '') AS UserName FROM RecordLock RL LEFT JOIN LoginDetailsTransaction L ON L.LoginDetailsTransactionId = RL.LoginDetailsTransactionId LEFT JOIN UserMaster U ON U.UserMasterId = L.UserMasterId WHERE RL.TableName = @p0 AND RL.RowId = @p1 AND RL.DetailId = @p2", tableName, rowId, detailId);
            if (holder.Rows.Count > 0)
            {
                return Convert.ToDecimal(holder.Rows[0]["LoginDetailsTransactionId"]) == loginDetailsTransactionId ? string.Empty : holder.Rows[0]["UserName"].ToString();
            }
            db.ExecuteNonQuery("INSERT INTO RecordLock (TableName, RowId, DetailId, LoginDetailsTransactionId) VALUES (@p0, @p1, @p2, @p3)", tableName, rowId, detailId, loginDetailsTransactionId);
            return string.Empty;
        }

        #endregion

        #region Rows

        /// <summary>
        /// Inserts a row into a table, taking the values of the columns both share and then the
        /// given values; returns the new id.
        /// </summary>
        public static decimal InsertRow(SqlServer db, string tableName, DataRow source, IDictionary<string, object> values)
        {
            Dictionary<string, object> fields = RowValues(db, tableName, source, values);
            List<string> names = fields.Keys.ToList();
            db.ExecuteNonQuery("INSERT INTO " + tableName + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", names.Select((n, i) => "@p" + i)) + ")", names.Select(n => fields[n]).ToArray());
            return db.LastInsertId();
        }

        /// <summary>
        /// Updates the row of a table with the given id from the columns both share and the given
        /// values.
        /// </summary>
        public static void UpdateRow(SqlServer db, string tableName, decimal id, DataRow source, IDictionary<string, object> values)
        {
            Dictionary<string, object> fields = RowValues(db, tableName, source, values);
            fields.Remove(tableName + "Id");
            List<string> names = fields.Keys.ToList();
            List<object> parameters = names.Select(n => fields[n]).ToList();
            parameters.Add(id);
            db.ExecuteNonQuery("UPDATE " + tableName + " SET " + string.Join(", ", names.Select((n, i) => n + " = @p" + i)) + " WHERE " + tableName + "Id = @p" + names.Count, parameters.ToArray());
        }

        /// <summary>
        /// Inserts the row when its id (tableName + "Id") is not above zero, else updates it;
        /// returns its id.
        /// </summary>
        public static decimal SaveRow(SqlServer db, string tableName, DataRow source, IDictionary<string, object> values)
        {
            object id = source.Table.Columns.Contains(tableName + "Id") ? source[tableName + "Id"] : null;
            if (id != null && !(id is DBNull) && Convert.ToDecimal(id) > 0)
            {
                UpdateRow(db, tableName, Convert.ToDecimal(id), source, values);
                return Convert.ToDecimal(id);
            }
            return InsertRow(db, tableName, source, values);
        }

        #endregion

        #region Document headers

        /// <summary>
        /// Gives a new document its number: the typed one when it is free in the company and
        /// year, else the next of the series. Returns true when the typed number was taken.
        /// </summary>
        public static bool GiveDocumentNo(SqlServer db, string tableName, Entitites.TransactionEntity document, short formId)
        {
            string used = "SELECT COUNT(1) FROM " + tableName + " WHERE DocumentNo = @p0 AND CompanyMasterId = @p1 AND YearId = @p2";
            bool numberUsed = document.DocumentNo != string.Empty && Convert.ToInt32(db.ExecuteScalar(used, document.DocumentNo, document.CompanyMasterId, document.YearId)) > 0;
            if (document.DocumentNo == string.Empty || numberUsed)
            {
                do
                {
                    document.DocumentNo = NextDocumentNo(db, document.CompanyMasterId, formId);
                }
                while (Convert.ToInt32(db.ExecuteScalar(used, document.DocumentNo, document.CompanyMasterId, document.YearId)) > 0);
            }
            return numberUsed;
        }

        /// <summary>
        /// Saves a new document in one transaction: its number, its header row, then its lines
        /// (given the new id). Returns true when the typed number was already used.
        /// </summary>
        public static bool InsertDocument(string tableName, Entitites.TransactionEntity document, short formId, IDictionary<string, object> headerValues, Action<SqlServer, decimal> saveLines)
        {
            using (SqlServer db = new SqlServer())
            {
                db.BeginTransaction();
                bool numberUsed = GiveDocumentNo(db, tableName, document, formId);
                headerValues["DocumentNo"] = document.DocumentNo;
                saveLines(db, InsertRow(db, tableName, null, headerValues));
                db.Commit();
                return numberUsed;
            }
        }

        /// <summary>
        /// The header columns of a document, for saving.
        /// </summary>
        public static Dictionary<string, object> HeaderValues(Entitites.TransactionEntity document)
        {
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "DocumentNo", document.DocumentNo }, { "SerialNo", document.SerialNo }, { "DocumentDate", document.DocumentDate },
                { "CompanyMasterId", document.CompanyMasterId }, { "BranchGodownMasterId", document.BranchGodownMasterId },
                { "CategoryMasterId", document.CategoryMasterId }, { "DivisionMasterId", document.DivisionMasterId }, { "YearId", document.YearId },
                { "PartyAccountMasterId", document.PartyAccountMasterId },
                { "TermsAndCondition1", document.TermsAndCondition1 }, { "TermsAndCondition2", document.TermsAndCondition2 },
                { "EntryUserMasterId", document.EntryUserMasterId }
            };
        }

        /// <summary>
        /// Finds the document with this number in the company, branch, category and year, reads
        /// its header and header UDF values into the entity and returns its row; null when there
        /// is none.
        /// </summary>
        public static DataRow ReadDocument(string tableName, Entitites.TransactionEntity document, string documentNo, decimal companyMasterId, decimal branchGodownMasterId, decimal categoryMasterId, decimal yearId)
        {
            DataTable header = Run(null, db => db.GetDataTable("SELECT * FROM " + tableName + " WHERE DocumentNo = @p0 AND CompanyMasterId = @p1 AND BranchGodownMasterId = @p2 AND CategoryMasterId = @p3 AND YearId = @p4", documentNo, companyMasterId, branchGodownMasterId, categoryMasterId, yearId));
            if (header.Rows.Count == 0)
            {
                return null;
            }
            ReadHeader(header.Rows[0], document);
            document.UserDefinedFields = GetUDFValue(tableName, Convert.ToDecimal(header.Rows[0][tableName + "Id"])).Tables["Fields"];
            return header.Rows[0];
        }

        /// <summary>
        /// Reads the header columns of a saved document.
        /// </summary>
        static void ReadHeader(DataRow row, Entitites.TransactionEntity document)
        {
            document.DocumentNo = row["DocumentNo"].ToString();
            document.SerialNo = row["SerialNo"].ToString();
            document.DocumentDate = Convert.ToDateTime(row["DocumentDate"]);
            document.CompanyMasterId = Convert.ToDecimal(row["CompanyMasterId"]);
            document.BranchGodownMasterId = Convert.ToDecimal(row["BranchGodownMasterId"]);
            document.CategoryMasterId = Convert.ToDecimal(row["CategoryMasterId"]);
            document.DivisionMasterId = Convert.ToDecimal(row["DivisionMasterId"]);
            document.YearId = Convert.ToDecimal(row["YearId"]);
            document.PartyAccountMasterId = row["PartyAccountMasterId"] is DBNull ? 0 : Convert.ToDecimal(row["PartyAccountMasterId"]);
            document.TermsAndCondition1 = row["TermsAndCondition1"].ToString();
            document.TermsAndCondition2 = row["TermsAndCondition2"].ToString();
            document.EntryUserMasterId = Convert.ToDecimal(row["EntryUserMasterId"]);
        }

        #endregion

        #region Row values

        static Dictionary<string, object> RowValues(SqlServer db, string tableName, DataRow source, IDictionary<string, object> values)
        {
            Dictionary<string, object> fields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow column in db.GetDataTable("SELECT name FROM pragma_table_info(@p0)", tableName).Rows)
            {
                string name = column["name"].ToString();
                if (source != null && source.Table.Columns.Contains(name) && !name.Equals(tableName + "Id", StringComparison.OrdinalIgnoreCase))
                {
                    fields[name] = source[name];
                }
                if (values != null && values.ContainsKey(name))
                {
                    fields[name] = values[name];
                }
            }
            return fields;
        }

        #endregion
    }
}

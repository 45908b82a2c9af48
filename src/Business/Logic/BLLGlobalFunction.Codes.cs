using System;
using System.Data;
using System.Globalization;
using System.Linq;
using VellaNo.Global;
using VellaNo.Stubs;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Codes typed or generated on lines, and user-defined field values.
    /// </summary>
    public static partial class BLLGlobalFunction
    {
        const int CodeLength = 10;

        /// <summary>
        /// A complaint code of ten characters: the typed text when it is already whole and not
        /// used by another line, else the typed prefix followed by the next free number of the
        /// company (the condition). The SQL table names the code setting asked for.
        /// </summary>
        public static string AutoGenerateCode(string typed, GlobalRepository.SQLTableName codeTable, string condition, decimal detailsId)
        {
            try
            {
                string prefix = (typed ?? string.Empty).Trim().ToUpperInvariant();
                return Run(null, db =>
                {
                    DataTable used = db.GetDataTable("SELECT CID.ComplainNo FROM ComplainInwardDetails CID INNER JOIN ComplainInward CI ON CI.ComplainInwardId = CID.ComplainInwardId WHERE " + condition + " AND CID.ComplainInwardDetailsId <> @p0 AND CID.ComplainNo LIKE @p1", detailsId, prefix + "%");
                    if (prefix.Length >= CodeLength)
                    {
                        if (used.AsEnumerable().Any(r => r[0].ToString().Equals(prefix, StringComparison.OrdinalIgnoreCase)))
                        {
                            throw new InvalidOperationException("Entered code already exist, Please enter another code");
                        }
                        return prefix;
                    }
                    int digits = CodeLength - prefix.Length;
                    long last = 0;
                    foreach (DataRow row in used.Rows)
                    {
                        long number;
                        string code = row[0].ToString();
                        if (code.Length == CodeLength && long.TryParse(code.Substring(prefix.Length), NumberStyles.None, CultureInfo.InvariantCulture, out number))
                        {
                            last = Math.Max(last, number);
                        }
                    }
                    string next = (last + 1).ToString(CultureInfo.InvariantCulture);
                    if (next.Length > digits)
                    {
                        throw new InvalidOperationException("Code not Generated due to code length limit Exceed");
                    }
                    return prefix + next.PadLeft(digits, '0');
                });
            }
            catch
            {
                throw;
            }
        }

        #region User-defined fields

        /// <summary>
        /// Column names of the header UDFs (UDF_FieldName_FormId), comma-separated.
        /// </summary>
        public static string GetUdfColumnForHeader(DataTable userDefinedFields)
        {
            return string.Join(",", userDefinedFields.AsEnumerable().Select(r => "UDF_" + r["FieldName"] + "_" + r["FormId"]));
        }

        /// <summary>
        /// Values of the header UDFs, comma-separated in the order of GetUdfColumnForHeader.
        /// </summary>
        public static string GetUdfString(DataTable userDefinedFields, GlobalRepository.Mode mode)
        {
            return string.Join(",", userDefinedFields.AsEnumerable().Select(r => r["FieldValue"].ToString()));
        }

        /// <summary>
        /// Saves the header UDF values of a document and the detail UDF columns (UDF_...) of its
        /// lines.
        /// </summary>
        public static void SaveUDFValues(SqlServer db, string tableName, decimal id, DataTable userDefinedFields)
        {
            db.ExecuteNonQuery("DELETE FROM UDFValue WHERE TableName = @p0 AND RowId = @p1", tableName, id);
            if (userDefinedFields == null)
            {
                return;
            }
            foreach (DataRow field in userDefinedFields.Rows)
            {
                db.ExecuteNonQuery("INSERT INTO UDFValue (TableName, RowId, FormId, FieldName, FieldValue) VALUES (@p0, @p1, @p2, @p3, @p4)", tableName, id, field["FormId"], field["FieldName"], field["FieldValue"]);
            }
        }

        /// <summary>
        /// Saves the UDF_FieldName_FormId columns of a line.
        /// </summary>
        public static void SaveDetailUDFValues(SqlServer db, string tableName, decimal id, DataRow line)
        {
            db.ExecuteNonQuery("DELETE FROM UDFValue WHERE TableName = @p0 AND RowId = @p1", tableName, id);
            foreach (DataColumn column in line.Table.Columns)
            {
                string[] parts = column.ColumnName.Split('_');
                if (parts.Length == 3 && parts[0] == "UDF")
                {
                    db.ExecuteNonQuery("INSERT INTO UDFValue (TableName, RowId, FormId, FieldName, FieldValue) VALUES (@p0, @p1, @p2, @p3, @p4)", tableName, id, parts[2], parts[1], line[column].ToString());
                }
            }
        }

        /// <summary>
        /// The UDF values of a saved document: "DocumentLevel" (one row, a UDF_FieldName_FormId
        /// column per header field), "DetailLevel" (a row per line, keyed by tableName + "DetailsId")
        /// and "Fields" (the saved values as rows).
        /// </summary>
        public static DataSet GetUDFValue(string tableName, decimal id)
        {
            try
            {
                return Run(null, db =>
                {
                    DataSet values = new DataSet();
                    DataTable header = db.GetDataTable("SELECT FormId, FieldName, FieldValue, RowId FROM UDFValue WHERE TableName = @p0 AND RowId = @p1", tableName, id);
                    DataTable lines = db.GetDataTable("SELECT U.FormId, U.FieldName, U.FieldValue, U.RowId FROM UDFValue U INNER JOIN " + tableName + "Details D ON D." + tableName + "DetailsId = U.RowId WHERE U.TableName = @p0 AND D." + tableName + "Id = @p1", tableName + "Details", id);
                    DataTable documentLevel = Pivot(header, "DocumentLevel", tableName + "Id");
                    if (documentLevel.Rows.Count == 0)
                    {
                        documentLevel.Rows.Add(id);
                    }
                    values.Tables.Add(documentLevel);
                    values.Tables.Add(Pivot(lines, "DetailLevel", tableName + "DetailsId"));
                    header.TableName = "Fields";
                    values.Tables.Add(header);
                    return values;
                });
            }
            catch
            {
                throw;
            }
        }

        static DataTable Pivot(DataTable values, string name, string keyColumn)
        {
            DataTable pivot = new DataTable(name);
            pivot.Columns.Add(keyColumn, typeof(decimal));
            foreach (DataRow value in values.Rows)
            {
                string column = "UDF_" + value["FieldName"] + "_" + value["FormId"];
                if (!pivot.Columns.Contains(column))
                {
                    pivot.Columns.Add(column);
                }
                DataRow row = pivot.AsEnumerable().FirstOrDefault(r => r.Field<decimal>(keyColumn) == Convert.ToDecimal(value["RowId"]));
                if (row == null)
                {
                    row = pivot.Rows.Add(Convert.ToDecimal(value["RowId"]));
                }
                row[column] = value["FieldValue"];
            }
            return pivot;
        }

        #endregion
    }
}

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
        /// Saves the header UDF values of a document into its UDF table (tableName + "UDF", a
        /// UDF_FieldName_FormId column per field).
        /// </summary>
        public static void SaveUDFValues(SqlServer db, string tableName, decimal id, DataTable userDefinedFields)
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (userDefinedFields != null)
            {
                foreach (DataRow field in userDefinedFields.Rows)
                {
                    values["UDF_" + field["FieldName"] + "_" + field["FormId"]] = field["FieldValue"];
                }
            }
            SaveUDFRow(db, tableName + "UDF", tableName + "Id", id, values);
        }

        /// <summary>
        /// Saves the UDF_FieldName_FormId columns of a line into its UDF table (tableName + "UDF").
        /// </summary>
        public static void SaveDetailUDFValues(SqlServer db, string tableName, decimal id, DataRow line)
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (DataColumn column in line.Table.Columns)
            {
                if (column.ColumnName.StartsWith("UDF_", StringComparison.Ordinal))
                {
                    values[column.ColumnName] = line[column];
                }
            }
            SaveUDFRow(db, tableName + "UDF", tableName + "Id", id, values);
        }

        static void SaveUDFRow(SqlServer db, string udfTable, string keyColumn, decimal id, Dictionary<string, object> values)
        {
            db.ExecuteNonQuery("DELETE FROM " + udfTable + " WHERE " + keyColumn + " = @p0", id);
            values[keyColumn] = id;
            InsertRow(db, udfTable, null, values);
        }

        /// <summary>
        /// The UDF values of a saved document: "DocumentLevel" (its row of tableName + "UDF"),
        /// "DetailLevel" (the rows of tableName + "DetailsUDF" of its lines) and "Fields" (the
        /// header values as FieldName and FieldValue rows).
        /// </summary>
        public static DataSet GetUDFValue(string tableName, decimal id)
        {
            try
            {
                return Run(null, db =>
                {
                    DataSet values = new DataSet();
                    DataTable documentLevel = db.GetDataTable("SELECT * FROM " + tableName + "UDF WHERE " + tableName + "Id = @p0", id);
                    documentLevel.TableName = "DocumentLevel";
                    DataTable detailLevel = db.GetDataTable("SELECT U.* FROM " + tableName + "DetailsUDF U INNER JOIN " + tableName + "Details D ON D." + tableName + "DetailsId = U." + tableName + "DetailsId WHERE D." + tableName + "Id = @p0", id);
                    detailLevel.TableName = "DetailLevel";
                    DataTable fields = new DataTable("Fields");
                    fields.Columns.Add("FieldName");
                    fields.Columns.Add("FieldValue");
                    foreach (DataColumn column in documentLevel.Columns)
                    {
                        string[] parts = column.ColumnName.Split('_');
                        if (parts.Length == 3 && parts[0] == "UDF" && documentLevel.Rows.Count > 0)
                        {
                            fields.Rows.Add(parts[1], documentLevel.Rows[0][column]);
                        }
                    }
                    values.Tables.Add(documentLevel);
                    values.Tables.Add(detailLevel);
                    values.Tables.Add(fields);
                    return values;
                });
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VellaNo.Business.Entitites;
using VellaNo.Global;
using VellaNo.Stubs;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Saving, reading and deleting complaint inward documents.
    /// </summary>
    public static class BLLComplainInward
    {
        /// <summary>Form id the complaint inward's number series and UDFs are kept under.</summary>
        public const short FormId = 101;

        /// <summary>
        /// The complaint with this number in the company, branch, category and year; an empty
        /// complaint (id 0) when there is none.
        /// </summary>
        public static ComplainInward GetObject(string documentNo, decimal companyMasterId, decimal branchGodownMasterId, decimal categoryMasterId, decimal yearId)
        {
            try
            {
                ComplainInward complainInward = new ComplainInward();
                DataRow header = BLLGlobalFunction.ReadDocument("ComplainInward", complainInward, documentNo, companyMasterId, branchGodownMasterId, categoryMasterId, yearId);
                if (header != null)
                {
                    complainInward.ComplainInwardId = Convert.ToDecimal(header["ComplainInwardId"]);
                }
                return complainInward;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a new complaint in one transaction: the number from the series (a typed number
        /// already used is replaced), header, lines, material requests, area/cause/action and
        /// UDF values. Returns true when the typed number was already used.
        /// </summary>
        public static bool InsertOrUpdate(ComplainInward complainInward, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, DataTable details, DataTable materialRequest, bool generateNumber, DataTable areaCauseAction)
        {
            try
            {
                return BLLGlobalFunction.InsertDocument("ComplainInward", complainInward, FormId, BLLGlobalFunction.HeaderValues(complainInward), (db, id) =>
                {
                    complainInward.ComplainInwardId = id;
                    SaveLines(db, complainInward, details, materialRequest, areaCauseAction);
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves the edits of a complaint in one transaction: header, lines and requests (new
        /// ones inserted, saved ones updated, deleted ids removed), area/cause/action and UDFs.
        /// </summary>
        public static bool InsertOrUpdate(ComplainInward complainInward, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, ComplainInward traceInformation, short formId, DataTable details, DataTable materialRequest, DataSet traceDetails, string deletedMaterialRequestIds, string deletedDetailIds, DataTable areaCauseAction, ComplainInwardAreaCauseAction areaCauseActionTrace)
        {
            try
            {
                using (SqlServer db = new SqlServer())
                {
                    db.BeginTransaction();
                    BLLGlobalFunction.UpdateRow(db, "ComplainInward", complainInward.ComplainInwardId, null, BLLGlobalFunction.HeaderValues(complainInward));
                    foreach (string id in deletedMaterialRequestIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        db.ExecuteNonQuery("DELETE FROM ComplainInwardMaterialRequest WHERE ComplainInwardMaterialRequestId = @p0", Convert.ToDecimal(id));
                    }
                    foreach (string id in deletedDetailIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        db.ExecuteNonQuery("DELETE FROM ComplainInwardMaterialRequest WHERE ComplainInwardDetailsId = @p0", Convert.ToDecimal(id));
                        db.ExecuteNonQuery("DELETE FROM ComplainInwardDetails WHERE ComplainInwardDetailsId = @p0", Convert.ToDecimal(id));
                    }
                    SaveLines(db, complainInward, details, materialRequest, areaCauseAction);
                    db.Commit();
                    return false;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes a complaint with its lines, requests, area/cause/action and UDF values.
        /// </summary>
        public static void Delete(decimal complainInwardId)
        {
            try
            {
                using (SqlServer db = new SqlServer())
                {
                    db.BeginTransaction();
                    db.ExecuteNonQuery("DELETE FROM ComplainInwardUDF WHERE ComplainInwardId = @p0", complainInwardId);
                    db.ExecuteNonQuery("DELETE FROM ComplainInwardDetailsUDF WHERE ComplainInwardDetailsId IN (SELECT ComplainInwardDetailsId FROM ComplainInwardDetails WHERE ComplainInwardId = @p0)", complainInwardId);
                    db.ExecuteNonQuery("DELETE FROM ComplainInwardAreaCauseAction WHERE ComplainInwardId = @p0", complainInwardId);
                    db.ExecuteNonQuery("DELETE FROM ComplainInwardMaterialRequest WHERE ComplainInwardId = @p0", complainInwardId);
                    db.ExecuteNonQuery("DELETE FROM ComplainInwardDetails WHERE ComplainInwardId = @p0", complainInwardId);
                    db.ExecuteNonQuery("DELETE FROM ComplainInward WHERE ComplainInwardId = @p0", complainInwardId);
                    db.Commit();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts or updates each live line with its requests (linked by the line's UniqueId)
        /// and replaces the complaint's area/cause/action rows.
        /// </summary>
        static void SaveLines(SqlServer db, ComplainInward complainInward, DataTable details, DataTable materialRequest, DataTable areaCauseAction)
        {
            BLLGlobalFunction.SaveUDFValues(db, "ComplainInward", complainInward.ComplainInwardId, complainInward.UserDefinedFields);
            foreach (DataRow line in details.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
            {
                Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "ComplainInwardId", complainInward.ComplainInwardId } };
                if (line.Table.Columns.Contains("PriorityValue") && line["PriorityValue"].ToString() != string.Empty)
                {
                    values["Priority"] = (int)Enum.Parse(typeof(Priority), line["PriorityValue"].ToString());
                }
                decimal lineId = BLLGlobalFunction.SaveRow(db, "ComplainInwardDetails", line, values);
                BLLGlobalFunction.SaveDetailUDFValues(db, "ComplainInwardDetails", lineId, line);
                foreach (DataRow request in materialRequest.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && Convert.ToDecimal(r["ReferenceUniqueId"]) == Convert.ToDecimal(line["UniqueId"])))
                {
                    Dictionary<string, object> requestValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "ComplainInwardId", complainInward.ComplainInwardId }, { "ComplainInwardDetailsId", lineId }, { "MaterialRequisitionType", line["MaterialRequisitionType"] } };
                    BLLGlobalFunction.SaveRow(db, "ComplainInwardMaterialRequest", request, requestValues);
                }
            }
            db.ExecuteNonQuery("DELETE FROM ComplainInwardAreaCauseAction WHERE ComplainInwardId = @p0", complainInward.ComplainInwardId);
            foreach (DataRow row in areaCauseAction.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
            {
                BLLGlobalFunction.InsertRow(db, "ComplainInwardAreaCauseAction", row, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "ComplainInwardId", complainInward.ComplainInwardId } });
            }
        }

        /// <summary>Priority of a line as saved: Low 0, Medium 1, High 2.</summary>
        enum Priority { Low, Medium, High }
    }
}

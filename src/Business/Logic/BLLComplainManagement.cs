using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VellaNo.Business.Entitites;
using VellaNo.Global;
using VellaNo.Stubs;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Saving, reading and deleting complaint management documents.
    /// </summary>
    public static class BLLComplainManagement
    {
        /// <summary>Form id the complaint management's number series is kept under.</summary>
        public const short FormId = 102;

        /// <summary>
        /// The document with this number in the company, branch, category and year; an empty one
        /// (id 0) when there is none.
        /// </summary>
        public static ComplainManagement GetObject(string documentNo, decimal companyMasterId, decimal branchGodownMasterId, decimal categoryMasterId, decimal yearId)
        {
            try
            {
                ComplainManagement complainManagement = new ComplainManagement();
                DataRow header = BLLGlobalFunction.ReadDocument("ComplainManagement", complainManagement, documentNo, companyMasterId, branchGodownMasterId, categoryMasterId, yearId);
                if (header != null)
                {
                    complainManagement.ComplainManagementId = Convert.ToDecimal(header["ComplainManagementId"]);
                }
                return complainManagement;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a new document in one transaction: number from the series, header, the ticked
        /// complaints, their employees and the material pulled for them. The complaint lines are
        /// marked used. Returns true when the typed number was already used.
        /// </summary>
        public static bool InsertOrUpdate(ComplainManagement complainManagement, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, DataTable details, DataTable employees, DataTable materialRequest, bool generateNumber)
        {
            try
            {
                return BLLGlobalFunction.InsertDocument("ComplainManagement", complainManagement, FormId, BLLGlobalFunction.HeaderValues(complainManagement), (db, id) =>
                {
                    complainManagement.ComplainManagementId = id;
                    SaveLines(db, complainManagement, details, employees, materialRequest);
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves the edits of a document in one transaction: header, complaints, employees and
        /// material (new rows inserted, saved rows updated), and the rows whose ids are listed in
        /// deletedIds under their id column's name removed.
        /// </summary>
        public static bool InsertOrUpdate(ComplainManagement complainManagement, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, ComplainManagement traceInformation, DataTable details, DataTable employees, DataTable materialRequest, DataSet traceDetails, Hashtable deletedIds, decimal formId, DataRow setupRow)
        {
            try
            {
                using (SqlServer db = new SqlServer())
                {
                    db.BeginTransaction();
                    BLLGlobalFunction.UpdateRow(db, "ComplainManagement", complainManagement.ComplainManagementId, null, BLLGlobalFunction.HeaderValues(complainManagement));
                    foreach (string table in new[] { "ComplainManagementMaterialRequest", "ComplainManagementEmployeeList", "ComplainManagementDetails" })
                    {
                        foreach (string id in Convert.ToString(deletedIds[table + "Id"]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (table == "ComplainManagementDetails")
                            {
                                db.ExecuteNonQuery("UPDATE ComplainInwardDetails SET IsUsed = 0 WHERE ComplainInwardDetailsId = (SELECT ComplainInwardDetailsId FROM ComplainManagementDetails WHERE ComplainManagementDetailsId = @p0)", Convert.ToDecimal(id));
                            }
                            db.ExecuteNonQuery("DELETE FROM " + table + " WHERE " + table + "Id = @p0", Convert.ToDecimal(id));
                        }
                    }
                    SaveLines(db, complainManagement, details, employees, materialRequest);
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
        /// Deletes a document with its complaints, employees and material; its complaint lines
        /// are free again.
        /// </summary>
        public static int Delete(decimal complainManagementId)
        {
            try
            {
                using (SqlServer db = new SqlServer())
                {
                    db.BeginTransaction();
                    db.ExecuteNonQuery("UPDATE ComplainInwardDetails SET IsUsed = 0 WHERE ComplainInwardDetailsId IN (SELECT ComplainInwardDetailsId FROM ComplainManagementDetails WHERE ComplainManagementId = @p0)", complainManagementId);
                    db.ExecuteNonQuery("DELETE FROM ComplainManagementUDF WHERE ComplainManagementId = @p0", complainManagementId);
                    db.ExecuteNonQuery("DELETE FROM ComplainManagementDetailsUDF WHERE ComplainManagementDetailsId IN (SELECT ComplainManagementDetailsId FROM ComplainManagementDetails WHERE ComplainManagementId = @p0)", complainManagementId);
                    db.ExecuteNonQuery("DELETE FROM ComplainManagementMaterialRequest WHERE ComplainManagementId = @p0", complainManagementId);
                    db.ExecuteNonQuery("DELETE FROM ComplainManagementEmployeeList WHERE ComplainManagementId = @p0", complainManagementId);
                    db.ExecuteNonQuery("DELETE FROM ComplainManagementDetails WHERE ComplainManagementId = @p0", complainManagementId);
                    int deleted = db.ExecuteNonQuery("DELETE FROM ComplainManagement WHERE ComplainManagementId = @p0", complainManagementId);
                    db.Commit();
                    return deleted;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves each ticked complaint, the employees under it (linked by ReferenceUniqueId to its
        /// UniqueId) and its material, kept against the complaint's first employee.
        /// </summary>
        static void SaveLines(SqlServer db, ComplainManagement complainManagement, DataTable details, DataTable employees, DataTable materialRequest)
        {
            BLLGlobalFunction.SaveUDFValues(db, "ComplainManagement", complainManagement.ComplainManagementId, complainManagement.UserDefinedFields);
            foreach (DataRow line in Live(details).Where(r => !r.Table.Columns.Contains("Selection") || Convert.ToBoolean(r["Selection"])))
            {
                Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "ComplainManagementId", complainManagement.ComplainManagementId } };
                decimal lineId = BLLGlobalFunction.SaveRow(db, "ComplainManagementDetails", line, values);
                BLLGlobalFunction.SaveDetailUDFValues(db, "ComplainManagementDetails", lineId, line);
                db.ExecuteNonQuery("UPDATE ComplainInwardDetails SET IsUsed = 1 WHERE ComplainInwardDetailsId = @p0", line["ComplainInwardDetailsId"]);
                decimal firstEmployeeId = 0;
                foreach (DataRow employee in Live(employees).Where(r => Convert.ToInt32(r["ReferenceUniqueId"]) == Convert.ToInt32(line["UniqueId"])))
                {
                    values["ComplainManagementDetailsId"] = lineId;
                    values["ComplainInwardDetailsId"] = line["ComplainInwardDetailsId"];
                    decimal employeeId = BLLGlobalFunction.SaveRow(db, "ComplainManagementEmployeeList", employee, values);
                    firstEmployeeId = firstEmployeeId == 0 ? employeeId : firstEmployeeId;
                }
                foreach (DataRow material in Live(materialRequest).Where(r => Convert.ToInt32(r["ReferenceUniqueId"]) == Convert.ToInt32(line["UniqueId"]) && Convert.ToDecimal(r["Quantity"]) > 0))
                {
                    Dictionary<string, object> materialValues = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
                    materialValues["ComplainManagementDetailsId"] = lineId;
                    if (Convert.ToDecimal(material["ComplainManagementEmployeeListId"]) <= 0)
                    {
                        materialValues["ComplainManagementEmployeeListId"] = firstEmployeeId;
                    }
                    BLLGlobalFunction.SaveRow(db, "ComplainManagementMaterialRequest", material, materialValues);
                }
            }
        }

        static IEnumerable<DataRow> Live(DataTable table)
        {
            return table == null ? Enumerable.Empty<DataRow>() : table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached);
        }
    }

    /// <summary>
    /// Complaint lines of complaint management documents.
    /// </summary>
    public static class BLLComplainManagementDetails
    {
        /// <summary>
        /// Where an assigned complaint stands.
        /// </summary>
        public enum AssignStatus
        {
            New,
            Assigned,
            UnAssigned,
            Closed
        }

        const string Columns = "CID.ComplainInwardId, CID.ComplainInwardDetailsId, CI.DocumentNo AS ComplainInwardNo, CI.DocumentDate AS ComplainInwardDate, CID.ComplainNo, IM.ItemName, IM.ItemCode, AM.AccountName AS PartyName, CID.PartyAccountMasterId, CID.BatchNo, CID.Quantity, CID.TableName, CID.ComplainAddress, CID.ExpectedScheduleDate, CID.MaterialRequisitionType, CID.ScheduleToEmployee, CID.Remarks AS ComplainRemarks ";
        const string Joins = "FROM ComplainInwardDetails CID INNER JOIN ComplainInward CI ON CI.ComplainInwardId = CID.ComplainInwardId INNER JOIN ItemMaster IM ON IM.ItemMasterId = CID.ItemMasterId INNER JOIN AccountMaster AM ON AM.AccountMasterId = CID.PartyAccountMasterId ";

        /// <summary>
        /// The complaints of a saved document, ticked, with their UDF values.
        /// </summary>
        public static DataTable Get(decimal complainManagementId, short formId)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT CMD.ComplainManagementDetailsId, CMD.AssignStatus, CMD.Remarks, 1 AS Selection, U.*, " + Columns + Joins + "INNER JOIN ComplainManagementDetails CMD ON CMD.ComplainInwardDetailsId = CID.ComplainInwardDetailsId LEFT JOIN ComplainManagementDetailsUDF U ON U.ComplainManagementDetailsId = CMD.ComplainManagementDetailsId WHERE CMD.ComplainManagementId = @p0 ORDER BY CMD.ComplainManagementDetailsId", complainManagementId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Complaint lines of saved complaint inwards dated up to the document date, within the
        /// condition (aliases CI and CID), that no assignment holds open: never assigned, or
        /// every assignment's visit left pending (status 2).
        /// </summary>
        public static DataTable PendingGet(string condition, short formId, DateTime documentDate)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT 0 AS ComplainManagementDetailsId, '' AS AssignStatus, 0 AS Selection, " + Columns + Joins +
                    "WHERE " + condition + " AND date(CI.DocumentDate) <= date(@p0) AND NOT EXISTS (SELECT 1 FROM ComplainManagementDetails CMD LEFT JOIN VisitReportDetails VRD ON VRD.ComplainManagementDetailsId = CMD.ComplainManagementDetailsId WHERE CMD.ComplainInwardDetailsId = CID.ComplainInwardDetailsId AND IFNULL(VRD.Status, 0) <> 2) ORDER BY CI.DocumentDate, CID.ComplainInwardDetailsId", documentDate.Date));
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Employees assigned to complaints.
    /// </summary>
    public static class BLLComplainManagementEmployeeList
    {
        /// <summary>The employees of a saved document, with their names.</summary>
        public static DataTable Get(decimal complainManagementId, short formId)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT CMEL.*, AM.AccountName AS EmployeeName FROM ComplainManagementEmployeeList CMEL INNER JOIN AccountMaster AM ON AM.AccountMasterId = CMEL.EmployeeAccountMasterId WHERE CMEL.ComplainManagementId = @p0 ORDER BY CMEL.ComplainManagementEmployeeListId", complainManagementId));
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Material assigned with complaints.
    /// </summary>
    public static class BLLComplainManagementMaterialRequest
    {
        /// <summary>The material of a saved document, with item names and units.</summary>
        public static DataTable Get(decimal complainManagementId, short formId)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT CMMR.*, IM.ItemName, IM.ItemCode, IM.ProductCode, IM.DesignNo, IM.AlternateItemName, IM.Unit AS ExtraUnit, IM.AlternateUnit FROM ComplainManagementMaterialRequest CMMR INNER JOIN ItemMaster IM ON IM.ItemMasterId = CMMR.ItemMasterId WHERE CMMR.ComplainManagementId = @p0 ORDER BY CMMR.ComplainManagementMaterialRequestId", complainManagementId));
            }
            catch
            {
                throw;
            }
        }
    }
}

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
    /// Saving, reading and deleting visit reports.
    /// </summary>
    public static class BLLVisitReport
    {
        /// <summary>Form id the visit report's number series is kept under.</summary>
        public const short FormId = 103;

        /// <summary>
        /// The report with this number in the company, branch, category and year; an empty one
        /// (id 0) when there is none.
        /// </summary>
        public static VisitReport GetObject(string documentNo, decimal companyMasterId, decimal branchGodownMasterId, decimal categoryMasterId, decimal yearId)
        {
            try
            {
                VisitReport visitReport = new VisitReport();
                DataRow header = BLLGlobalFunction.ReadDocument("VisitReport", visitReport, documentNo, companyMasterId, branchGodownMasterId, categoryMasterId, yearId);
                if (header != null)
                {
                    visitReport.VisitReportId = Convert.ToDecimal(header["VisitReportId"]);
                    visitReport.IsVisitReportCanBeFillByAnyone = Convert.ToBoolean(header["IsVisitReportCanBeFillByAnyone"]);
                }
                return visitReport;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a new report in one transaction: number, header, the visited complaint line with
        /// its status, the visited employees, the material used (taken from what is pending on the
        /// employees' returnable issues) and area/cause/action. Returns true when the typed number
        /// was already used.
        /// </summary>
        public static bool InsertOrUpdate(VisitReport visitReport, DataTable details, DataTable employees, DataTable materials, TransactionProperties transactionProperties, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, short formId, string tableName, bool generateNumber, DataTable areaCauseAction)
        {
            try
            {
                return BLLGlobalFunction.InsertDocument("VisitReport", visitReport, FormId, Values(visitReport), (db, id) =>
                {
                    visitReport.VisitReportId = id;
                    SaveLines(db, visitReport, details, employees, materials, areaCauseAction);
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves the edits of a report in one transaction: the material used before is given back
        /// to the issues, then header, lines, employees, material and area/cause/action are saved
        /// again from the form's tables.
        /// </summary>
        public static bool InsertOrUpdate(VisitReport visitReport, VisitReportDetails details, VisitReportEmployeeList employeeList, VisitReportMaterialUsedDetails materialUsed, VisitReport traceInformation, DataTable detailsTable, DataTable employees, DataTable materials, DataSet traceDetails, short formId, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, DataRow setupRow, string tableName, TransactionProperties transactionProperties, DataTable areaCauseAction)
        {
            try
            {
                using (SqlServer db = new SqlServer())
                {
                    db.BeginTransaction();
                    BLLGlobalFunction.UpdateRow(db, "VisitReport", visitReport.VisitReportId, null, Values(visitReport));
                    RemoveLines(db, visitReport.VisitReportId);
                    SaveLines(db, visitReport, Selected(detailsTable, "Selection"), Selected(employees, "VisitedEmployee"), materials, areaCauseAction);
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
        /// Deletes a report; the material it used is pending on the issues again.
        /// </summary>
        public static void Delete(decimal visitReportId)
        {
            try
            {
                using (SqlServer db = new SqlServer())
                {
                    db.BeginTransaction();
                    RemoveLines(db, visitReportId);
                    db.ExecuteNonQuery("DELETE FROM VisitReportUDF WHERE VisitReportId = @p0", visitReportId);
                    db.ExecuteNonQuery("DELETE FROM VisitReport WHERE VisitReportId = @p0", visitReportId);
                    db.Commit();
                }
            }
            catch
            {
                throw;
            }
        }

        static Dictionary<string, object> Values(VisitReport visitReport)
        {
            Dictionary<string, object> values = BLLGlobalFunction.HeaderValues(visitReport);
            values["IsVisitReportCanBeFillByAnyone"] = visitReport.IsVisitReportCanBeFillByAnyone;
            return values;
        }

        static DataTable Selected(DataTable table, string flag)
        {
            DataTable selected = table.Clone();
            foreach (DataRow row in Live(table).Where(r => Convert.ToBoolean(r[flag])))
            {
                selected.ImportRow(row);
            }
            return selected;
        }

        static IEnumerable<DataRow> Live(DataTable table)
        {
            return table == null ? Enumerable.Empty<DataRow>() : table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached);
        }

        /// <summary>
        /// Gives the material of a report back to its issues and removes its lines.
        /// </summary>
        static void RemoveLines(SqlServer db, decimal visitReportId)
        {
            db.ExecuteNonQuery("UPDATE ReturnableIssueDetails SET PendingQuantity = PendingQuantity + (SELECT SUM(VRMU.Quantity) FROM VisitReportMaterialUsedDetails VRMU WHERE VRMU.ReturnableIssueDetailsId = ReturnableIssueDetails.ReturnableIssueDetailsId AND VRMU.VisitReportId = @p0) WHERE ReturnableIssueDetailsId IN (SELECT ReturnableIssueDetailsId FROM VisitReportMaterialUsedDetails WHERE VisitReportId = @p0)", visitReportId);
            db.ExecuteNonQuery("DELETE FROM VisitReportDetailsUDF WHERE VisitReportDetailsId IN (SELECT VisitReportDetailsId FROM VisitReportDetails WHERE VisitReportId = @p0)", visitReportId);
            foreach (string table in new[] { "VisitReportMaterialUsedDetails", "VisitReportEmployeeList", "VisitReportAreaCauseAction", "VisitReportDetails" })
            {
                db.ExecuteNonQuery("DELETE FROM " + table + " WHERE VisitReportId = @p0", visitReportId);
            }
        }

        /// <summary>
        /// Saves the visited line (status Pending 2 or Close 3), then its employees, material and
        /// area/cause/action against it. Material above what its issue has pending is refused
        /// with the error PendingQuantityUpdateWrong.
        /// </summary>
        static void SaveLines(SqlServer db, VisitReport visitReport, DataTable details, DataTable employees, DataTable materials, DataTable areaCauseAction)
        {
            BLLGlobalFunction.SaveUDFValues(db, "VisitReport", visitReport.VisitReportId, visitReport.UserDefinedFields);
            foreach (DataRow line in Live(details))
            {
                Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "VisitReportId", visitReport.VisitReportId } };
                values["Status"] = line["AssignStatus"].ToString() == "Close" ? 3 : 2;
                decimal lineId = BLLGlobalFunction.InsertRow(db, "VisitReportDetails", line, values);
                BLLGlobalFunction.SaveDetailUDFValues(db, "VisitReportDetails", lineId, line);
                Dictionary<string, object> links = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "VisitReportId", visitReport.VisitReportId }, { "VisitReportDetailsId", lineId } };
                foreach (DataRow employee in Live(employees))
                {
                    BLLGlobalFunction.InsertRow(db, "VisitReportEmployeeList", employee, links);
                }
                foreach (DataRow material in Live(materials).Where(r => Convert.ToDecimal(r["Quantity"]) > 0))
                {
                    int taken = db.ExecuteNonQuery("UPDATE ReturnableIssueDetails SET PendingQuantity = PendingQuantity - @p0 WHERE ReturnableIssueDetailsId = @p1 AND PendingQuantity >= @p0", material["Quantity"], material["ReturnableIssueDetailsId"]);
                    if (taken == 0)
                    {
                        throw new InvalidOperationException("PendingQuantityUpdateWrong");
                    }
                    BLLGlobalFunction.InsertRow(db, "VisitReportMaterialUsedDetails", material, links);
                }
                foreach (DataRow row in Live(areaCauseAction))
                {
                    links["ComplainInwardDetailsId"] = line["ComplainInwardDetailsId"];
                    BLLGlobalFunction.InsertRow(db, "VisitReportAreaCauseAction", row, links);
                }
            }
        }
    }

    /// <summary>
    /// Complaint lines of visit reports.
    /// </summary>
    public static class BLLVisitReportDetails
    {
        const string Columns = "CID.ComplainInwardId, CID.ComplainInwardDetailsId, CID.ComplainNo, CID.ItemMasterId, IM.ItemName, CID.BatchNo, AM.AccountName AS PartyName, CID.ReferenceId, CID.ConsumptionMasterId, CID.ScheduleToEmployee, CID.ComplainAddress, CI.DocumentNo AS ComplainInwardNo ";
        const string Joins = "FROM ComplainInwardDetails CID INNER JOIN ComplainInward CI ON CI.ComplainInwardId = CID.ComplainInwardId INNER JOIN ItemMaster IM ON IM.ItemMasterId = CID.ItemMasterId INNER JOIN AccountMaster AM ON AM.AccountMasterId = CID.PartyAccountMasterId ";

        /// <summary>The visited line of a saved report, with its status.</summary>
        public static DataTable Get(decimal visitReportId, short formId)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT 1 AS Selection, CASE VRD.Status WHEN 3 THEN 'Close' ELSE 'Pending' END AS AssignStatus, VRD.VisitReportDetailsId, VRD.VisitReportId, VRD.NextVisitDate, VRD.TableName, IFNULL(CM.ComplainManagementId, 0) AS ComplainManagementId, VRD.ComplainManagementDetailsId, VRD.Remarks, CM.DocumentNo AS ComplainManagementNo, U.*, " + Columns + Joins +
                    "INNER JOIN VisitReportDetails VRD ON VRD.ComplainInwardDetailsId = CID.ComplainInwardDetailsId LEFT JOIN ComplainManagementDetails CMD ON CMD.ComplainManagementDetailsId = VRD.ComplainManagementDetailsId LEFT JOIN ComplainManagement CM ON CM.ComplainManagementId = CMD.ComplainManagementId LEFT JOIN VisitReportDetailsUDF U ON U.VisitReportDetailsId = VRD.VisitReportDetailsId WHERE VRD.VisitReportId = @p0 ORDER BY VRD.VisitReportDetailsId", visitReportId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Complaint lines to visit up to the document date: assigned in their latest complaint
        /// management (or scheduled to an employee in the complaint inward) and not closed by a
        /// visit. The criteria use the aliases CID, CMD, CMEL (the assigned employees) and ADAM (the
        /// branch's admin executive).
        /// </summary>
        public static DataTable PendingGet(string criteria, string gridCriteria, DateTime documentDate)
        {
            try
            {
                string where = string.Join(" AND ", new[] { criteria, gridCriteria }.Where(c => !string.IsNullOrWhiteSpace(c)).Select(c => "(" + c + ")"));
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT DISTINCT 0 AS Selection, '' AS AssignStatus, 0 AS VisitReportDetailsId, 0 AS VisitReportId, CASE WHEN CMD.ComplainManagementDetailsId IS NULL THEN 'ComplainInward' ELSE 'ComplainManagement' END AS TableName, IFNULL(CMD.ComplainManagementId, 0) AS ComplainManagementId, IFNULL(CMD.ComplainManagementDetailsId, 0) AS ComplainManagementDetailsId, CM.DocumentNo AS ComplainManagementNo, " + Columns + Joins +
                    "LEFT JOIN ComplainManagementDetails CMD ON CMD.ComplainManagementDetailsId = (SELECT MAX(L.ComplainManagementDetailsId) FROM ComplainManagementDetails L WHERE L.ComplainInwardDetailsId = CID.ComplainInwardDetailsId) " +
                    "LEFT JOIN ComplainManagement CM ON CM.ComplainManagementId = CMD.ComplainManagementId " +
                    "LEFT JOIN (SELECT ComplainManagementDetailsId, ComplainInwardDetailsId, EmployeeAccountMasterId FROM ComplainManagementEmployeeList UNION ALL SELECT 0, ComplainInwardDetailsId, EmployeeAccountMasterId FROM ComplainInwardDetails WHERE ScheduleToEmployee = 1) CMEL ON CMEL.ComplainInwardDetailsId = CID.ComplainInwardDetailsId AND CMEL.ComplainManagementDetailsId = IFNULL(CMD.ComplainManagementDetailsId, 0) " +
                    "LEFT JOIN AdminExecutiveMaster ADAM ON ADAM.BranchGodownMasterId = CI.BranchGodownMasterId " +
                    "WHERE (CMD.ComplainManagementDetailsId IS NOT NULL OR CID.ScheduleToEmployee = 1) AND date(IFNULL(CM.DocumentDate, CI.DocumentDate)) <= date(@p0) " +
                    "AND NOT EXISTS (SELECT 1 FROM VisitReportDetails VRD WHERE VRD.ComplainInwardDetailsId = CID.ComplainInwardDetailsId AND VRD.Status = 3)" + (where == string.Empty ? string.Empty : " AND " + where) +
                    " ORDER BY CID.ComplainInwardDetailsId", documentDate.Date));
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Employees of visit reports.
    /// </summary>
    public static class BLLVisitReportEmployeeList
    {
        /// <summary>The employees of a saved report.</summary>
        public static DataTable Get(decimal visitReportId, short formId)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT VREL.*, AM.AccountName AS EmployeeName FROM VisitReportEmployeeList VREL INNER JOIN AccountMaster AM ON AM.AccountMasterId = VREL.EmployeeAccountMasterId WHERE VREL.VisitReportId = @p0 ORDER BY VREL.VisitReportEmployeeListId", visitReportId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The employees a complaint line was given to: those of the complaint management line
        /// (tableName ComplainManagement), or the employee the complaint inward line was scheduled
        /// to; with the branch's admin executive.
        /// </summary>
        public static DataTable PendingGet(decimal uniqueId, string criteria, string tableName)
        {
            try
            {
                string query = tableName.Equals("ComplainInward", StringComparison.OrdinalIgnoreCase)
                    ? "SELECT 0 AS VisitedEmployee, 0 AS VisitReportEmployeeListId, CID.EmployeeAccountMasterId, AM.AccountName AS EmployeeName, 0 AS UniqueDetailsId, 0 AS ComplainManagementId, CID.ComplainInwardDetailsId AS ComplainManagementDetailsId, CID.ExpectedScheduleDate AS StartDateTime, CID.ExpectedScheduleDate AS EndDateTime, IFNULL(ADAM.AdminExecutiveAccountMasterId, 0) AS AdminExecutiveAccountMasterId " +
                      "FROM ComplainInwardDetails CID INNER JOIN ComplainInward CI ON CI.ComplainInwardId = CID.ComplainInwardId INNER JOIN AccountMaster AM ON AM.AccountMasterId = CID.EmployeeAccountMasterId LEFT JOIN AdminExecutiveMaster ADAM ON ADAM.BranchGodownMasterId = CI.BranchGodownMasterId WHERE CID.ComplainInwardDetailsId = @p0"
                    : "SELECT 0 AS VisitedEmployee, 0 AS VisitReportEmployeeListId, CMEL.EmployeeAccountMasterId, AM.AccountName AS EmployeeName, CMEL.ComplainManagementEmployeeListId AS UniqueDetailsId, CMEL.ComplainManagementId, CMEL.ComplainManagementDetailsId, CMEL.StartDateTime, CMEL.EndDateTime, IFNULL(ADAM.AdminExecutiveAccountMasterId, 0) AS AdminExecutiveAccountMasterId " +
                      "FROM ComplainManagementEmployeeList CMEL INNER JOIN ComplainManagement CM ON CM.ComplainManagementId = CMEL.ComplainManagementId INNER JOIN AccountMaster AM ON AM.AccountMasterId = CMEL.EmployeeAccountMasterId LEFT JOIN AdminExecutiveMaster ADAM ON ADAM.BranchGodownMasterId = CM.BranchGodownMasterId WHERE CMEL.ComplainManagementDetailsId = @p0";
                return BLLGlobalFunction.Run(null, db => db.GetDataTable(query + (string.IsNullOrWhiteSpace(criteria) ? string.Empty : " AND (" + criteria + ")"), uniqueId));
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Material used on visits, taken from returnable issues to the employees.
    /// </summary>
    public static class BLLVisitReportMaterialUsedDetails
    {
        const string Columns = "RID.ItemMasterId, IM.ItemName, IM.ItemCode, RID.Unit, RID.BatchNo, RI.DocumentNo AS IssueNo, RI.PartyAccountMasterId, AM.AccountName AS EmployeeName, RID.Quantity AS IssuedQuantity, RID.PendingQuantity AS PreviousDocPendingQuantity, RI.ReturnableIssueId, RID.ReturnableIssueDetailsId, 0 AS ReturnableIssueBatchDetailsId ";
        const string Joins = "FROM ReturnableIssueDetails RID INNER JOIN ReturnableIssue RI ON RI.ReturnableIssueId = RID.ReturnableIssueId INNER JOIN ItemMaster IM ON IM.ItemMasterId = RID.ItemMasterId INNER JOIN AccountMaster AM ON AM.AccountMasterId = RI.PartyAccountMasterId ";

        /// <summary>The material used on a saved report.</summary>
        public static DataTable Get(decimal visitReportId, short formId)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT VRMU.VisitReportMaterialUsedDetailsId, VRMU.VisitReportId, VRMU.VisitReportDetailsId, VRMU.Quantity, VRMU.FillQuantity, VRMU.Replacement, VRMU.Remarks, VRD.ComplainManagementDetailsId, IFNULL((SELECT ComplainManagementId FROM ComplainManagementDetails WHERE ComplainManagementDetailsId = VRD.ComplainManagementDetailsId), 0) AS ComplainManagementId, " + Columns + Joins +
                    "INNER JOIN VisitReportMaterialUsedDetails VRMU ON VRMU.ReturnableIssueDetailsId = RID.ReturnableIssueDetailsId INNER JOIN VisitReportDetails VRD ON VRD.VisitReportDetailsId = VRMU.VisitReportDetailsId WHERE VRMU.VisitReportId = @p0 ORDER BY VRMU.VisitReportMaterialUsedDetailsId", visitReportId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Material still pending on returnable issues, within the filter (alias RI for the issue,
        /// whose party is the employee it was issued to), for the given complaint line.
        /// </summary>
        public static DataTable PendingGet(decimal complainManagementDetailsId, string filter)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT 0 AS VisitReportMaterialUsedDetailsId, 0 AS VisitReportDetailsId, 0 AS Quantity, 0 AS FillQuantity, 0 AS Replacement, @p0 AS ComplainManagementDetailsId, IFNULL((SELECT ComplainManagementId FROM ComplainManagementDetails WHERE ComplainManagementDetailsId = @p0), 0) AS ComplainManagementId, " + Columns + Joins +
                    "WHERE RID.PendingQuantity > 0" + (string.IsNullOrWhiteSpace(filter) ? string.Empty : " AND (" + filter + ")") + " ORDER BY RID.ReturnableIssueDetailsId", complainManagementDetailsId));
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Areas, causes and actions of visits.
    /// </summary>
    public static class BLLVisitReportAreaCauseAction
    {
        const string Columns = "ReferenceId, ConsumptionMasterId, TableName, Area, Cause, Action, ComplainInwardDetailsId, VisitReportDetailsId";

        /// <summary>
        /// The area, cause and action recorded on the complaint inward for a complaint line.
        /// </summary>
        public static DataTable Get(decimal complainInwardDetailsId)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT 0 AS VisitReportAreaCauseActionId, CIACA.ReferenceId, CIACA.ConsumptionMasterId, CIACA.TableName, CIACA.Area, CIACA.Cause, CIACA.Action, CID.ComplainInwardDetailsId, 0 AS VisitReportDetailsId FROM ComplainInwardAreaCauseAction CIACA INNER JOIN ComplainInwardDetails CID ON CID.ComplainInwardId = CIACA.ComplainInwardId AND CID.ReferenceId = CIACA.ReferenceId AND CID.TableName = CIACA.TableName AND CID.ConsumptionMasterId = CIACA.ConsumptionMasterId WHERE CID.ComplainInwardDetailsId = @p0", complainInwardDetailsId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>The area, cause and action recorded on a saved report.</summary>
        public static DataTable GetDetails(decimal visitReportId)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT VisitReportAreaCauseActionId, " + Columns + " FROM VisitReportAreaCauseAction WHERE VisitReportId = @p0 ORDER BY VisitReportAreaCauseActionId", visitReportId));
            }
            catch
            {
                throw;
            }
        }
    }
}

using System;
using System.Data;
using VellaNo.Stubs;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Complaint lines: the sources a complaint is made against, saved lines and history.
    /// </summary>
    public static class BLLComplainInwardDetails
    {
        /// <summary>
        /// Items sold (sales invoice lines) and items under contract (AMC serials) with their
        /// party, within the criteria (on ItemMasterId, PartyAccountMasterId, BatchNo,
        /// ReferenceId) and, when text is given, whose item, party or batch holds it.
        /// </summary>
        public static DataTable ReferenceSearch(string text, string criteria, ref string columnName, bool pending, string mode, decimal loginDetailsTransactionId, string tableName, DateTime documentDate, bool showAll = true)
        {
            try
            {
                string query = "SELECT * FROM (" +
                    "SELECT 'SalesInvoice' AS TableName, SI.SalesInvoiceId AS ReferenceId, SID.SalesInvoiceDetailsId AS ReferenceDetailsId, SI.SalesInvoiceId AS HeaderId, SID.SalesInvoiceDetailsId * 2 AS UniqueMasterId, " +
                    "SID.ItemMasterId, IM.ItemCode, IM.ItemName, IM.ProductCode, IM.DesignNo, IM.AlternateItemName, IM.StockMaintain, IM.ConversionFactor, IM.Unit, 'U' AS TransactionMode, SID.Quantity, SID.PackingNo, SID.PackingDetails, SID.Remarks, SID.DetailDescription, 201 AS SourceFormId, " +
                    "SI.PartyAccountMasterId, AM.AccountName AS PartyName, SID.BatchNo, SI.DocumentNo AS SearchBatchNo, SI.ShippingAddressId, SI.ConsigneeAccountMasterId, " +
                    "CASE WHEN date(SI.DocumentDate, '+' || IFNULL(IM.WarrantyMonths, 0) || ' months') >= date(@p0) THEN 'In Warranty' ELSE 'Out of Warranty' END AS WarrantyStatus, IFNULL(CM.ConsumptionMasterId, 0) AS ConsumptionMasterId " +
                    "FROM SalesInvoiceDetails SID INNER JOIN SalesInvoice SI ON SI.SalesInvoiceId = SID.SalesInvoiceId INNER JOIN ItemMaster IM ON IM.ItemMasterId = SID.ItemMasterId INNER JOIN AccountMaster AM ON AM.AccountMasterId = SI.PartyAccountMasterId " +
                    "LEFT JOIN ConsumptionMaster CM ON CM.ParentItemMasterId = SID.ItemMasterId AND CM.DefaultConsumption = 1 WHERE IFNULL(SID.TableName, '') = '' AND date(SI.DocumentDate) <= date(@p0) " +
                    "UNION ALL " +
                    "SELECT 'AMCSerial' AS TableName, A.AMCId AS ReferenceId, AD.AMCDetailsId AS ReferenceDetailsId, A.AMCId AS HeaderId, AD.AMCDetailsId * 2 + 1 AS UniqueMasterId, " +
                    "AD.ItemMasterId, IM.ItemCode, IM.ItemName, IM.ProductCode, IM.DesignNo, IM.AlternateItemName, IM.StockMaintain, IM.ConversionFactor, IM.Unit, 'U' AS TransactionMode, AD.Quantity, '' AS PackingNo, '' AS PackingDetails, '' AS Remarks, '' AS DetailDescription, 202 AS SourceFormId, " +
                    "A.PartyAccountMasterId, AM.AccountName AS PartyName, AD.SerialNo AS BatchNo, A.DocumentNo AS SearchBatchNo, 0 AS ShippingAddressId, 0 AS ConsigneeAccountMasterId, " +
                    "CASE WHEN date(AD.ToDate) >= date(@p0) THEN 'Under AMC' ELSE 'AMC Expired' END AS WarrantyStatus, IFNULL(CM.ConsumptionMasterId, 0) AS ConsumptionMasterId " +
                    "FROM AMCDetails AD INNER JOIN AMC A ON A.AMCId = AD.AMCId INNER JOIN ItemMaster IM ON IM.ItemMasterId = AD.ItemMasterId INNER JOIN AccountMaster AM ON AM.AccountMasterId = A.PartyAccountMasterId " +
                    "LEFT JOIN ConsumptionMaster CM ON CM.ParentItemMasterId = AD.ItemMasterId AND CM.DefaultConsumption = 1 WHERE date(A.DocumentDate) <= date(@p0)" +
                    ") R WHERE 1 = 1" + (string.IsNullOrWhiteSpace(criteria) ? string.Empty : " AND (" + criteria + ")") +
                    (string.IsNullOrEmpty(text) ? string.Empty : " AND (R.ItemName LIKE @p1 OR R.PartyName LIKE @p1 OR R.BatchNo LIKE @p1)") + " ORDER BY R.TableName DESC, R.ReferenceDetailsId";
                return BLLGlobalFunction.Run(null, db => db.GetDataTable(query, documentDate.Date, "%" + text + "%"));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The saved lines of a complaint, with their item, party and employee names and their UDF
        /// values.
        /// </summary>
        public static DataTable Get(decimal complainInwardId, short formId, SqlServer connection = null)
        {
            try
            {
                return BLLGlobalFunction.Run(connection, db => db.GetDataTable("SELECT CID.*, CASE CID.Priority WHEN 1 THEN 'Medium' WHEN 2 THEN 'High' ELSE 'Low' END AS PriorityValue, IM.ItemCode, IM.ItemName, IM.ProductCode, IM.DesignNo, IM.AlternateItemName, IM.Unit AS ExtraUnit, IM.AlternateUnit, AM.AccountName AS PartyName, EM.AccountName AS EmployeeName, U.* " +
                    "FROM ComplainInwardDetails CID INNER JOIN ItemMaster IM ON IM.ItemMasterId = CID.ItemMasterId INNER JOIN AccountMaster AM ON AM.AccountMasterId = CID.PartyAccountMasterId LEFT JOIN AccountMaster EM ON EM.AccountMasterId = CID.EmployeeAccountMasterId LEFT JOIN ComplainInwardDetailsUDF U ON U.ComplainInwardDetailsId = CID.ComplainInwardDetailsId WHERE CID.ComplainInwardId = @p0 ORDER BY CID.ComplainInwardDetailsId", complainInwardId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Earlier complaints of the company and branch for an item and party.
        /// </summary>
        public static DataTable GetHistory(short formId, decimal itemMasterId, decimal partyAccountMasterId, decimal companyMasterId, decimal branchGodownMasterId)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT CI.DocumentNo, CI.DocumentDate, CID.ComplainNo, IM.ItemName, CID.BatchNo, CID.Remarks, CID.Status FROM ComplainInwardDetails CID INNER JOIN ComplainInward CI ON CI.ComplainInwardId = CID.ComplainInwardId INNER JOIN ItemMaster IM ON IM.ItemMasterId = CID.ItemMasterId " +
                    "WHERE CID.ItemMasterId = @p0 AND CID.PartyAccountMasterId = @p1 AND CI.CompanyMasterId = @p2 AND CI.BranchGodownMasterId = @p3 ORDER BY CI.DocumentDate DESC, CID.ComplainInwardDetailsId DESC", itemMasterId, partyAccountMasterId, companyMasterId, branchGodownMasterId));
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Material requested against complaint lines.
    /// </summary>
    public static class BLLComplainInwardMaterialRequest
    {
        /// <summary>
        /// The material requests of a complaint, with the UniqueId of their line as
        /// ReferenceUniqueId; when checkType is true only suggested spares (requisition type 0),
        /// which are assigned with the complaint rather than issued to the party.
        /// </summary>
        public static DataTable Get(decimal complainInwardId, short formId, bool checkType, SqlServer connection = null)
        {
            try
            {
                return BLLGlobalFunction.Run(connection, db => db.GetDataTable("SELECT CIMR.*, IM.ItemName, IM.ItemCode, IM.Unit AS ExtraUnit, IM.AlternateUnit, CID.UniqueId AS ReferenceUniqueId FROM ComplainInwardMaterialRequest CIMR INNER JOIN ComplainInwardDetails CID ON CID.ComplainInwardDetailsId = CIMR.ComplainInwardDetailsId INNER JOIN ItemMaster IM ON IM.ItemMasterId = CIMR.ItemMasterId WHERE CIMR.ComplainInwardId = @p0" + (checkType ? " AND CIMR.MaterialRequisitionType = 0" : string.Empty) + " ORDER BY CIMR.ComplainInwardMaterialRequestId", complainInwardId));
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Areas, causes and actions of an item's consumption master, and those recorded on
    /// complaints.
    /// </summary>
    public static class BLLComplainInwardAreaCauseAction
    {
        /// <summary>The area/cause/action rows recorded on a complaint.</summary>
        public static DataTable Get(decimal complainInwardId, SqlServer connection = null)
        {
            try
            {
                return BLLGlobalFunction.Run(connection, db => db.GetDataTable("SELECT ComplainInwardAreaCauseActionId, ReferenceId, ConsumptionMasterId, TableName, Area, Cause, Action FROM ComplainInwardAreaCauseAction WHERE ComplainInwardId = @p0 ORDER BY ComplainInwardAreaCauseActionId", complainInwardId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>The areas of a consumption master.</summary>
        public static DataTable DistinctAreaGet(decimal consumptionMasterId)
        {
            return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT DISTINCT Area, ConsumptionMasterId FROM ConsumptionAreaCauseAction WHERE ConsumptionMasterId = @p0 ORDER BY Area", consumptionMasterId));
        }

        /// <summary>The causes of an area of a consumption master.</summary>
        public static DataTable DistinctCauseAreaWiseGet(decimal consumptionMasterId, string area)
        {
            return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT DISTINCT Cause, ConsumptionMasterId FROM ConsumptionAreaCauseAction WHERE ConsumptionMasterId = @p0 AND Area = @p1 ORDER BY Cause", consumptionMasterId, area));
        }

        /// <summary>The actions of a cause in an area of a consumption master.</summary>
        public static DataTable DistinctActionCauseAreaWiseGet(decimal consumptionMasterId, string area, string cause)
        {
            return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT DISTINCT Action, ConsumptionMasterId FROM ConsumptionAreaCauseAction WHERE ConsumptionMasterId = @p0 AND Area = @p1 AND Cause = @p2 ORDER BY Action", consumptionMasterId, area, cause));
        }
    }

    /// <summary>
    /// Work order numbering.
    /// </summary>
    public static class BLLWorkOrder
    {
        /// <summary>
        /// The number after the given one: its trailing digits counted up, width kept.
        /// </summary>
        public static string nextBatchNo(string batchNo)
        {
            int end = batchNo.Length;
            int start = end;
            while (start > 0 && char.IsDigit(batchNo[start - 1]))
            {
                start--;
            }
            string digits = batchNo.Substring(start);
            long number = digits == string.Empty ? 0 : long.Parse(digits);
            return batchNo.Substring(0, start) + (number + 1).ToString().PadLeft(digits.Length, '0');
        }
    }
}

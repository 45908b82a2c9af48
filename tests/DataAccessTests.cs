/*
 * Checks BLLGlobalFunction's query helpers and SqlServer.Rewrite on the test database, using the
 * same SQL text the forms pass to them. Before each test the constructor inserts rows: three
 * inward lines, three invoice lines, two management lines and three visit report lines, with their
 * links. Each expected count or value below is traced from those rows.
 */
using System;
using System.Data;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Stubs;
using Xunit;

namespace ServiceManagement.Tests
{
    /// <summary>
    /// The SQL Server stand-in and BLLGlobalFunction, run with the forms' own SQL text.
    /// </summary>
    public class DataAccessTests : TestDatabase
    {
        /// <summary>
        /// xUnit creates a new instance per test, so these rows are inserted before every test. The
        /// ids are chosen so that the joins in the tests below match specific rows.
        /// </summary>
        public DataAccessTests()
        {
            Execute("INSERT INTO ComplainInward (ComplainInwardId, CompanyMasterId, BranchGodownMasterId) VALUES (1, 1, 1)");
            Execute("INSERT INTO ComplainInwardDetails (ComplainInwardDetailsId, ComplainInwardId, ItemMasterId, PartyAccountMasterId, ComplainAddress, ComplainNo) VALUES (1, 1, 7, 3, 'first', 'C1'), (2, 1, 7, 3, 'second', 'C1'), (3, 1, 8, 3, 'other item', 'C2')");
            Execute("INSERT INTO SalesInvoiceDetails (SalesInvoiceDetailsId, TableName, ReferenceId, IsMaterialOrCallReportBase) VALUES (11, 'ComplainInward', 11, 0), (12, 'ComplainInward', 12, 0), (13, 'VisitReport', 21, 0)");
            Execute("INSERT INTO ComplainManagementDetails (ComplainManagementDetailsId, ComplainManagementId, ComplainInwardDetailsId) VALUES (1, 1, 1), (2, 1, 1)");
            Execute("INSERT INTO VisitReportDetails (VisitReportDetailsId, VisitReportId, ComplainManagementDetailsId, ComplainInwardDetailsId, ComplainNo) VALUES (21, 5, 1, 1, 'C1'), (22, 6, 2, 1, 'C1'), (23, 7, 2, 1, 'C9')");
        }

        [Fact]
        public void StartFillsTheSessionFromTheSeededUserCompanyBranchAndYear()
        {
            // Every session value is 1, taken from the user, company, branch and year rows the
            // database starts with.
            Assert.Equal(1m, SessionInformation.UserMasterId);
            Assert.Equal(1m, SessionInformation.CompanyMasterId);
            Assert.Equal(1m, SessionInformation.BranchGodownMasterId);
            Assert.Equal(1m, SessionInformation.YearId);
        }

        [Fact]
        public void TopInTheSelectListWithOrderByInTheConditionGivesTheLastRow()
        {
            DataTable dtbl = BLLGlobalFunction.GetFieldValue("ComplainInwardDetails CID INNER JOIN ComplainInward CI ON CID.ComplainInwardId = CI.ComplainInwardId ", "TOP(1)CID.ComplainInwardDetailsId,CID.ComplainAddress", "CI.CompanyMasterId = 1 AND CI.BranchGodownMasterId = 1 AND CID.ItemMasterId = 7 AND CID.PartyAccountMasterId =  3 ORDER BY CID.ComplainInwardDetailsId DESC");
            Assert.Single(dtbl.Rows);
            Assert.Equal("second", dtbl.Rows[0]["ComplainAddress"]);
            Assert.Equal(2m, dtbl.Rows[0].Field<decimal>("ComplainInwardDetailsId"));
        }

        [Fact]
        public void TopWithAScalarSubQueryKeepsTheSubQueryWhole()
        {
            DataTable dt = BLLGlobalFunction.GetFieldValue(" VisitReportDetails ", " TOP 1 VisitReportId ", " ComplainNo = (SELECT ComplainNo FROM visitreportdetails WHERE VisitReportId = 5 )  AND VisitReportId > 5");
            Assert.Single(dt.Rows);
            Assert.Equal(6m, dt.Rows[0]["VisitReportId"]);
        }

        [Fact]
        public void IsNullOfCountAndCountAliasesGiveScalars()
        {
            Assert.Equal(2m, Convert.ToDecimal(BLLGlobalFunction.GetFieldValue("ISNULL(COUNT(1),0) AS TotalCount", "SalesInvoiceDetails", "TableName='ComplainInward' AND ReferenceId IN(11,12,13)", false)));
            object objMaterialIssued = BLLGlobalFunction.GetFieldValue("COUNT(1) COUNT ", "VisitReportDetails VRD INNER JOIN SalesInvoiceDetails SID ON SID.ReferenceId=VRD.VisitReportDetailsId AND SID.TableName = 'VisitReport'", "VRD.VisitReportId=" + 5m.ToString() + "and (IsMaterialOrCallReportBase = 0)", false);
            Assert.Equal(1, Convert.ToInt32(objMaterialIssued));
            DataTable dtUsedDoc = BLLGlobalFunction.GetFieldValue("visitReportDetails VRD INNER JOIN ComplainManagementDetails CMD  ON CMD.ComplainManagementDetailsId=VRD.ComplainManagementDetailsId ", " count(1) AS VALID ", " ComplainManagementId=1", null);
            Assert.Equal(3m, Convert.ToDecimal(dtUsedDoc.Rows[0]["VALID"]));
            DataTable asTable = (DataTable)BLLGlobalFunction.GetFieldValue("*", "SalesInvoiceDetails", "TableName like 'Visit%'", true, null);
            Assert.Single(asTable.Rows);
        }

        [Fact]
        public void ExecuteQueryReturnsTheFirstValueOrNullAndCountIsAnInt()
        {
            Assert.Equal(1, Convert.ToInt32(BLLGlobalFunction.ExecuteQuery("SELECT 1 FROM ComplainInwardDetails WHERE ComplainInwardId = 1", GlobalRepository.Execute.Scalar, null)));
            // When no row matches, the scalar result is null.
            Assert.Null(BLLGlobalFunction.ExecuteQuery("SELECT 1 FROM ComplainInwardDetails WHERE ComplainInwardId = 99"));
            Assert.Equal(2, (int)BLLGlobalFunction.ExecuteQuery("SELECT COUNT(1) FROM ComplainManagementDetails CMD LEFT JOIN VisitReportDetails VRD ON CMD.ComplainInwardDetailsId = VRD.ComplainInwardDetailsId  WHERE CMD.ComplainInwardDetailsId = 2 OR ISNULL( VRD.Status, 0 ) <> 2 AND VRD.VisitReportId = 5", GlobalRepository.Execute.Scalar));
            Assert.Equal("Acme Warehouse", BLLGlobalFunction.GetDataFromQuery("SELECT Address1,Address2,Address3 FROM ShippingAddress WHERE AccountMasterId = 3").Rows[0]["Address1"]);
        }

        [Fact]
        public void RewriteLeavesQuotedTextAndPutsLimitInsideTheSubQuery()
        {
            // The TOP inside the subquery becomes a LIMIT at the subquery's end, while the quoted
            // 'TOP 1' literal is left unchanged.
            Assert.Equal("SELECT a FROM t WHERE x = (SELECT b FROM u ORDER BY b LIMIT 1 ) AND n = 'TOP 1'", SqlServer.Rewrite("SELECT a FROM t WHERE x = (SELECT TOP 1 b FROM u ORDER BY b) AND n = 'TOP 1'"));
        }
    }
}

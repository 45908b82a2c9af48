/*
 * Checks the document template and shared business functions, partly through the complaint inward
 * form opened from the main window's menu and partly through direct BLLGlobalFunction calls. Each
 * test gets a fresh database and a shown main window from the base classes, and message box texts
 * collect in Messages, where the tests assert on them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.ServiceManagement;
using VellaNo.Stubs;
using Xunit;

namespace ServiceManagement.Tests
{
    /// <summary>
    /// The document template and controls, through the complaint inward as the main window opens it.
    /// </summary>
    public class TemplateTests : FormTest
    {

        [Fact]
        public void ComplaintInwardOpensFromTheMenuWithItsTabsTypedGridsAndTheSessionHeader()
        {
            tmpltTransaction form = Open("Complaint &Inward");
            TabControl tabs = Find<TabControl>(form, "tabctrlTransactionTabs");
            Assert.Equal(new[] { "tabpgGeneralDetails", "tabpgComplainHistory", "tabpgComplainInwardMaterialRequest", "tabpgTermsandCondition", "tabpgMaintainance" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
            CMDataGridView details = Find<CMDataGridViewDescriptive>(form, "dgvComplainDetails").DataGridView;
            DataTable table = (DataTable)details.DataSource;
            // DataTable.ToString gives the table name here, showing the grid is bound to
            // ComplainInwardDetails.
            Assert.Equal("ComplainInwardDetails", table.ToString());
            DataRow row = table.NewRow();
            Assert.Equal(typeof(int), table.Columns["UniqueId"].DataType);
            // Field<decimal> and Field<bool> throw on DBNull, so these lines also prove that a new
            // row gets defaults of 0 and false.
            Assert.Equal(0m, row.Field<decimal>("Quantity"));
            Assert.False(row.Field<bool>("ScheduleToEmployee"));
            Assert.IsType<CMDataGridViewCMComboBoxColumn>(details.Columns["PriorityValue"]);
            // Converted to decimal so the check holds whatever numeric type the combos are bound
            // with.
            Assert.Equal(1m, Convert.ToDecimal(Find<ComboBox>(form, "cboCompany").SelectedValue));
            Assert.Equal(1m, Convert.ToDecimal(Find<ComboBox>(form, "cboBranch").SelectedValue));
            Assert.Empty(Messages);
        }

        [Fact]
        public void SaveWithoutLinesStopsAtTheValidationsAndSavesNothing()
        {
            tmpltTransaction form = Open("Complaint &Inward");
            // With no lines the save is refused, the help text asks for an item, and the count
            // shows no header row was written.
            Assert.False(form.Save());
            Assert.Contains("at least one item", Find<CMDataGridViewDescriptive>(form, "dgvComplainDetails").HelpText);
            Assert.Equal(0, Convert.ToInt32(BLLGlobalFunction.ExecuteQuery("SELECT COUNT(1) FROM ComplainInward")));
            Assert.False(form.View("CI99999"));
            Assert.Contains(Messages, m => m.Contains("not found"));
        }

        [Fact]
        public void ARowHeldByAnotherLoginIsRefusedWithTheHoldersNameUntilReleased()
        {
            // Two transactions for one id act as two sessions: the first claims row 5, a repeat
            // claim by the holder passes, and the second is refused with the holder's name.
            decimal first = BLLGlobalFunction.StartLoginDetailsTransaction(101);
            decimal second = BLLGlobalFunction.StartLoginDetailsTransaction(101);
            Assert.Equal("", BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId("ComplainInward", "5", first, 1));
            Assert.Equal("", BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId("ComplainInward", "5", first, 1));
            Assert.Equal("admin", BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId("ComplainInward", "5", second, 1));
            Assert.Equal("", BLLGlobalFunction.CheckUpdateDetailLoginDetailsTransactionId("ComplainInward", 5m, "7", first));
            // 8 is free but 7 is held by the first transaction, so the whole comma-separated list
            // is refused.
            Assert.Equal("admin", BLLGlobalFunction.CheckUpdateDetailLoginDetailsTransactionId("ComplainInward", 5m, "8,7", second));
            // The table name is passed in different case, yet the checks below then pass, so the
            // release frees both the header and the detail lock.
            BLLGlobalFunction.ClearLoginDetailsTransactionId("complainInward", first);
            Assert.Equal("", BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId("ComplainInward", "5", second, 1));
            Assert.Equal("", BLLGlobalFunction.CheckUpdateDetailLoginDetailsTransactionId("ComplainInward", 5m, "7", second));
        }

        [Fact]
        public void DocumentNumbersFollowTheCompanySeries()
        {
            using (SqlServer db = new SqlServer())
            {
                // Company 1 numbers take the CI prefix and advance on each call; company 2 gets
                // bare five-digit numbers from its own series.
                Assert.Equal("CI00001", BLLGlobalFunction.NextDocumentNo(db, 1m, 101));
                Assert.Equal("CI00002", BLLGlobalFunction.NextDocumentNo(db, 1m, 101));
                Assert.Equal("00001", BLLGlobalFunction.NextDocumentNo(db, 2m, 101));
            }
        }

        [Fact]
        public void SearchKeepsToTheConditionAndTheTextTyped()
        {
            string query = "SELECT IM.ItemMasterId, IM.ItemName FROM ItemMaster IM WHERE 1 = 1";
            // Empty condition and text return all three items; with both given, only the one of
            // ids 1 and 2 that matches air regardless of case remains.
            Assert.Equal(3, BLLGlobalFunction.Search(query, "", "").Rows.Count);
            DataTable rows = BLLGlobalFunction.Search(query, "ItemMasterId IN (1,2)", "air");
            Assert.Single(rows.Rows);
            Assert.Equal("Air Conditioner AC200", rows.Rows[0]["ItemName"]);
        }

        [Fact]
        public void ComplainCodesAreGeneratedToTenCharactersAndATakenCodeIsRefused()
        {
            Execute("INSERT INTO ComplainInward (ComplainInwardId, CompanyMasterId) VALUES (1, 1)");
            Execute("INSERT INTO ComplainInwardDetails (ComplainInwardDetailsId, ComplainInwardId, ComplainNo) VALUES (1, 1, 'CN00000007')");
            // The highest stored code is CN00000007, so cn is upper-cased and 8 is zero-padded to
            // ten characters.
            Assert.Equal("CN00000008", BLLGlobalFunction.AutoGenerateCode("cn", GlobalRepository.SQLTableName.TCompanyWiseCodeGeneration, "CI.CompanyMasterId = 1", 0m));
            Assert.Equal("Entered code already exist, Please enter another code", Assert.Throws<InvalidOperationException>(() => BLLGlobalFunction.AutoGenerateCode("CN00000007", GlobalRepository.SQLTableName.TCompanyWiseCodeGeneration, "CI.CompanyMasterId = 1", 0m)).Message);
            Execute("UPDATE ComplainInwardDetails SET ComplainNo = 'ABCDEFGHI9'");
            // With ABCDEFGHI9 stored, the next number 10 would make the code eleven characters
            // long, so generation fails on the limit.
            Assert.Contains("Code not Generated due to code length limit Exceed", Assert.Throws<InvalidOperationException>(() => BLLGlobalFunction.AutoGenerateCode("ABCDEFGHI", GlobalRepository.SQLTableName.TCompanyWiseCodeGeneration, "CI.CompanyMasterId = 1", 0m)).Message);
        }
    }
}

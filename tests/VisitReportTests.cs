/*
 * Tests the visit report form end to end on a complaint first saved through complaint inward and
 * then assigned through complaint management. The constructor repeats that setup for each test and
 * clears Messages, so each test sees only its own. The helpers build on one another in order:
 * OpenReport opens a new report window and rebinds the form and grid fields, SelectComplaint adds
 * the party search, Get Data and the tick, and Visit adds a next visit date and a used quantity of
 * 2.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;
using Xunit;

namespace ServiceManagement.Tests
{
    /// <summary>
    /// The visit report's jobs, on a complaint saved and assigned to Asha (the signed-in user's
    /// employee account) through the complaint inward and complaint management forms.
    /// </summary>
    public class VisitReportTests : FormTest
    {
        /// <summary>
        /// Set only by OpenReport; each call replaces them with the newest window's controls, and
        /// after NewDocument the grids must be looked up again.
        /// </summary>
        tmpltTransaction form;
        CMDataGridView lines;
        CMDataGridView employees;
        CMDataGridView material;

        public VisitReportTests()
        {
            SaveComplaintInward();
            tmpltTransaction management = Open("Complaint &Management");
            Search(management, "txtPartyName", "Acme", "txtComplainNo");
            Find<Button>(management, "btnGetData").PerformClick();
            CMDataGridView complaints = Grid(management, "dgvComplainInwardDetails");
            CMDataGridView assigned = Grid(management, "dgvEmployeeDetailsList");
            Type(complaints, "Selection", 0, "True");
            Type(assigned, "EmployeeName", 0, "Asha");
            Type(assigned, "Supervisor", 0, "True");
            // Dates are typed as short date strings, so the cell parses them as it parses a user's
            // typing.
            Type(assigned, "ExpectedScheduleDate", 0, DateTime.Today.ToShortDateString());
            Type(assigned, "StartDateTime", 0, DateTime.Today.AddDays(1).ToShortDateString());
            Type(assigned, "EndDateTime", 0, DateTime.Today.AddDays(1).ToShortDateString());
            Assert.True(management.Save());
            // Drops the setup's messages so that each test asserts only on its own.
            Messages.Clear();
        }

        static void Search(Control form, string box, string text, string next)
        {
            CMTextBox search = Find<CMTextBox>(form, box);
            search.Text = text;
            // The box is focused and then left for the next one, so it raises Leave as when a user
            // tabs out.
            search.RunSearch();
            search.Focus();
            Find<CMTextBox>(form, next).Focus();
        }

        void OpenReport()
        {
            // Open returns the last MDI child, so earlier report windows stay open while the
            // fields point at this one.
            form = Open("&Visit Report");
            lines = Grid(form, "dgvComplainManagementDetails");
            employees = Grid(form, "dgvEmployeeListDetails");
            material = Grid(form, "dgvMaterialIssueDetails");
        }

        /// <summary>Party, Get Data, the complaint ticked.</summary>
        void SelectComplaint()
        {
            OpenReport();
            Search(form, "txtPartyName", "Acme", "txtComplainNo");
            Find<Button>(form, "btnGetData").PerformClick();
            Type(lines, "Selection", 0, "True");
        }

        /// <summary>The complaint visited: left pending with a next visit, 2 cartridges used.</summary>
        void Visit()
        {
            SelectComplaint();
            Type(lines, "NextVisitDate", 0, DateTime.Today.AddDays(3).ToShortDateString());
            Enter(form, "tabpgMaterialUsed");
            employees.Focus();
            employees.CurrentCell = employees["EmployeeName", 0];
            Type(material, "Quantity", 0, "2");
            Enter(form, "tabpgGeneralDetails");
        }

        static object Scalar(string sql)
        {
            return BLLGlobalFunction.ExecuteQuery(sql);
        }

        [Fact]
        public void GetDataListsTheComplaintsAssignedToTheUserUnlessAnyoneMayFill()
        {
            SelectComplaint();
            DataRow line = ((DataTable)lines.DataSource).Rows.Cast<DataRow>().Single();
            // The assigned complaint comes back with the inward's code and the first management
            // number.
            Assert.Equal("CN00000001", line["ComplainNo"]);
            Assert.Equal("CM00001", line["ComplainManagementNo"]);
            // Another account has nothing assigned, so Get Data finds no rows.
            SessionInformation.AccountMasterId = 99;
            OpenReport();
            Search(form, "txtPartyName", "Acme", "txtComplainNo");
            Find<Button>(form, "btnGetData").PerformClick();
            Assert.Contains("No data found.", Messages);
            // Option value 1 for form 103 lets the same account list the complaint even though it
            // is not assigned to it.
            Execute("UPDATE FormWiseOption SET OptionValue = 1 WHERE FormId = 103");
            OpenReport();
            Search(form, "txtPartyName", "Acme", "txtComplainNo");
            Find<Button>(form, "btnGetData").PerformClick();
            Assert.Single(((DataTable)lines.DataSource).Rows);
            OpenReport();
            // With focus moved from party to complaint number, searching CN from that box
            // completes the single matching code.
            Find<CMTextBox>(form, "txtPartyName").Focus();
            Find<CMTextBox>(form, "txtComplainNo").Focus();
            Search(form, "txtComplainNo", "CN", "txtPartyName");
            Assert.Equal("CN00000001", Find<CMTextBox>(form, "txtComplainNo").Text);
        }

        [Fact]
        public void SelectingAComplaintBringsItsEmployeesTheUserVisitedAndItsRecordedAreas()
        {
            // Adds a five-character text column to the lines grid setup for form 103; the selected
            // line then shows its Model value, WP-20, which fits.
            Execute("INSERT INTO GridColumnSetup (FormId, GridName, TableName, ColumnName, Caption, DataType, ColumnKind, MaxLength, DisplayOrder) VALUES (103, 'ComplainManagementDetails_Grid', 'VisitReportComplainManagementDetails', 'UDF_Model_103', 'Model', 'String', 'Text', 5, 12)");
            SelectComplaint();
            Assert.Equal("WP-20", lines["UDF_Model_103", 0].Value);
            // Asha, the signed-in user's employee, is listed once and is already marked as
            // visited.
            Assert.Equal("Pending", lines["AssignStatus", 0].Value.ToString());
            DataRow employee = ((DataTable)employees.DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal("Asha Engineer", employee["EmployeeName"]);
            Assert.True(Convert.ToBoolean(employee["VisitedEmployee"]));
            // Saving without a next visit date is refused; a date equal to today's document date
            // is refused because it must be later, while seven days ahead is kept.
            Assert.False(form.Save());
            Assert.Equal("Visit Date can not be blank.", lines.ErrorMessage);
            Type(lines, "NextVisitDate", 0, DateTime.Today.ToShortDateString());
            Assert.Equal("Visit Date must be greater than  Document Date.", lines.ErrorMessage);
            Type(lines, "NextVisitDate", 0, DateTime.Today.AddDays(7).ToShortDateString());
            Assert.Equal(DateTime.Today.AddDays(7), lines["NextVisitDate", 0].Value);
        }

        [Fact]
        public void MaterialIssuedToTheVisitedEmployeeIsUsedWithinWhatIsPending()
        {
            Visit();
            // One returnable issue, RI0001 with 5 pending, is offered for the visited employee.
            DataRow issued = ((DataTable)material.DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal("RI0001", issued["IssueNo"]);
            // 9 exceeds the pending 5, so the save is refused and pending stays 5; using 2 saves
            // and leaves 5 - 2 = 3.
            Type(material, "Quantity", 0, "9");
            Assert.False(form.Save());
            Assert.Contains("Used quantity is more than the pending quantity.", Messages);
            Assert.Equal(5m, Scalar("SELECT PendingQuantity FROM ReturnableIssueDetails"));
            Type(material, "Quantity", 0, "2");
            Assert.True(form.Save());
            Assert.Equal(3m, Scalar("SELECT PendingQuantity FROM ReturnableIssueDetails"));
        }

        [Fact]
        public void AreaCauseAndActionAddedForTheLineAreSaved()
        {
            Visit();
            Enter(form, "tabpgMaintainance");
            Find<ComboBox>(form, "cboArea").Text = "Pump";
            Find<ComboBox>(form, "cboCause").Text = "Worn seal";
            Find<ComboBox>(form, "cboAction").Text = "Replace seal";
            // Two area, cause and action sets are added; the third click with the same inputs adds
            // no duplicate, so the area box still holds two lines.
            Find<Button>(form, "btnAdd").PerformClick();
            Find<ComboBox>(form, "cboArea").Text = "Filter";
            Find<ComboBox>(form, "cboCause").Text = "Leak";
            Find<ComboBox>(form, "cboAction").Text = "Tighten housing";
            Find<Button>(form, "btnAdd").PerformClick();
            Find<Button>(form, "btnAdd").PerformClick();
            Assert.Equal("Pump" + Environment.NewLine + "Filter", Find<TextBox>(form, "txtArea").Text);
            Assert.True(form.Save());
            // Saved as one row whose columns hold the entries joined by new lines, compared using
            // the platform's new line.
            Assert.Equal("Pump\nFilter|Worn seal\nLeak|Replace seal\nTighten housing".Replace("\n", Environment.NewLine), string.Join("|", BLLGlobalFunction.GetDataFromQuery("SELECT Area, Cause, Action FROM VisitReportAreaCauseAction").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
        }

        [Fact]
        public void TheMaintenanceTabWithNoCurrentLineOpensEmptyAndTheReportStillCloses()
        {
            OpenReport();
            // With no line current, entering the tab may raise only the blank party message, and
            // Close still disposes the form without any message.
            Enter(form, "tabpgMaintainance");
            Assert.All(Messages, message => Assert.Equal("Party Name  can not be left blank.", message));
            Messages.Clear();
            Click(Find<Button>(form, "btnClose"));
            Assert.True(form.IsDisposed);
            Assert.Empty(Messages);
            SelectComplaint();
            Enter(form, "tabpgMaintainance");
            Find<ComboBox>(form, "cboArea").Text = "Pump";
            Find<Button>(form, "btnAdd").PerformClick();
            Enter(form, "tabpgGeneralDetails");
            // Leaving the line through its Remarks cell with Tab and then returning to the tab
            // still shows Pump, so the entries are kept for that line.
            Click(lines, "Remarks", 0);
            Press(lines, Keys.Tab);
            Enter(form, "tabpgMaintainance");
            Assert.Equal("Pump", Find<TextBox>(form, "txtArea").Text);
        }

        [Fact]
        public void SaveNeedsASelectedComplaintAndAVisitedEmployeeThenGivesANumber()
        {
            // After this update the assigned employee is not pre-ticked as visited, unlike in the
            // previous test, so the save first fails for want of one.
            Execute("UPDATE AdminExecutiveMaster SET AdminExecutiveAccountMasterId = 1");
            OpenReport();
            Search(form, "txtPartyName", "Acme", "txtComplainNo");
            Find<Button>(form, "btnGetData").PerformClick();
            Assert.False(form.Save());
            Assert.Contains("There is no <P1> data to save.", Messages);
            Type(lines, "Selection", 0, "True");
            Type(lines, "NextVisitDate", 0, DateTime.Today.AddDays(3).ToShortDateString());
            Assert.False(Convert.ToBoolean(employees["VisitedEmployee", 0].Value));
            Assert.False(form.Save());
            Assert.Equal("There is no Employee data to save.", employees.ErrorMessage);
            Type(employees, "VisitedEmployee", 0, "True");
            // The first saved report takes VR00001 and stores status 2 for the pending line;
            // closing it later stores 3.
            Assert.True(form.Save());
            Assert.Equal("VR00001", form.TransactionProperties.DocumentNo);
            Assert.Equal(2, Scalar("SELECT Status FROM VisitReportDetails"));
        }

        [Fact]
        public void SavedVisitIsViewedEditedAndDeletedUnlessInvoicedOrAnotherUsers()
        {
            Visit();
            Assert.True(form.Save());
            // NewDocument returns a fresh form, so lines is looked up again before VR00001 is
            // viewed.
            form = form.NewDocument();
            lines = Grid(form, "dgvComplainManagementDetails");
            Assert.True(form.View("VR00001"));
            Assert.Equal(1, ((DataTable)Grid(form, "dgvMaterialIssueDetails").DataSource).Rows.Count);
            form.Edit();
            Assert.True(Find<Button>(form, "btnSave").Enabled);
            lines["AssignStatus", 0].Value = "Close";
            Assert.True(form.Save());
            Assert.Equal("Document No VR00001 is saved.", Messages.Last());
            Assert.Equal(3, Scalar("SELECT Status FROM VisitReportDetails"));
            // Saving the closed visit again keeps pending at 3, so the used 2 is not counted
            // twice.
            Assert.Equal(3m, Scalar("SELECT PendingQuantity FROM ReturnableIssueDetails"));
            // The cross join invoices the detail twice with flag 0, so the line refuses edits and
            // keeps its remarks.
            Execute("INSERT INTO SalesInvoiceDetails (SalesInvoiceId, ItemMasterId, Quantity, TableName, ReferenceId, IsMaterialOrCallReportBase) SELECT 4, 0, 1, 'VisitReport', VisitReportDetailsId, 0 FROM VisitReportDetails, (SELECT 1 UNION ALL SELECT 2)");
            Assert.True(form.View("VR00001"));
            form.Edit();
            Type(lines, "Remarks", 0, "Call again");
            Assert.Equal("This record can not be edited.", lines.ErrorMessage);
            Assert.NotEqual("Call again", lines["Remarks", 0].Value);
            Execute("DELETE FROM SalesInvoiceDetails WHERE TableName = 'VisitReport'");
            // A single invoice row flagged 1 leaves the document viewable but disables Delete,
            // giving the forward-document reason.
            Execute("INSERT INTO SalesInvoiceDetails (SalesInvoiceId, ItemMasterId, Quantity, TableName, ReferenceId, IsMaterialOrCallReportBase) VALUES (3, 3, 2, 'VisitReport', (SELECT VisitReportDetailsId FROM VisitReportDetails), 1)");
            Assert.True(form.View("VR00001"));
            Assert.False(Find<Button>(form, "btnDelete").Enabled);
            Assert.Contains("Quantity of this document is used in a forward document.", form.DisableReasons);
            Execute("DELETE FROM SalesInvoiceDetails WHERE TableName = 'VisitReport'");
            // A different entry user disables Edit; the reason stays when the details are moved
            // off the header, and viewing then raises no message.
            Execute("UPDATE VisitReport SET EntryUserMasterId = 7");
            Assert.True(form.View("VR00001"));
            Assert.False(Find<Button>(form, "btnEdit").Enabled);
            Assert.Contains("another user", form.DisableReasons);
            Execute("UPDATE VisitReportDetails SET VisitReportId = 0");
            Messages.Clear();
            Assert.True(form.View("VR00001"));
            Assert.Empty(Messages);
            Assert.Contains("another user", form.DisableReasons);
            Execute("UPDATE VisitReportDetails SET VisitReportId = 1");
            Execute("UPDATE VisitReport SET EntryUserMasterId = 1");
            Assert.True(form.View("VR00001"));
            // Once it is restored to user 1, the report deletes and the issue's pending quantity
            // goes back to 5.
            Assert.True(form.Delete());
            Assert.Equal(0, Scalar("SELECT COUNT(1) FROM VisitReport"));
            Assert.Equal(5m, Scalar("SELECT PendingQuantity FROM ReturnableIssueDetails"));
        }

        [Fact]
        public void TermsComeFromTheComplaintManagementAndOptionsAreSaved()
        {
            Execute("UPDATE ComplainManagement SET TermsAndCondition1 = 'Carry the service kit.'");
            SelectComplaint();
            Enter(form, "tabpgTermsandCondition");
            // PerformClick blocks while the dialog is modal, so Answer closes it from a timer with
            // OK, which copies the management's first terms.
            Answer(() => Find<Button>(form, "btnTermsFromSource").PerformClick(), dialog => { }, DialogResult.OK);
            Assert.Equal("Carry the service kit.", Find<CMRichTextBox>(form, "rchtxtTerms1").RichTextBoxControl.Text.Trim());
            Answer(() => Find<Button>(form, "btnOptions").PerformClick(), dialog =>
            {
                // Sets column 1 of the first option row to 1 and saves inside the dialog; the
                // stored option value for form 103 is then 1.
                Find<DataGridView>(dialog, "dgvOptions")[1, 0].Value = 1;
                ((winfOptions)dialog).SaveOptions();
            }, DialogResult.OK);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT OptionValue FROM FormWiseOption WHERE FormId = 103")));
        }
    }
}

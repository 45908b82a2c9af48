/*
 * Exercises the complaint management form, which assigns employees and spares to complaint lines
 * first saved through the complaint inward form by SaveComplaintInward. OpenManagement opens the
 * form and caches its two grids. GetData searches a party and fetches that party's pending
 * complaint lines. Tests then tick lines, add employees with AddEmployee, save, and check the
 * stored tables. Inward data must be saved before the form is opened and GetData is run. A line
 * that is saved in a management document no longer appears as pending.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows.Controls;
using Xunit;

namespace ServiceManagement.Tests
{
    /// <summary>
    /// The complaint management's jobs, on complaints saved through the complaint inward form.
    /// </summary>
    public class ComplainManagementTests : FormTest
    {
        /// <summary>
        /// The open management form, replaced when a test starts a new document.
        /// </summary>
        tmpltTransaction form;
        /// <summary>
        /// Pending complaint lines fetched by GetData; ticking a row's Selection cell assigns it.
        /// </summary>
        CMDataGridView complaints;
        /// <summary>
        /// Employees assigned to the ticked complaint line.
        /// </summary>
        CMDataGridView employees;

        /// <summary>
        /// Called inside each test rather than in a constructor, so the form can be opened after
        /// SaveComplaintInward has stored the data it should find.
        /// </summary>
        void OpenManagement()
        {
            form = Open("Complaint &Management");
            complaints = Grid(form, "dgvComplainInwardDetails");
            employees = Grid(form, "dgvEmployeeDetailsList");
        }

        void GetData(string party = "Acme")
        {
            CMTextBox partyName = Find<CMTextBox>(form, "txtPartyName");
            partyName.Text = party;
            // The party is resolved by running the box's search on the typed text before Get Data
            // is clicked.
            partyName.RunSearch();
            partyName.Focus();
            Find<CMTextBox>(form, "txtComplainNo").Focus();
            Find<Button>(form, "btnGetData").PerformClick();
        }

        /// <summary>
        /// The dates are chosen to satisfy the employee rules: the expected schedule date is today,
        /// and start and end are tomorrow. That makes start no earlier than the expected schedule
        /// date or the document date.
        /// </summary>
        void AddEmployee(int row, string name, bool supervisor)
        {
            Type(employees, "EmployeeName", row, name);
            if (supervisor)
            {
                // The Supervisor flag is typed only when asked for, so callers can test saving
                // without a supervisor.
                Type(employees, "Supervisor", row, "True");
            }
            Type(employees, "ExpectedScheduleDate", row, DateTime.Today.ToShortDateString());
            Type(employees, "StartDateTime", row, DateTime.Today.AddDays(1).ToShortDateString());
            Type(employees, "EndDateTime", row, DateTime.Today.AddDays(1).ToShortDateString());
        }

        static object Scalar(string sql)
        {
            return BLLGlobalFunction.ExecuteQuery(sql);
        }

        [Fact]
        public void GetDataListsPendingLinesOfSavedComplaintsAndSaysWhenThereAreNone()
        {
            OpenManagement();
            GetData();
            // With no inward saved yet, Get Data reports that nothing was found.
            Assert.Contains("No data found.", Messages);
            SaveComplaintInward();
            OpenManagement();
            GetData();
            // Each pending line shows both its complaint number and the number of the inward
            // document it came from.
            DataRow line = ((DataTable)complaints.DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal("CN00000001", line["ComplainNo"]);
            Assert.Equal("CI00001", line["ComplainInwardNo"]);
        }

        [Fact]
        public void TickingAComplaintPullsItsSparesOnceCarriesItsFieldsAndAssignsIt()
        {
            SaveComplaintInward();
            // Moving the material request to id 40000 checks that the spares are found by their
            // link to the complaint line, not by a fixed id.
            Execute("UPDATE ComplainInwardMaterialRequest SET ComplainInwardMaterialRequestId = 40000");
            // Limiting this UDF column to 5 characters makes the carried value "WP-2026" arrive
            // cut to "WP-20".
            Execute("UPDATE GridColumnSetup SET MaxLength = 5 WHERE FormId = 102 AND ColumnName = 'UDF_Model_102'");
            OpenManagement();
            GetData();
            // Ticking, unticking and ticking again must leave only one spare row, so re-ticking
            // does not pull the spares twice.
            Type(complaints, "Selection", 0, "True");
            Type(complaints, "Selection", 0, "False");
            Type(complaints, "Selection", 0, "True");
            Assert.Equal("Assigned", complaints["AssignStatus", 0].Value.ToString());
            Assert.Equal("WP-20", complaints["UDF_Model_102", 0].Value);
            DataRow spare = ((DataTable)Grid(form, "dgvMaterialRequestDetails").DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal(2m, spare["Quantity"]);
            Assert.Equal("Filter Cartridge", spare["ItemName"]);
            // Messages are cleared so the assertion below covers only what opening the spares tab
            // raises.
            Messages.Clear();
            Enter(form, "tabpgMaterialRequestDetails");
            Assert.Empty(Messages);
        }

        [Fact]
        public void EmployeesNeedATickedComplaintOneSupervisorAndDatesInOrder()
        {
            SaveComplaintInward();
            OpenManagement();
            GetData();
            // Adding an employee before any complaint is ticked is refused, and the message
            // appears on the complaint grid.
            Type(employees, "EmployeeName", 0, "Asha");
            Assert.Equal("Select an item in Complain Inward Details.", complaints.ErrorMessage);
            Type(complaints, "Selection", 0, "True");
            // Clicking Supervisor on a row with no employee is refused.
            Click(employees, "Supervisor", 0);
            Assert.Equal("Please first select employee against this row.", employees.ErrorMessage);
            AddEmployee(0, "Asha", false);
            Click(employees, "Supervisor", 0);
            employees.EndEdit();
            Assert.True(Convert.ToBoolean(employees["Supervisor", 0].Value));
            AddEmployee(1, "Ravi", false);
            // With Asha already supervisor, clicking Supervisor for Ravi leaves it false, so only
            // one supervisor is allowed.
            Click(employees, "Supervisor", 1);
            employees.EndEdit();
            Assert.False(Convert.ToBoolean(employees["Supervisor", 1].Value));
            // Moving the expected schedule date three days ahead puts it after the start date of
            // tomorrow. Leaving the row is then blocked and the cell stays on row 1.
            Type(employees, "ExpectedScheduleDate", 1, DateTime.Today.AddDays(3).ToShortDateString());
            employees.CurrentCell = employees["EmployeeName", 0];
            Assert.Equal(1, employees.CurrentCell.RowIndex);
            Assert.Equal("Start date time must be greater than or equal to ExpectedScheduleDate.", employees.ErrorMessage);
            // A start date before the document date, which is today, is refused with its own
            // message.
            Type(employees, "StartDateTime", 1, DateTime.Today.AddDays(-1).ToShortDateString());
            Assert.Equal("StartDateTime must be greater than or equal to document Date.", employees.ErrorMessage);
        }

        [Fact]
        public void SaveNeedsATickedComplaintWithASupervisorAndTheLineIsThenNoLongerPending()
        {
            SaveComplaintInward();
            OpenManagement();
            GetData();
            // Saving with no ticked complaint fails on the complaint grid.
            Assert.False(form.Save());
            Assert.Equal("Please select One Records from this Grid.", complaints.ErrorMessage);
            Type(complaints, "Selection", 0, "True");
            AddEmployee(0, "Asha", false);
            Assert.False(form.Save());
            Assert.Contains("supervisor", employees.ErrorMessage);
            Type(employees, "Supervisor", 0, "True");
            // The same employee on two rows is refused at save.
            AddEmployee(1, "Asha", false);
            Assert.False(form.Save());
            Assert.Equal("EmployeeName is already entered.", employees.ErrorMessage);
            Type(employees, "EmployeeName", 1, "Ravi");
            Assert.True(form.Save());
            Assert.Equal("CM00001", form.TransactionProperties.DocumentNo);
            // Both employees are stored, and only Asha, account 1, as supervisor.
            Assert.Equal(1, Scalar("SELECT COUNT(1) FROM ComplainManagementEmployeeList WHERE Supervisor = 1 AND EmployeeAccountMasterId = 1"));
            Assert.Equal(2, Scalar("SELECT COUNT(1) FROM ComplainManagementEmployeeList"));
            Assert.Equal(2m, Scalar("SELECT Quantity FROM ComplainManagementMaterialRequest"));
            Assert.Equal("WP-2026", Scalar("SELECT UDF_Model_102 FROM ComplainManagementDetailsUDF"));
            // Saving marks the inward line as used, which is why the next Get Data finds nothing.
            Assert.Equal(1, Scalar("SELECT IsUsed FROM ComplainInwardDetails"));
            Messages.Clear();
            OpenManagement();
            GetData();
            Assert.Contains("No data found.", Messages);
        }

        [Fact]
        public void SavedAssignmentIsViewedEditedAndDeletedUntilAVisitIsReported()
        {
            SaveComplaintInward();
            OpenManagement();
            GetData();
            Type(complaints, "Selection", 0, "True");
            AddEmployee(0, "Asha", true);
            Assert.True(form.Save());
            form = form.NewDocument();
            complaints = Grid(form, "dgvComplainInwardDetails");
            employees = Grid(form, "dgvEmployeeDetailsList");
            Assert.True(form.View("CM00001"));
            Assert.Equal(1, ((DataTable)employees.DataSource).Rows.Count);
            form.Edit();
            Assert.True(Find<Button>(form, "btnSave").Enabled);
            // While the assignment is being edited, another session started for form id 102 finds
            // inward detail 1 held by "admin".
            Assert.Equal("admin", BLLGlobalFunction.CheckUpdateDetailLoginDetailsTransactionId("ComplainInward", 1m, "1", BLLGlobalFunction.StartLoginDetailsTransaction(102)));
            Type(complaints, "Remarks", 0, "Bring a spare pump");
            Assert.True(form.Save());
            Assert.Equal("Bring a spare pump", Scalar("SELECT Remarks FROM ComplainManagementDetails"));
            // Editing the remarks keeps exactly one employee row.
            Assert.Equal(1, Scalar("SELECT COUNT(1) FROM ComplainManagementEmployeeList"));
            // A visit report line that points at management detail 1 makes the assignment used
            // downstream.
            Execute("INSERT INTO VisitReportDetails (VisitReportId, ComplainManagementDetailsId, ComplainInwardDetailsId, Status) VALUES (1, 1, 1, 3)");
            Assert.True(form.View("CM00001"));
            Assert.Equal(1, ((DataTable)employees.DataSource).Rows.Count);
            Assert.False(Find<Button>(form, "btnEdit").Enabled);
            Assert.False(Find<Button>(form, "btnDelete").Enabled);
            // Edit and Delete are both disabled, and the reason names the forward document.
            Assert.Contains("used in a forward document", form.DisableReasons);
            Execute("DELETE FROM VisitReportDetails");
            Assert.True(form.View("CM00001"));
            // Once the visit line is removed, deleting succeeds and resets the inward line's
            // IsUsed to 0, so it is pending again.
            Assert.True(form.Delete());
            Assert.Equal(0, Scalar("SELECT COUNT(1) FROM ComplainManagement"));
            Assert.Equal(0, Scalar("SELECT IsUsed FROM ComplainInwardDetails"));
        }

        [Fact]
        public void TermsAreTakenFromTheComplaintInward()
        {
            SaveComplaintInward();
            // The terms are set directly on the inward header so the copy can be checked against a
            // known text.
            Execute("UPDATE ComplainInward SET TermsAndCondition1 = 'Visit within two days.'");
            OpenManagement();
            GetData();
            // Making the complaint row current chooses which inward document the terms are copied
            // from.
            complaints.CurrentCell = complaints["ComplainNo", 0];
            Enter(form, "tabpgTermsandCondition");
            Answer(() => Find<Button>(form, "btnTermsFromSource").PerformClick(), dialog => { }, DialogResult.OK);
            Assert.Equal("Visit within two days.", Find<CMRichTextBox>(form, "rchtxtTerms1").RichTextBoxControl.Text.Trim());
        }
    }
}

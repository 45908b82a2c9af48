/*
 * Exercises the complaint inward form end to end. Each test fills detail lines through AddLine,
 * moves between tabs, clicks buttons and saves, then reads the database through BLLGlobalFunction
 * to check what was stored. The tests assume some data already exists: a party matching "Acme",
 * items matching "Water", "Filter" and "Air", and a sales invoice for them. The asserted ids such
 * as 1m and 3m follow from that data. The form and its details grid are the shared state. After
 * NewDocument, a test looks the grid up again on the returned form before typing into it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.ServiceManagement;
using Xunit;

namespace ServiceManagement.Tests
{
    /// <summary>
    /// The complaint inward's jobs, from the main window's menu.
    /// </summary>
    public class ComplainInwardTests : FormTest
    {
        /// <summary>
        /// The open transaction form. It is reassigned whenever a test moves to a new document or
        /// views a saved one.
        /// </summary>
        tmpltTransaction form;
        CMDataGridView lines;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a freshly opened
        /// form with an empty details grid.
        /// </summary>
        public ComplainInwardTests()
        {
            // The menu text is matched as written, ampersand included.
            form = Open("Complaint &Inward");
            lines = Grid(form, "dgvComplainDetails");
        }

        /// <summary>
        /// Returns the first value of the query's result, or null when no row matches, as
        /// DataAccessTests checks.
        /// </summary>
        static object Scalar(string sql)
        {
            return BLLGlobalFunction.ExecuteQuery(sql);
        }

        /// <summary>A line for the invoiced purifier: party and item searched, complaint code generated, priority and date.</summary>
        void AddLine(int row = 0, string party = "Acme", string item = "Water")
        {
            // Typing a partial name runs the form's search, which picks the matching party and
            // item and fills the line's source fields. Typing only "CN" as the complaint number
            // makes the form generate a full one, such as CN00000001 for the first line.
            Type(lines, "PartyName", row, party);
            Type(lines, "ItemName", row, item);
            Type(lines, "ComplainNo", row, "CN");
            // The priority is assigned as the enum value rather than typed, and the first test
            // expects High to be stored as 2.
            lines["PriorityValue", row].Value = winfComplainInward.TypeOfPriority.High;
            // Two days ahead keeps the expected date after the document date, which is today; an
            // earlier date is refused in AnExpectedDate…Refused.
            lines["ExpectedScheduleDate", row].Value = DateTime.Today.AddDays(2);
        }

        [Fact]
        public void NewComplaintOnAnInvoicedItemIsSavedWithItsNumberSourceAddressAndCarriedFields()
        {
            AddLine();
            Assert.True(form.Save());
            // On an empty table the first document number is CI00001.
            Assert.Equal("CI00001", form.TransactionProperties.DocumentNo);
            DataRow line = BLLGlobalFunction.GetDataFromQuery("SELECT * FROM ComplainInwardDetails").Rows.Cast<DataRow>().Single();
            // TableName and ReferenceId tie the complaint line back to the sales invoice it was
            // raised against.
            Assert.Equal("SalesInvoice", line["TableName"]);
            Assert.Equal(1m, line["ReferenceId"]);
            Assert.Equal(1m, line["ItemMasterId"]);
            Assert.Equal(3m, line["PartyAccountMasterId"]);
            Assert.Equal("CN00000001", line["ComplainNo"]);
            Assert.Equal(2, line["Priority"]);
            // The warranty status and the address are filled from the source, not typed; the
            // address comes from the party's shipping address "Acme Warehouse".
            Assert.Equal("In Warranty", line["WarrantyStatus"]);
            Assert.Contains("Acme Warehouse", line["ComplainAddress"].ToString());
            // User-defined field values from the source reach both the detail and the header UDF
            // tables.
            Assert.Equal("WP-2026", Scalar("SELECT UDF_Model_101 FROM ComplainInwardDetailsUDF"));
            Assert.Equal("12 months", Scalar("SELECT UDF_Warranty_101 FROM ComplainInwardUDF"));
            // After a successful save the Save button is disabled until the document is edited or
            // a new one is started.
            Assert.False(Find<Button>(form, "btnSave").Enabled);
        }

        [Fact]
        public void MaterialRequestedForALineIsSavedAndAZeroQuantityIsRefused()
        {
            AddLine();
            Enter(form, "tabpgComplainInwardMaterialRequest");
            CMDataGridView requests = Grid(form, "dgvComplainMaterialRequest");
            Type(requests, "ItemName", 0, "Filter");
            // Moving to the next row with no quantity is refused: the current cell stays on row 0
            // and the grid reports the zero-quantity rule.
            requests.CurrentCell = requests["ItemName", 1];
            Assert.Equal(0, requests.CurrentCell.RowIndex);
            Assert.Contains("Quantity must be greater than zero", requests.ErrorMessage);
            Type(requests, "Quantity", 0, "2");
            // The test returns to the general tab before saving, as each saving test here does.
            Enter(form, "tabpgGeneralDetails");
            Assert.True(form.Save());
            DataRow request = BLLGlobalFunction.GetDataFromQuery("SELECT * FROM ComplainInwardMaterialRequest").Rows.Cast<DataRow>().Single();
            Assert.Equal(3m, request["ItemMasterId"]);
            Assert.Equal(2m, request["Quantity"]);
            Assert.Equal(2m, request["PendingQuantity"]);
            // The request row is linked to the complaint line it was raised from; Scalar returns
            // an int here, so the stored value is converted before comparing.
            Assert.Equal(Scalar("SELECT ComplainInwardDetailsId FROM ComplainInwardDetails"), Convert.ToInt32(request["ComplainInwardDetailsId"]));
        }

        [Fact]
        public void HistoryListsEarlierComplaintsAndATakenNumberIsReplacedByTheNext()
        {
            AddLine();
            Assert.True(form.Save());
            // NewDocument gives a new form, so the grid is fetched again from it.
            form = form.NewDocument();
            lines = Grid(form, "dgvComplainDetails");
            AddLine();
            // The generated complaint number continues from the saved one: CN00000001 was taken,
            // so this line gets CN00000002.
            Assert.Equal("CN00000002", lines["ComplainNo", 0].Value);
            Enter(form, "tabpgComplainHistory");
            // The history tab lists the earlier complaint for the same party and item, shown by
            // its document number.
            DataTable history = (DataTable)Grid(form, "dgvComplainHistory").DataSource;
            Assert.Equal("CI00001", history.Rows.Cast<DataRow>().Single()["DocumentNo"]);
            // Typing an already used document number does not stop the save: the form assigns the
            // next free number, CI00002, and says so in its message.
            Find<TextBox>(form, "txtDocNo").Text = "CI00001";
            Assert.True(form.Save());
            Assert.Equal("Document No CI00002 is saved. The number entered was already used, so the next one was given.", Messages.Last());
        }

        [Fact]
        public void AreaCauseAndActionOfTheItemAreRecordedAndShownAgain()
        {
            AddLine();
            Enter(form, "tabpgMaintainance");
            ComboBox area = Find<ComboBox>(form, "cboArea");
            ComboBox cause = Find<ComboBox>(form, "cboCause");
            ComboBox action = Find<ComboBox>(form, "cboAction");
            // The area list is filled for the current line's item and holds exactly "Filter" and
            // "Pump" in that order.
            Assert.Equal(new[] { "Filter", "Pump" }, ((DataTable)area.DataSource).Rows.Cast<DataRow>().Select(r => r["Area"].ToString()).ToArray());
            area.SelectedIndex = 0;
            cause.SelectedIndex = 1;
            // Choosing an area fills the cause list; index 1 of it is "Leak".
            Assert.Equal("Leak", cause.Text);
            action.SelectedIndex = 0;
            Find<Button>(form, "btnAdd").PerformClick();
            Find<Button>(form, "btnAdd").PerformClick();
            // A second party, invoice and invoice line are inserted so that AddLine for "Beta" on
            // row 1 finds a source invoice of its own.
            Execute("INSERT INTO AccountMaster (AccountMasterId, AccountName, AccountType) VALUES (4, 'Beta Stores', 'Party')");
            Execute("INSERT INTO SalesInvoice (SalesInvoiceId, DocumentNo, DocumentDate, CompanyMasterId, BranchGodownMasterId, PartyAccountMasterId, ShippingAddressId, ConsigneeAccountMasterId) VALUES (2, 'SI0002', '2026-06-01 00:00:00', 1, 1, 4, 0, 0)");
            Execute("INSERT INTO SalesInvoiceDetails (SalesInvoiceDetailsId, SalesInvoiceId, ItemMasterId, BatchNo, Quantity) VALUES (2, 2, 1, 'B1002', 1)");
            Enter(form, "tabpgGeneralDetails");
            AddLine(1, "Beta");
            Enter(form, "tabpgMaintainance");
            // The new line shows an empty maintenance tab, so the area recorded for row 0 is held
            // per line and not carried to the next one.
            Assert.Equal("", Find<TextBox>(form, "txtArea").Text);
            Assert.True(form.Save());
            // The stored area, cause and action are joined with "|" so all three columns are
            // checked in one comparison.
            Assert.Equal("Filter|Leak|Tighten housing", string.Join("|", BLLGlobalFunction.GetDataFromQuery("SELECT Area, Cause, Action FROM ComplainInwardAreaCauseAction").Rows[0].ItemArray));
            Enter(form, "tabpgMaintainance");
            // After saving, re-entering the tab shows the saved area and action again in the
            // read-only text boxes.
            Assert.Equal("Filter", Find<TextBox>(form, "txtArea").Text);
            Assert.Equal("Tighten housing", Find<TextBox>(form, "txtAction").Text);
        }

        [Fact]
        public void TheMaintenanceTabWithNoCurrentLineOpensEmpty()
        {
            Enter(form, "tabpgMaintainance");
            // With no current line nothing is bound to the area list.
            Assert.Null(Find<ComboBox>(form, "cboArea").DataSource);
            Enter(form, "tabpgGeneralDetails");
            AddLine();
            // Clicking the empty new row and then opening the maintenance tab must not raise any
            // message.
            Click(lines, "ItemName", 1);
            Enter(form, "tabpgMaintainance");
            Assert.Empty(Messages);
        }

        [Fact]
        public void SavedComplaintIsViewedByNumberEditedAndDeleted()
        {
            AddLine();
            Assert.True(form.Save());
            form = form.NewDocument();
            // View opens the saved document by its number in read-only mode.
            Assert.True(form.View("CI00001"));
            lines = Grid(form, "dgvComplainDetails");
            Assert.True(lines.ReadOnly);
            Assert.Equal("WP-2026", lines["UDF_Model_101", 0].Value);
            form.Edit();
            Assert.False(lines.ReadOnly);
            // Editing takes a hold on source invoice 1. Checking with the form's own transaction
            // id returns an empty string. A second session, started for form id 101, gets back the
            // holder's user name "admin".
            Assert.Equal("", BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId("SalesInvoice", "1", form.LoginDetailsTransactionId, 1));
            Assert.Equal("admin", BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId("SalesInvoice", "1", BLLGlobalFunction.StartLoginDetailsTransaction(101), 1));
            Type(lines, "Remarks", 0, "No water flow");
            Assert.True(form.Save());
            Assert.Equal("No water flow", Scalar("SELECT Remarks FROM ComplainInwardDetails"));
            // Editing the remarks keeps the UDF value and the single detail row, so saving an edit
            // rewrites the line rather than adding one.
            Assert.Equal("WP-2026", Scalar("SELECT UDF_Model_101 FROM ComplainInwardDetailsUDF"));
            Assert.Equal(1, Scalar("SELECT COUNT(1) FROM ComplainInwardDetails"));
            // Deleting removes both the header and its detail lines.
            Assert.True(form.Delete());
            Assert.Equal(0, Scalar("SELECT COUNT(1) FROM ComplainInward"));
            Assert.Equal(0, Scalar("SELECT COUNT(1) FROM ComplainInwardDetails"));
        }

        [Fact]
        public void ALineUsedForwardOrAnInvoicedRequestBlocksDeleteAndSaysWhy()
        {
            AddLine();
            Enter(form, "tabpgComplainInwardMaterialRequest");
            CMDataGridView requests = Grid(form, "dgvComplainMaterialRequest");
            Type(requests, "ItemName", 0, "Filter");
            Type(requests, "Quantity", 0, "1");
            Enter(form, "tabpgGeneralDetails");
            Assert.True(form.Save());
            // With nothing downstream, Delete is still available after the save.
            Assert.True(Find<Button>(form, "btnDelete").Enabled);
            // An invoice line that references the material request through TableName
            // 'ComplainInward' marks the request as invoiced.
            Execute("INSERT INTO SalesInvoiceDetails (SalesInvoiceId, ItemMasterId, Quantity, TableName, ReferenceId) VALUES (2, 3, 1, 'ComplainInward', (SELECT ComplainInwardMaterialRequestId FROM ComplainInwardMaterialRequest))");
            // Viewing again re-evaluates the delete rules, which now disable Delete and record the
            // reason.
            Assert.True(form.View("CI00001"));
            Assert.False(Find<Button>(form, "btnDelete").Enabled);
            Assert.Contains("in sales invoice", form.DisableReasons);
            Execute("DELETE FROM SalesInvoiceDetails WHERE TableName = 'ComplainInward'");
            // IsUsed on a detail line is the other blocker, and it produces its own reason text.
            Execute("UPDATE ComplainInwardDetails SET IsUsed = 1");
            Assert.True(form.View("CI00001"));
            Assert.False(Find<Button>(form, "btnDelete").Enabled);
            Assert.Contains("in Complain Management OR Visit Report", form.DisableReasons);
        }

        [Fact]
        public void TermsAreTakenFromTheSourceInvoice()
        {
            AddLine();
            Enter(form, "tabpgTermsandCondition");
            // Answer performs the click and accepts the dialog that appears with OK, changing
            // nothing in it.
            Answer(() => Find<Button>(form, "btnTermsFromSource").PerformClick(), dialog => { }, DialogResult.OK);
            Assert.Equal("Warranty of twelve months from the invoice date.", Find<CMRichTextBox>(form, "rchtxtTerms1").RichTextBoxControl.Text.Trim());
            Assert.True(form.Save());
            // The copied terms are saved into the header's TermsAndCondition1 column.
            Assert.Contains("Warranty of twelve months", Scalar("SELECT TermsAndCondition1 FROM ComplainInward").ToString());
        }

        [Fact]
        public void AnExpectedDateBeforeTheDocumentDateAndATakenComplaintNumberAreRefused()
        {
            AddLine();
            // Typing yesterday's date is rejected at once with the schedule-date message.
            Type(lines, "ExpectedScheduleDate", 0, DateTime.Today.AddDays(-1).ToShortDateString());
            Assert.Contains("Expected Schedule Date can not be less than Document Date", lines.ErrorMessage);
            // CancelEdit drops the rejected text before today's date is assigned directly; a date
            // equal to the document date is accepted.
            lines.CancelEdit();
            lines["ExpectedScheduleDate", 0].Value = DateTime.Today;
            Assert.True(form.Save());
            form = form.NewDocument();
            lines = Grid(form, "dgvComplainDetails");
            AddLine();
            // After a manual CN99999999, the next generated number is CN100000000. The number
            // continues from the highest one in the grid and grows past eight digits rather than
            // wrapping.
            Type(lines, "ComplainNo", 0, "CN99999999");
            AddLine(1, "Acme", "Air");
            Assert.Equal("CN100000000", lines["ComplainNo", 1].Value);
            // An AMC line for the "Filter" item gives that item a source, so AddLine can add it on
            // row 2 and receive CN100000001.
            Execute("INSERT INTO AMCDetails (AMCDetailsId, AMCId, ItemMasterId, SerialNo, Quantity) VALUES (2, 1, 3, 'S5003', 1)");
            AddLine(2, "Acme", "Filter");
            Assert.Equal("CN100000001", lines["ComplainNo", 2].Value);
            // Reusing CN00000001, already saved in the first document, is refused.
            Type(lines, "ComplainNo", 0, "CN00000001");
            Assert.Equal("Complain No is already entered.", lines.ErrorMessage);
        }

        [Fact]
        public void ALineScheduledToAnEmployeeNeedsTheEmployeeBeforeItIsSaved()
        {
            AddLine();
            // Ticking ScheduleToEmployee makes an employee name required at save.
            lines["ScheduleToEmployee", 0].Value = true;
            Assert.False(form.Save());
            Assert.Equal("Employee Name is missing.", lines.ErrorMessage);
            Type(lines, "EmployeeName", 0, "Asha");
            Assert.True(form.Save());
            // "Asha" resolves to account id 1, which is stored on the line.
            Assert.Equal(1m, Scalar("SELECT EmployeeAccountMasterId FROM ComplainInwardDetails"));
        }

        [Fact]
        public void ALineNeedsItsPartyAndSavingNeedsAComplaintNumber()
        {
            // An item search that finds nothing leaves the party empty.
            Type(lines, "ItemName", 0, "Zzz");
            Assert.Equal("", Convert.ToString(lines["PartyName", 0].Value));
            Type(lines, "ItemName", 0, "Filter");
            // A line with an item but no party cannot be left; the cell stays on row 0.
            lines.CurrentCell = lines["ItemName", 1];
            Assert.Equal(0, lines.CurrentCell.RowIndex);
            Assert.Equal("Party Name is missing.", lines.ErrorMessage);
            Type(lines, "PartyName", 0, "Acme");
            Type(lines, "ItemName", 0, "Water");
            lines["PriorityValue", 0].Value = winfComplainInward.TypeOfPriority.Low;
            lines["ExpectedScheduleDate", 0].Value = DateTime.Today;
            // Everything but the complaint number is filled, so the save fails only on the blank
            // number.
            Assert.False(form.Save());
            Assert.Equal("Complain No can not be blank.", lines.ErrorMessage);
            Type(lines, "ComplainNo", 0, "CN");
            Assert.True(form.Save());
            // Joining the help text and the row error checks in one assertion that both are empty
            // after a successful save.
            Assert.Equal("", Find<CMDataGridViewDescriptive>(form, "dgvComplainDetails").HelpText + lines.Rows[0].ErrorText);
        }
    }
}

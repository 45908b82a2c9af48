/*
 * Holds a service visit report as one transaction form built on tmpltTransaction. The user selects
 * complaint rows, marks the employees who visited and enters quantities of material used; the form
 * then passes these to BLLVisitReport to insert, update or delete. Three grid-bound DataTables are
 * the shared state. CommonValidations checks them. SaveEntry filters them in Add mode and sends
 * them whole in Edit and Cancel mode. SetGeneralDisableControlReasons reads their first rows to
 * find later documents that block editing. A form option read in the constructor lets users other
 * than the one who entered the report fill it in.
 */
using System;
using System.Linq;
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;
using System.Data;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfVisitReport : tmpltTransaction
    {
        #region Attributes

        /// <summary>
        /// Header entity for the report. SaveEntry fills and sends it, DeleteEntry and
        /// SetDocumentId read its VisitReportId, and the disable checks compare its
        /// EntryUserMasterId with the session user.
        /// </summary>
        VisitReport oVisitReport = new VisitReport();
        /// <summary>
        /// Detail, employee and material entities are passed only on the Edit/Cancel save path,
        /// together with the trace header below.
        /// </summary>
        VisitReportDetails oVisitReportDetails = new VisitReportDetails();
        VisitReportEmployeeList oVisitReportEmployeeList = new VisitReportEmployeeList();
        VisitReportMaterialUsedDetails oVisitReportMaterialUsedDetails = new VisitReportMaterialUsedDetails();
        VisitReport oVisitReportForTraceInformation = new VisitReport();
        /// <summary>
        /// Stays false unless the form option row sets it to true. It is sent with the header on
        /// save and checked against the entry user in the disable reasons.
        /// </summary>
        bool isVisitReportCanBeFillByAnyone;
        /// <summary>
        /// Complaint rows. Each needs a Boolean "Selection" column and the id and TableName columns
        /// that EditEntry reads.
        /// </summary>
        DataTable dtComplainManagementDetails = new DataTable();
        /// <summary>
        /// Employee rows. The Boolean "VisitedEmployee" column marks who is counted as having
        /// visited.
        /// </summary>
        DataTable dtEmployeeListDetails = new DataTable();
        /// <summary>
        /// Material rows. Add mode sends only those with a decimal "Quantity" above zero.
        /// </summary>
        DataTable dtMaterialIssueDetails = new DataTable();
        /// <summary>
        /// Trace dataset sent on update. SaveEntry replaces its "NewHeaderUDF" table on each
        /// Edit/Cancel save.
        /// </summary>
        DataSet pvdsVisitReportDetailsTraceInformation = new DataSet();
        /// <summary>
        /// Area, cause and action rows. This table is sent on both the Add and the Edit/Cancel save
        /// paths.
        /// </summary>
        DataTable pvdtVisitReportAreaCauseAction = new DataTable(); 
        
        #endregion

        #region Constructor

        public winfVisitReport(Global.GlobalRepository.FormMode formMode, int transactionCode, short formId)
            : base(formMode, transactionCode, formId)
        {
            try
            {
                // Designer controls must exist before the setup calls below touch grids, tabs and
                // columns.
                InitializeComponent();

                InitializeObjectAndDataTables();

                SetTabPages();

                GenerateColumnsInGrids();

                // Permits zero gross and net amounts on this form.
                AllowGrossAmountZero = true;
                AllowNetAmountZero = true;
                ((CMDataGridViewCMComboBoxColumn)dgvComplainManagementDetails.DataGridView.Columns["AssignStatus"]).DataSource = new object[] { AssignStatus.Pending, AssignStatus.Close };
                dgvMaterialIssueDetails.DataGridView.ParentGrid = dgvMaterialIssueDetails;
                SetStatusToAllowUserToOrderColumnsInGrid();
                // The DataTable.Select filter matches this form's id and the named option. The
                // first matching row alone decides the flag.
                DataRow[] drTransactionFormWiseOptionData = TransactionFormWiseOptionData.Select("FormId=" + FormId + " AND OptionDetails = 'Visit Report Can Be Fill By Anyone'");
                // With no matching row the flag keeps its default of false. An OptionValue of 1
                // sets true, 0 sets false, and any other number leaves the flag unchanged.
                if (drTransactionFormWiseOptionData.Length != 0)
                {
                    if (Convert.ToInt16(drTransactionFormWiseOptionData[0]["OptionValue"]) == 0)
                    {
                        isVisitReportCanBeFillByAnyone = false;
                    }
                    if (Convert.ToInt16(drTransactionFormWiseOptionData[0]["OptionValue"]) == 1)
                    {
                        isVisitReportCanBeFillByAnyone = true;
                    }
                }
            }
            catch
            {
                // Constructor failures are rethrown unchanged to whoever opens the form, instead
                // of being logged here.
                throw;
            }
        }

        #endregion

        #region ResourceAccessor & ErrorHandler

        protected override bool AddValidations()
        {
            try
            {
                // This form adds no checks on top of the base add flow.
                return true;
            }
            catch (Exception ex) { ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this); return false; }
        }

        protected override bool CommonValidations()
        {
            try
            {
                // Base validation runs first. If it fails, none of the grid checks below run.
                if (base.CommonValidations())
                {
                    // Field<Boolean> throws on a DBNull Selection value. That exception lands in
                    // the catch, is logged, and validation returns false.
                    var varSelectedComplainNoData = from p in dtComplainManagementDetails.AsEnumerable() where p.Field<Boolean>("Selection") select p;
                    // At least one selected complaint row is required. For example, three rows all
                    // unticked show the no-data message and stop the save.
                    if (varSelectedComplainNoData.Count() == 0)
                    {
                        ShowMessage(ResourceAccessor.GetString("NoDataSaveValidation"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                        return false;
                    }
                    foreach (DataRow dr in dtComplainManagementDetails.Rows)
                    {
                        if (Convert.ToBoolean(dr["Selection"]) == true)
                        {
                        }
                    }
                    // At least one employee must be ticked as visited.
                    var varDataEmployeedetails = from o in dtEmployeeListDetails.AsEnumerable() where o.Field<Boolean>("VisitedEmployee") select o;
                    if (varDataEmployeedetails.Count() == 0)
                    {
                        // Switches to tabpgMaterialUsed and puts the no-data message on the
                        // employee grid, with the <P1> placeholder replaced by "Employee".
                        tabctrlTransactionTabs.SelectedTab = tabpgMaterialUsed;
                        dgvEmployeeListDetails.DataGridView.SetError(ResourceAccessor.GetString("NoDataSaveValidation").Replace("<P1>", "Employee"));
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex) { ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this); return false; }
        }

        protected override bool DeleteEntry()
        {
            try
            {
                // Deletes by the header id loaded into oVisitReport.
                BLLVisitReport.Delete(oVisitReport.VisitReportId);
                return true;
            }
            catch (Exception ex)
            {
                // A failure whose message is exactly "PendingQuantityUpdateWrong" also shows a
                // user message. Every failure is logged and returns false.
                if (ex.Message == "PendingQuantityUpdateWrong")
                {
                    ShowMessage(ResourceAccessor.GetString("PendingQuantityUpdateWrong"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                    ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                }
                else
                {
                    ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                }
                return false;
            }
        }

        protected override bool DeleteValidations()
        {
            try
            {
                // No extra delete checks.
                return true;
            }
            catch (Exception ex) { ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this); return false; }
        }

        protected override void EditEntry()
        {
            try
            {
                // Each complaint row is checked for an update lock before anything is unlocked.
                if (dtComplainManagementDetails.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtComplainManagementDetails.Rows)
                    {
                        // The ids depend on the row's source table. "ComplainInward" rows send
                        // ComplainInwardId and ComplainInwardDetailsId, and any other table sends
                        // the ComplainManagement pair.
                        if (CheckUpdateLoginDetailsTransactionId(dr["TableName"].ToString(), dr["TableName"].ToString() == "ComplainInward" ? dr["ComplainInwardId"].ToString() : dr["ComplainManagementId"].ToString(), dr["TableName"].ToString() == "ComplainInward" ? dr["ComplainInwardDetailsId"].ToString() : dr["ComplainManagementDetailsId"].ToString()) == false)
                        {
                            // The first row that fails the check disables Save and returns. The
                            // text boxes and grids then stay in the state they were in.
                            btnSave.Enabled = false;
                            return;
                        }
                    }
                }
                // Once every row passes, the area, cause and action boxes and all three grids
                // become editable.
                txtArea.Enabled = true;
                txtCause.Enabled = true;
                txtAction.Enabled = true;
                dgvComplainManagementDetails.DataGridView.ReadOnly = false;
                dgvEmployeeListDetails.DataGridView.ReadOnly = false;
                dgvMaterialIssueDetails.DataGridView.ReadOnly = false;

                // AllowMunimStyleReadOnly is cleared on all three grids along with ReadOnly.
                dgvComplainManagementDetails.DataGridView.AllowMunimStyleReadOnly = false;
                dgvEmployeeListDetails.DataGridView.AllowMunimStyleReadOnly = false;
                dgvMaterialIssueDetails.DataGridView.AllowMunimStyleReadOnly = false;
            }
            catch (Exception ex) { ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this); }
        }

        protected override bool EditValidations()
        {
            try
            {
                return true;
            }
            catch (Exception ex) { ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this); return false; }
        }

        protected override void SetDocumentId()
        {
            try
            {
                if (oVisitReport != null)
                {
                    // Attachments are keyed by the report's id. When oVisitReport is null, the
                    // DocumentId is left as it was.
                    MultimediaExplorerParameters.DocumentId = oVisitReport.VisitReportId;
                }
            }
            catch
            {
                throw;
            }
        }

        protected override bool SaveEntry()
        {
            try
            {
                // The UDF column list always starts with VisitReportId, followed by the header UDF
                // columns.
                oVisitReport.UDFColumnNames = "VisitReportId," + BLLGlobalFunction.GetUdfColumnForHeader(UserDefinedFields);
                oVisitReport.UDFString = string.Empty;
                // Common header controls are copied into the entity before mode-specific values
                // are set.
                SaveCommonControls(oVisitReport);
                oVisitReport.LoginDetailsTransactionId = LoginDetailsTransactionId;
                oVisitReport.IsVisitReportCanBeFillByAnyone = isVisitReportCanBeFillByAnyone;

                if (CurrentMode == Global.GlobalRepository.FormMode.Add)
                {
                    // An id of 0 marks the header as new for the insert.
                    oVisitReport.VisitReportId = 0;
                    oVisitReport.UDFString = BLLGlobalFunction.GetUdfString(UserDefinedFields, Global.GlobalRepository.Mode.Save);

                    EnumerableRowCollection<DataRow> varSelectedComplainNoData = from o in dtComplainManagementDetails.AsEnumerable() where o.Field<Boolean>("Selection") select o;

                    EnumerableRowCollection<DataRow> varSelectedEmployeeData = from o in dtEmployeeListDetails.AsEnumerable() where o.Field<Boolean>("VisitedEmployee") select o;
                    // Only materials with a positive quantity are sent. For example, rows with 2,
                    // 0 and 1.5 send two rows.
                    EnumerableRowCollection<DataRow> varSelectedMaterialsData = from o in dtMaterialIssueDetails.AsEnumerable() where o.Field<decimal>("Quantity") > 0 select o;

                    // AsDataView().ToTable() copies the filtered rows into new tables with the
                    // same columns, so an empty selection still sends an empty table. The return
                    // value reports whether the document number already exists.
                    bool isDocumentNoExists = BLLVisitReport.InsertOrUpdate(oVisitReport, varSelectedComplainNoData.AsDataView().ToTable(), varSelectedEmployeeData.AsDataView().ToTable(), varSelectedMaterialsData.AsDataView().ToTable(), TransactionProperties, Global.GlobalRepository.Mode.Save, CurrentMode, FormId, TableName, !DeletedNumber, pvdtVisitReportAreaCauseAction);
                    // The document number is read back from oVisitReport after the insert call and
                    // handed to the transaction properties.
                    TransactionProperties.DocumentNo = oVisitReport.DocumentNo;
                    DocumentNoExistsOrNot = isDocumentNoExists;
                }
                else if (CurrentMode == Global.GlobalRepository.FormMode.Edit || CurrentMode == Global.GlobalRepository.FormMode.Cancel)
                {
                    oVisitReport.UDFString = BLLGlobalFunction.GetUdfString(UserDefinedFields, Global.GlobalRepository.Mode.Update);

                    // DataSet.Tables.Add throws on a duplicate table name, so the earlier
                    // "NewHeaderUDF" copy is removed first.
                    if (pvdsVisitReportDetailsTraceInformation.Tables.Contains("NewHeaderUDF"))
                        pvdsVisitReportDetailsTraceInformation.Tables.Remove("NewHeaderUDF");
                    // This renames UserDefinedFields itself, not only the copy added to the
                    // dataset.
                    UserDefinedFields.TableName = "NewHeaderUDF";
                    pvdsVisitReportDetailsTraceInformation.Tables.Add(UserDefinedFields.Copy());

                    // Update sends the whole grid tables along with the entity objects and trace
                    // data, not filtered rows.
                    BLLVisitReport.InsertOrUpdate(oVisitReport, oVisitReportDetails, oVisitReportEmployeeList, oVisitReportMaterialUsedDetails, oVisitReportForTraceInformation, dtComplainManagementDetails, dtEmployeeListDetails, dtMaterialIssueDetails, pvdsVisitReportDetailsTraceInformation, FormId, Global.GlobalRepository.Mode.Update, CurrentMode, SetupRow, TableName, TransactionProperties, pvdtVisitReportAreaCauseAction);
                }

                // Modes other than Add, Edit and Cancel skip both branches and still return true.
                return true;
            }
            catch (Exception ex)
            {
                // Same handling as DeleteEntry: the special message is shown and logged, anything
                // else is only logged, and false is returned.
                if (ex.Message == "PendingQuantityUpdateWrong")
                {
                    ShowMessage(ResourceAccessor.GetString("PendingQuantityUpdateWrong"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, false);
                    ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                }
                else
                {
                    ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                }
                return false;
            }
        }

        protected override void SetGeneralDisableControlReasons()
        {
            try
            {
                // With complaint rows present, this fetches the newest ComplainManagementDetails
                // row for the first row's inward detail. With no rows the result is null and the
                // check is skipped.
                DataTable dtNextTransactionReference = dgvComplainManagementDetails.DataGridView.Rows.Count == 0 ? null : BLLGlobalFunction.GetFieldValue("ComplainManagementDetails", "TOP 1 ComplainManagementDetailsId ", "ComplainInwardDetailsid=" + Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["ComplaininwardDetailsId", 0].Value) + " ORDER BY ComplainManagementDetailsId DESC");

                if (dtNextTransactionReference != null && dtNextTransactionReference.Rows.Count > 0)
                {
                    // A newer management entry means this one is superseded. For example, a grid
                    // id of 10 against a fetched 12 sets the reason; a fetched 10 does not.
                    if (Convert.ToDecimal(dtNextTransactionReference.Rows[0]["ComplainManagementDetailsId"]) != Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["ComplainManagementDetailsId", 0].Value))
                    {
                        SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonQuantityUsed"), true, false);
                    }
                }

                if (dgvMaterialIssueDetails.DataGridView.Rows.Count > 0)
                {
                    // Looks for a sales invoice line that references the first material row's
                    // VisitReportDetailsId, with IsMaterialOrCallReportBase set to 1.
                    dtNextTransactionReference = BLLGlobalFunction.GetFieldValue("SalesInvoiceDetails", "TOP 1 SalesInvoiceDetailsId ", "ReferenceId=" + Convert.ToDecimal(dgvMaterialIssueDetails.DataGridView["VisitReportDetailsId", 0].Value) + " AND TableName like 'VisitReport'  AND IsMaterialOrCallReportBase = 1" + " ORDER BY SalesInvoiceDetailsId DESC");

                    if (dtNextTransactionReference != null && dtNextTransactionReference.Rows.Count > 0)
                    {
                        if (Convert.ToDecimal(dtNextTransactionReference.Rows[0]["SalesInvoiceDetailsId"]) > 0)
                        {
                            SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonQuantityUsed"), false, false);
                        }
                    }
                }

                if (dgvComplainManagementDetails.DataGridView.Rows.Count > 0)
                {
                    // Looks for an invoice line on the first complaint row, with
                    // IsMaterialOrCallReportBase set to 0 for the call-report side.
                    dtNextTransactionReference = BLLGlobalFunction.GetFieldValue("SalesInvoiceDetails", "TOP 1 SalesInvoiceDetailsId ", "ReferenceId=" + Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["VisitReportDetailsId", 0].Value) + "AND TableName like 'VisitReport' AND IsMaterialOrCallReportBase = 0" + " ORDER BY SalesInvoiceDetailsId DESC");

                    if (dtNextTransactionReference != null && dtNextTransactionReference.Rows.Count > 0)
                    {
                        if (Convert.ToDecimal(dtNextTransactionReference.Rows[0]["SalesInvoiceDetailsId"]) > 0)
                        {
                            SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonQuantityUsed"), false, false);
                        }
                    }
                }

                // The material check runs only when the grid has a UsedQuantity column. Any row
                // with a positive UsedQuantity sets the reason.
                if (dgvMaterialIssueDetails.DataGridView.Columns.Contains("UsedQuantity"))
                {
                    int intCount = (from o in dtMaterialIssueDetails.AsEnumerable() where o.Field<decimal>("UsedQuantity") > 0 select o).Count();
                    if (intCount > 0)
                        SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonQuantityUsed"), false, false);
                }
                if (dgvComplainManagementDetails.DataGridView.Rows.Count > 0 && dgvComplainManagementDetails.DataGridView.Columns.Contains("VisitReportId"))
                {
                    // The subquery finds the current report's complaint number. The outer query
                    // then returns a report with the same complaint and a larger VisitReportId.
                    DataTable dtNextVisitReportReference = BLLGlobalFunction.GetFieldValue(" VisitReportDetails ", " TOP 1 VisitReportId ", " ComplainNo = (SELECT ComplainNo FROM visitreportdetails WHERE VisitReportId = " + Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["VisitReportId", 0].Value) + " )  AND VisitReportId > " + Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["VisitReportId", 0].Value) + "");

                    if (dtNextVisitReportReference != null && dtNextVisitReportReference.Rows.Count > 0)
                    {
                        // Any returned id is larger than the current one, so a later report for
                        // the same complaint sets the reason.
                        if (Convert.ToDecimal(dtNextVisitReportReference.Rows[0]["VisitReportId"]) != Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["VisitReportId", 0].Value))
                        {
                            SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonQuantityUsed"), true, true);
                        }
                    }
                }
                // If a tab page has been removed from the tab control while its grid still holds
                // rows, a "Userwrites" reason names the affected details.
                if (tabctrlTransactionTabs.Contains(tabpgGeneralDetails) == false && dgvComplainManagementDetails.DataGridView.Rows.Count > 0)
                {
                    SetDisableReason(ResourceAccessor.GetString("Userwrites").Replace("<P1>", "ComplainManagementDetails"), true, true);
                }
                if (tabctrlTransactionTabs.Contains(tabpgMaterialUsed)==false && dgvEmployeeListDetails.DataGridView.Rows.Count > 0)
                {
                    SetDisableReason(ResourceAccessor.GetString("Userwrites").Replace("<P1>", "EmployeeLidtDetails"), true, true);
                }

                if (tabctrlTransactionTabs.Contains(tabpgMaterialUsed) == false && dgvMaterialIssueDetails.DataGridView.Rows.Count > 0)
                {
                    SetDisableReason(ResourceAccessor.GetString("Userwrites").Replace("<P1>", "MaterialRequestDetails"), true, true);
                }

                // A different session user can only edit when the any-user option is on. Otherwise
                // the retrieval-user reason is set.
                if (Global.SessionInformation.UserMasterId != oVisitReport.EntryUserMasterId && !isVisitReportCanBeFillByAnyone)
                {
                    SetDisableReason(ResourceAccessor.GetString("DocumentRetrivalUserValidation"), true, true);
                }
            }
            catch (Exception ex) { ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this); }
        }

        #endregion

        #region Form Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Complaint header layout holding the party and complaint number fields and the get-data
        /// button.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblComplainHeadar;
        private System.Windows.Forms.Label lblPartyName;
        private Controls.CMTextBox txtPartyName;
        private System.Windows.Forms.Label lblComplainNo;
        private Controls.CMTextBox txtComplainNo;
        private Controls.CMButton btnGetData;
        private System.Windows.Forms.TabPage tabpgMaterialUsed;
        private Controls.CMDataGridViewDescriptive dgvComplainManagementDetails;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Controls.CMDataGridViewDescriptive dgvEmployeeListDetails;
        private Controls.CMDataGridViewDescriptive dgvMaterialIssueDetails;
        private System.Windows.Forms.TabPage tabpgMaintainance;
        /// <summary>
        /// Layout for the area, cause and action inputs, which EditEntry re-enables.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpnlCauseAndactionDetail;
        private Controls.CMTextBox txtAction;
        private Controls.CMTextBox txtArea;
        private Controls.CMTextBox txtCause;
        private Controls.CMButton btnAdd;
        private Controls.CMComboBox cboAction;
        private Controls.CMComboBox cboArea;
        private Controls.CMComboBox cboCause;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.Label lblCause;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        #endregion
    }
}

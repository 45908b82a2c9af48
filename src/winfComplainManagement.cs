/*
 * Runs a complaint-management transaction screen built on the tmpltTransaction template. Get Data
 * loads pending complaint inward lines into the complaint grid. Ticking a line marks it Assigned
 * and, in Add mode, pulls in its material requests; employees are listed against each line in a
 * second grid, and materials sit on a separate tab. The three DataTables are tied together in
 * memory by ReferenceUniqueId, which holds the UniqueId of the owning complaint row, and a
 * RowFilter on each child view shows only the current line's rows. The template calls the
 * overrides: CommonValidations before a save, SaveEntry to send the tables to
 * BLLComplainManagement, GetObject then RetrieveEntry to open a saved document, and EditEntry to
 * unlock the grids once record locks are confirmed.
 */
namespace VellaNo.Presentation.Windows.ServiceManagement
{
    using VellaNo.Business.Entitites;
    using VellaNo.Business.Logic;
    using VellaNo.Global;
    using VellaNo.Presentation.Windows.Controls;
    using VellaNo.Presentation.Windows.Resources;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// TransactionProperties, CurrentMode, FormId, UserDefinedFields and the header controls such
    /// as cboCompany and txtDocNo are not declared here, so they come from the tmpltTransaction
    /// base this form derives from.
    /// </summary>
    public sealed class winfComplainManagement : tmpltTransaction
    {
        #region DataMembers

        /// <summary>
        /// Header entity for the document. GetObject replaces it when a saved document is opened,
        /// and SaveCommonControls fills it at save. Its ComplainManagementId drives delete, the
        /// disable checks and the multimedia document id.
        /// </summary>
        private ComplainManagement oComplainManagement = new ComplainManagement();
        /// <summary>
        /// Before-image of the header. RetrieveEntry copies the loaded header into a fresh instance
        /// here, and SaveEntry hands it to the update call next to the edited header.
        /// </summary>
        private ComplainManagement oComplainManagementTraceInformation = new ComplainManagement();
        /// <summary>
        /// Complaint inward lines bound to the complaint grid. Each row's UniqueId is the key that
        /// employee and material rows point to through ReferenceUniqueId, and Selection marks the
        /// lines that are saved.
        /// </summary>
        private DataTable pvdtComplainManagement;
        /// <summary>
        /// Snapshot set for updates. RetrieveEntry fills it with OldHeaderUDF and copies of the
        /// three detail tables, and SaveEntry adds NewHeaderUDF once before an update.
        /// </summary>
        private DataSet pvdsComplainManagement;
        /// <summary>
        /// Employees for all complaint lines in one table, each row linked to its line by
        /// ReferenceUniqueId. The grid shows one line's rows at a time through
        /// DefaultView.RowFilter.
        /// </summary>
        private DataTable pvdtEmployeeDetailsList;
        /// <summary>
        /// Material requests for all complaint lines. Each row is linked to its line by
        /// ReferenceUniqueId and, after a retrieve, to the employee row it came under by
        /// UniqueDetailsId.
        /// </summary>
        private DataTable pvdtMaterialRequest;
        /// <summary>
        /// Filled only in SaveEntry for Edit or Delete. Each key is a grid's unique id column name,
        /// and its value is that grid's DeletedUniqueIds string.
        /// </summary>
        private Hashtable oCollectListOfTablesAndIds = new Hashtable();
        /// <summary>
        /// Passed as the last argument to BLLComplainInwardMaterialRequest.Get; no code here
        /// changes it from true.
        /// </summary>
        private bool checkMaterialRequisitionType = true;
        #endregion

        public winfComplainManagement(GlobalRepository.FormMode formMode, int transactionCode, short formId)
            : base(formMode, transactionCode, formId)
        {
            // Any failure during setup is logged through ErrorHandler, and the form keeps whatever
            // state had been reached.
            try
            {
                // The designer layout has to exist before the inherited controls below are hidden
                // and the grids get their columns.
                this.InitializeComponent();
                // Hides the inherited currency, conversion, copy and transaction-type controls,
                // none of which this screen shows.
                lblCurrency.Visible = false;
                cboCurrency.Visible = false;
                lblBranchConversion.Visible = false;
                txtBranchConversion.Visible = false;
                lblCompnayCurrency.Visible = false;
                txtCompanyConversion.Visible = false;
                lblBranchCurrency.Visible = false;
                lblCompnayCurrency.Visible = false;
                lblCompanyConversion.Visible = false;
                lblBaseCurrencyValue.Visible = false;
                btnCopy.Visible = false;
                lblTransactionType.Visible = false;
                txtTransactionType.Visible = false;
                AllowGrossAmountZero = true;
                AllowNetAmountZero = true;
                ApplicableRate = false;

                dgvComplainInwardDetails.DataGridView.AllowUserToOrderColumns = true;
                dgvEmployeeDetailsList.DataGridView.AllowUserToOrderColumns = true;
                dgvMaterialRequestDetails.DataGridView.AllowUserToOrderColumns = true;

                // GenerateColumns receives each table by ref, and the tables are used straight
                // after. These calls are therefore where the three bound DataTables get their
                // column layout for the given grid name, with "SerialNo" passed as the serial
                // column for each.
                dgvComplainInwardDetails.DataGridView.GenerateColumns(ref pvdtComplainManagement, FormId, GlobalRepository.GridNames.ComplainManagement, "SerialNo", false, "", 0, null);
                dgvEmployeeDetailsList.DataGridView.GenerateColumns(ref pvdtEmployeeDetailsList, FormId, GlobalRepository.GridNames.ComplainManagmentEmployeeDetials, "SerialNo", false, "", 0, null);
                dgvMaterialRequestDetails.DataGridView.GenerateColumns(ref pvdtMaterialRequest, FormId, GlobalRepository.GridNames.ComplainManagementProductdetails, "SerialNo", false, "", 0, null);
                ((CMDataGridViewCMComboBoxColumn)this.dgvComplainInwardDetails.DataGridView.Columns["AssignStatus"]).DataSource = new object[4] { 
                    BLLComplainManagementDetails.AssignStatus.New,
                    BLLComplainManagementDetails.AssignStatus.Assigned,
                    BLLComplainManagementDetails.AssignStatus.UnAssigned,
                    BLLComplainManagementDetails.AssignStatus.Closed
                };
                // Starts the material table with no rows, so nothing appears on the material tab
                // until a complaint line is ticked.
                pvdtMaterialRequest.Clear();
                pvdtMaterialRequest.Rows.Clear();

                dgvComplainInwardDetails.SplitterDistance = 210;

                // Replaces the template's tab set with three pages in this order: general details,
                // material request details, and terms and conditions. The SelectedIndexChanged
                // handler recognises the material page by its name.
                tabctrlTransactionTabs.TabPages.Clear();
                tabctrlTransactionTabs.TabPages.AddRange(new System.Windows.Forms.TabPage[]{
                     this.tabpgGeneralDetails,
                     this.tabpgMaterialRequestDetails,
                     this.tabpgTermsandCondition});
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Checks the mandatory fields listed in dtControlListMaster, then loads the pending
        /// complaints. The form's Load handler loads that list.
        /// </summary>
        private void btnGetDetails_Click(object sender, EventArgs e)
        {
            try
            {
                Control[] control;
                bool AllowNullInControl = false;
                bool focus = false;
                bool controlsOfPanel = false;
                // With no control list, or an empty one, the complaints load without any
                // mandatory-field check.
                if (dtControlListMaster != null && dtControlListMaster.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtControlListMaster.Rows)
                    {
                        if (!string.IsNullOrEmpty(dr["ControlName"].ToString()))
                        {
                            // Controls.Find with true also searches nested containers, so a name
                            // can match a control at any depth, and every match is checked.
                            control = this.Controls.Find(dr["ControlName"].ToString(), true);
                            if (control.Length > 0)
                            {
                                for (int i = 0; i < control.Length; i++)
                                {
                                    if (AllowNullInControl)
                                    {
                                        control[i].BackColor = GlobalRepository.GetColor(GlobalRepository.ControlColor.Mandatory);
                                    }
                                    else if (!AllowNullInControl && control[i] is CMTextBox)
                                    {
                                        CMTextBox txt = (CMTextBox)control[i];
                                        // The entry type decides the test. Text and integer types
                                        // need non-blank text, while the numeric types further
                                        // down need a non-zero value.
                                        switch (txt.TypeOfEntry.TypeOfEntry)
                                        {
                                            case PresentationRepository.ValidationType.Text:
                                            case PresentationRepository.ValidationType.Integer:
                                                // A blank control fails only when its parent's name
                                                // does not start with "TLPAN"; controls inside such
                                                // panels are passed over.
                                                if (control[i].Text.Trim() == string.Empty && (!control[i].Parent.Name.ToUpper().StartsWith("TLPAN") | controlsOfPanel))
                                                {
                                                    string msg = ResourceAccessor.GetString("UserCompulsoryField").Replace("<P1>", dr["Caption"].ToString());
                                                    if (focus)
                                                    {
                                                        control[i].Focus();
                                                    }
                                                    // The first failing field stops the whole loop. Its
                                                    // caption replaces <P1> in the message, and the
                                                    // complaints are not loaded.
                                                    base.ShowMessage(msg, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                                    return;
                                                }
                                                break;
                                            case PresentationRepository.ValidationType.IntegerPositive:
                                            case PresentationRepository.ValidationType.IntegerPositiveWithZero:
                                            case PresentationRepository.ValidationType.IntegerPositiveWithoutZero:
                                            case PresentationRepository.ValidationType.LargeInteger:
                                            case PresentationRepository.ValidationType.LargePositiveInteger:
                                            case PresentationRepository.ValidationType.Decimal:
                                            case PresentationRepository.ValidationType.ReferenceID:
                                                // Numeric types fail on a value of zero. Here the
                                                // parent-name exemption uses the shorter "TLP"
                                                // prefix.
                                                if ((Convert.ToDecimal(control[i].Text) == 0) && (!control[i].Parent.Name.ToUpper().StartsWith("TLP") | controlsOfPanel))
                                                {
                                                    string msg = ResourceAccessor.GetString("UserCompulsoryField").Replace("<P1>", dr["Caption"].ToString());
                                                    if (focus)
                                                    {
                                                        control[i].Focus();
                                                    }
                                                    base.ShowMessage(msg, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                                    return;
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reached only after every listed control has passed its check.
                    LoadComplain();
                }
                else
                {
                    LoadComplain();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Runs when the party box loses focus. It records the party on TransactionProperties and
        /// narrows the complaint number search that the complaint box offers next.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Restricts the complaint number search to the chosen party plus the current
                // company, branch and division.
                if (this.txtPartyName.Tag is AccountMaster)
                {
                    // The Tag can hold an AccountMaster from a search pick or a bare decimal id.
                    // Both forms lead to the same condition text.
                    TransactionProperties.PartyAccountMasterId = ((AccountMaster)this.txtPartyName.Tag).AccountMasterId;
                    txtComplainNo.Search.Condition = "CID.PartyAccountMasterId = " + ((AccountMaster)this.txtPartyName.Tag).AccountMasterId + " AND CI.CompanyMasterId = " + TransactionProperties.CompanyMasterId + " AND CI.BranchGodownMasterId =" + TransactionProperties.BranchGodownMasterId + " AND CI.DivisionMasterId= " + TransactionProperties.DivisionMasterId;
                }
                else if (this.txtPartyName.Tag is decimal)
                {
                    TransactionProperties.PartyAccountMasterId = Convert.ToDecimal(this.txtPartyName.Tag);
                    txtComplainNo.Search.Condition = "CID.PartyAccountMasterId = " + Convert.ToDecimal(this.txtPartyName.Tag) + " AND CI.CompanyMasterId = " + TransactionProperties.CompanyMasterId + " AND CI.BranchGodownMasterId =" + TransactionProperties.BranchGodownMasterId + " AND CI.DivisionMasterId= " + TransactionProperties.DivisionMasterId;
                }
                else
                {
                    // Without a party, the complaint search covers every party's complaints in the
                    // current company, branch and division.
                    txtComplainNo.Search.Condition = "CI.CompanyMasterId = " + TransactionProperties.CompanyMasterId + " AND CI.BranchGodownMasterId =" + TransactionProperties.BranchGodownMasterId + " AND CI.DivisionMasterId= " + TransactionProperties.DivisionMasterId;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Runs on each tab change; only the material request page has work to do.
        /// </summary>
        private void tabctrlTransactionTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabctrlTransactionTabs.SelectedTab != null)
                {
                    string tabName = tabctrlTransactionTabs.SelectedTab.Name.ToUpper();
                    switch (tabName)
                    {
                        case "TABPGMATERIALREQUESTDETAILS":
                            if (dgvComplainInwardDetails.DataGridView.CurrentRow != null)
                            {
                                // Shows only the material rows whose ReferenceUniqueId equals the
                                // UniqueId of the current complaint row. With no current row, the
                                // earlier filter stays in place.
                                pvdtMaterialRequest.DefaultView.RowFilter = "ReferenceUniqueId = " + Convert.ToInt64(dgvComplainInwardDetails.DataGridView["UniqueId", dgvComplainInwardDetails.DataGridView.CurrentRow.Index].Value);
                            }

                            // In Add mode, formula columns are recalculated for every visible
                            // material row before UDF values are carried forward.
                            if (this.CurrentMode == GlobalRepository.FormMode.Add)
                            {
                                foreach (DataGridViewRow oRow in dgvMaterialRequestDetails.DataGridView.Rows)
                                {
                                    foreach (DataGridViewColumn column in dgvMaterialRequestDetails.DataGridView.Columns)
                                    {
                                        // A column takes part when its DataTable column carries a
                                        // non-blank "Formula" extended property. That formula text
                                        // is handed to calcformula together with the row index.
                                        if (((DataTable)dgvMaterialRequestDetails.DataGridView.DataSource).Columns[column.DataPropertyName].ExtendedProperties.Contains("Formula")
                                            && ((DataTable)dgvMaterialRequestDetails.DataGridView.DataSource).Columns[column.DataPropertyName].ExtendedProperties["Formula"].ToString().Trim().Length > 0)
                                        {
                                            dgvMaterialRequestDetails.DataGridView.calcformula(column.Name, ((DataTable)dgvMaterialRequestDetails.DataGridView.DataSource).Columns[column.DataPropertyName].ExtendedProperties["Formula"].ToString(), oRow.Index, this.dgvMaterialRequestDetails.DataGridView, false);
                                        }
                                    }
                                }

                                if (dgvMaterialRequestDetails.DataGridView.Rows.Count > 0)
                                {
                                    // Fills empty material UDF cells from the complaint inward's
                                    // material request UDFs. This runs only when the filtered grid
                                    // has rows.
                                    CarryForwardUDFDetails(dgvMaterialRequestDetails);
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        #region grid events
        /// <summary>
        /// Runs when the user moves onto a complaint row. It switches the employee grid to that row
        /// and fills in a blank AssignStatus.
        /// </summary>
        private void dgvComplainInwardDetails_DataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Skips calls where either index is -1.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (this.dgvComplainInwardDetails.DataGridView["UniqueId", e.RowIndex].Value.ToString() != string.Empty)
                    {
                        // Employee rows are filtered to those whose ReferenceUniqueId equals this
                        // row's UniqueId. For example, a row with UniqueId 3 shows only employees
                        // whose ReferenceUniqueId is 3.
                        this.pvdtEmployeeDetailsList.DefaultView.RowFilter = "ReferenceUniqueId =" + Convert.ToDecimal(this.dgvComplainInwardDetails.DataGridView["UniqueId", e.RowIndex].Value).ToString();
                    }

                    // A blank status becomes Assigned for a ticked row and New otherwise.
                    // SetRowColour and CellEndEdit apply the same rule.
                    if (string.IsNullOrEmpty(this.dgvComplainInwardDetails.DataGridView["AssignStatus", e.RowIndex].Value.ToString()))
                    {
                        if (Convert.ToBoolean(this.dgvComplainInwardDetails.DataGridView["Selection", e.RowIndex].Value))
                        {
                            dgvComplainInwardDetails.DataGridView["AssignStatus", e.RowIndex].Value = BLLComplainManagementDetails.AssignStatus.Assigned;
                        }
                        else
                        {
                            dgvComplainInwardDetails.DataGridView["AssignStatus", e.RowIndex].Value = BLLComplainManagementDetails.AssignStatus.New;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Handles the end of an edit on a complaint row; only the Selection column has follow-up
        /// work.
        /// </summary>
        private void dgvComplainInwardDetails_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (this.pvdtComplainManagement.Rows.Count > 0)
                    {
                        // Pushes the edited value into pvdtComplainManagement first. The LINQ
                        // reads of that table in CarryForwardUDFDetails and in the validations
                        // then see the committed row.
                        dgvComplainInwardDetails.BindingContext[this.pvdtComplainManagement].EndCurrentEdit();
                    }

                    switch (this.dgvComplainInwardDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper())
                    {
                        case "SELECTION":

                            if (Convert.ToBoolean(this.dgvComplainInwardDetails.DataGridView["Selection", e.RowIndex].Value))
                            {
                                // Material requests are pulled only in Add mode, and only for
                                // lines whose MaterialRequisitionType and ScheduleToEmployee flags
                                // are both false.
                                if (this.CurrentMode == GlobalRepository.FormMode.Add
                                    && (!Convert.ToBoolean(this.dgvComplainInwardDetails.DataGridView["MaterialRequisitionType", e.RowIndex].Value))
                                    && !Convert.ToBoolean(this.dgvComplainInwardDetails.DataGridView["ScheduleToEmployee", e.RowIndex].Value))
                                {
                                    // FillMaterialRequestDetails skips requests already present,
                                    // so ticking the same line twice adds nothing new.
                                    FillMaterialRequestDetails(Convert.ToDecimal(this.dgvComplainInwardDetails.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value), base.FormId, e.RowIndex);
                                }
                                // After a tick, carries the complaint inward line's UDF values
                                // into this grid's empty UDF cells.
                                CarryForwardUDFDetails(this.dgvComplainInwardDetails);
                            }

                            // The status follows the tick: a ticked line becomes Assigned and a
                            // cleared one becomes New.
                            if (Convert.ToBoolean(this.dgvComplainInwardDetails.DataGridView["Selection", e.RowIndex].Value))
                            {
                                dgvComplainInwardDetails.DataGridView["AssignStatus", e.RowIndex].Value = BLLComplainManagementDetails.AssignStatus.Assigned;
                            }
                            else
                            {
                                dgvComplainInwardDetails.DataGridView["AssignStatus", e.RowIndex].Value = BLLComplainManagementDetails.AssignStatus.New;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Moves the splitter to 800 when the complaint grid gets focus, giving it most of the
        /// width. The employee grid's Enter handler moves it back to 334.
        /// </summary>
        private void dgvComplainInwardDetails_DataGridView_Enter(object sender, EventArgs e)
        {
            try
            {
                splitGenral.SplitterDistance = 800;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Re-applies row colours and blank AssignStatus values after a header click, because a
        /// header click can reorder the rows.
        /// </summary>
        private void dgvComplainInwardDetails_DataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                SetRowColour();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Decides whether a complaint cell may be edited. Setting e.Cancel keeps the cell
        /// unchanged for this attempt.
        /// </summary>
        private void dgvComplainInwardDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                switch (dgvComplainInwardDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    case "SELECTION":
                        if (e.RowIndex != -1 && e.ColumnIndex != -1)
                        {
                            // Ticking a line first needs the detail-level record lock on its
                            // complaint inward. If another login holds that lock, the lock message
                            // is shown and the edit is cancelled.
                            if (!CheckUpdateLoginDetailsTransactionId("ComplainInward", dgvComplainInwardDetails.DataGridView["ComplainInwardId", e.RowIndex].Value.ToString(), dgvComplainInwardDetails.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value.ToString()))
                            {
                                e.Cancel = true;
                                return;
                            }

                            if (this.CurrentMode == GlobalRepository.FormMode.Add)
                            {
                                // In Add mode, counts complaint management rows for this inward
                                // line that have no visit report, or whose visit report status is
                                // not 2. ISNULL maps a missing status to 0, so a line with no
                                // visit report is counted.
                                string query = "SELECT COUNT(1) FROM ComplainManagementDetails CMD LEFT JOIN VisitReportDetails VRD ON CMD.ComplainInwardDetailsId = VRD.ComplainInwardDetailsId ";
                                query += " WHERE CMD.ComplainInwardDetailsId = " + Convert.ToDecimal(dgvComplainInwardDetails.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value).ToString() + " AND ISNULL( VRD.Status, 0 ) <> 2 ";

                                // The scalar result is cast directly to int, which matches
                                // COUNT(1) returning a SQL int.
                                int Count = (int)BLLGlobalFunction.ExecuteQuery(query, GlobalRepository.Execute.Scalar);

                                // Any counted row cancels the tick and shows the CanNotsave
                                // message.
                                if (Count > 0)
                                {
                                    e.Cancel = true;
                                    dgvComplainInwardDetails.DataGridView.SetError(ResourceAccessor.GetString("CanNotsave"));
                                    return;
                                }
                            }
                        }
                        break;
                }

                // Applies to every column. Once employees exist for this line, only Remarks stays
                // editable. For example, a line with UniqueId 3 and two employee rows whose
                // ReferenceUniqueId is 3 allows edits to Remarks alone.
                int employeeCount = this.pvdtEmployeeDetailsList.AsEnumerable().Where(p => p.Field<int>("ReferenceUniqueId") == Convert.ToDecimal(this.dgvComplainInwardDetails.DataGridView["UniqueId", e.RowIndex].Value)).Count();

                if (employeeCount > 0)
                {
                    if (this.dgvComplainInwardDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper() != "REMARKS")
                    {
                        e.Cancel = true;
                    }
                }

                // UDF columns are checked last, so they stay editable even when the employee rule
                // above cancelled the edit. The earlier returns for a held lock or a used line are
                // not reversed.
                if (this.dgvComplainInwardDetails.DataGridView.Columns[e.ColumnIndex].Name.Contains("UDF"))
                {
                    e.Cancel = false;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        #region EmployeeDetails

        /// <summary>
        /// Guards edits in the employee grid. The owning complaint line must be ticked, the row
        /// must not be tied to a returnable issue, and each line may have only one supervisor.
        /// </summary>
        private void dgvEmployeeDetailsList_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Counts ticked complaint rows whose UniqueId matches the current complaint row,
                // which gives 1 or 0.
                int selectedCount = this.pvdtComplainManagement.AsEnumerable().Where(o => o.Field<bool>("Selection") && o.Field<int>("UniqueId") == Convert.ToInt32(dgvComplainInwardDetails.DataGridView["UniqueId", dgvComplainInwardDetails.DataGridView.CurrentRow.Index].Value)).Count();

                if (selectedCount == 0)
                {
                    dgvComplainInwardDetails.DataGridView.SetError(ResourceAccessor.GetString("SelectItem").Replace("<P1>", "Complain Inward Details"));
                    e.Cancel = true;
                    return;

                }

                // A row with a ReturnableIssueId above zero is locked against every edit.
                if (Convert.ToDecimal(dgvEmployeeDetailsList.DataGridView["ReturnableIssueId", e.RowIndex].Value) > 0)
                {
                    dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("ValidateLock"));
                    e.Cancel = true;
                    return;
                }

                switch (this.dgvEmployeeDetailsList.DataGridView.CurrentCell.OwningColumn.Name.ToUpper())
                {
                    case "SUPERVISOR":
                        if (!string.IsNullOrEmpty(dgvEmployeeDetailsList.DataGridView["EmployeeName", e.RowIndex].Value.ToString()))
                        {
                            int supervisorCount = this.pvdtEmployeeDetailsList.AsEnumerable().Where(o => o.RowState != DataRowState.Deleted && o.RowState != DataRowState.Detached && o.Field<int>("ReferenceUniqueId") == Convert.ToInt32(dgvComplainInwardDetails.DataGridView["UniqueId", dgvComplainInwardDetails.DataGridView.CurrentRow.Index].Value) && o.Field<int>("UniqueDetailsId") != Convert.ToInt32(dgvEmployeeDetailsList.DataGridView["UniqueDetailsId", e.RowIndex].Value) && o.Field<bool>("Supervisor")).Count();
                            if (supervisorCount > 0)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            // A supervisor tick can only be set once the row has an employee.
                            dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("FirstSelection").Replace("<P1>", "select employee against this row"));
                            e.Cancel = true;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Ties the edited employee row to the current complaint line, then commits the edit to the
        /// DataTable.
        /// </summary>
        private void dgvEmployeeDetailsList_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvComplainInwardDetails.DataGridView.CurrentRow != null && dgvComplainInwardDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value.ToString() != string.Empty && dgvComplainInwardDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value != null)
                {
                    // Stamping ReferenceUniqueId and ComplainInwardDetailsId links a newly typed
                    // row to its line. CommonValidations and the supervisor counts find employees
                    // only through ReferenceUniqueId.
                    this.dgvEmployeeDetailsList.DataGridView["ReferenceUniqueId", e.RowIndex].Value = Convert.ToInt32(this.dgvComplainInwardDetails.DataGridView["UniqueId", dgvComplainInwardDetails.DataGridView.CurrentRow.Index].Value);
                    this.dgvEmployeeDetailsList.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value = Convert.ToInt32(dgvComplainInwardDetails.DataGridView["ComplainInwardDetailsId", dgvComplainInwardDetails.DataGridView.CurrentRow.Index].Value);
                }

                if (dgvEmployeeDetailsList.DataGridView.BindingContext != null)
                {
                    // EndCurrentEdit commits the row, so the LINQ queries on
                    // pvdtEmployeeDetailsList see it.
                    this.dgvEmployeeDetailsList.DataGridView.BindingContext[this.dgvEmployeeDetailsList.DataGridView.DataSource].EndCurrentEdit();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Runs when the user leaves an employee row. Any failed rule cancels the move, so the row
        /// must be corrected first; all checks are skipped in View mode.
        /// </summary>
        private void dgvEmployeeDetailsList_DataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (this.CurrentMode != GlobalRepository.FormMode.View)
                {
                    // A row ticked as supervisor must name an employee.
                    if (Convert.ToBoolean(this.dgvEmployeeDetailsList.DataGridView["Supervisor", e.RowIndex].Value) && string.IsNullOrEmpty(Convert.ToString(dgvEmployeeDetailsList.DataGridView["EmployeeName", e.RowIndex].Value)))
                    {
                        dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("FirstSelection").Replace("<P1>", "select employee against this row"));
                        e.Cancel = true;
                        return;
                    }

                    // The employee may not be the document's party. This is checked only when a
                    // party is set and the row has an employee id.
                    if (TransactionProperties.PartyAccountMasterId > 0 && (!string.IsNullOrEmpty(Convert.ToString(dgvEmployeeDetailsList.DataGridView["EmployeeAccountMasterId", e.RowIndex].Value))) && this.TransactionProperties.PartyAccountMasterId == Convert.ToDecimal(dgvEmployeeDetailsList.DataGridView["EmployeeAccountMasterId", e.RowIndex].Value))
                    {
                        dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("NotAllow").Replace("<P1>", "partyName And employee name same"));
                        e.Cancel = true;
                        return;
                    }

                    // A named employee needs all three dates, checked in the order expected
                    // schedule, start, end.
                    if (!string.IsNullOrEmpty(Convert.ToString(this.dgvEmployeeDetailsList.DataGridView["EmployeeName", e.RowIndex].Value)))
                    {
                        if (string.IsNullOrEmpty(dgvEmployeeDetailsList.DataGridView["ExpectedScheduleDate", e.RowIndex].Value.ToString()))
                        {
                            dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("NotBlank").Replace("<P1>", "ExpectedScheduleDate"));
                            e.Cancel = true;
                            return;
                        }

                        if (string.IsNullOrEmpty(Convert.ToString(dgvEmployeeDetailsList.DataGridView["StartDateTime", e.RowIndex].Value)))
                        {
                            dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("NotBlank").Replace("<P1>", "StartDateTime"));
                            e.Cancel = true;
                            return;
                        }

                        if (string.IsNullOrEmpty(Convert.ToString(dgvEmployeeDetailsList.DataGridView["EndDateTime", e.RowIndex].Value)))
                        {
                            dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("NotBlank").Replace("<P1>", "EndDateTime"));
                            e.Cancel = true;
                            return;
                        }

                        if ((!string.IsNullOrEmpty(Convert.ToString(dgvEmployeeDetailsList.DataGridView["StartDateTime", e.RowIndex].Value)) | !string.IsNullOrEmpty(Convert.ToString(dgvEmployeeDetailsList.DataGridView["EndDateTime", e.RowIndex].Value))))
                        {
                            // Start may not be after end; equal times pass.
                            if (Convert.ToDateTime(this.dgvEmployeeDetailsList.DataGridView["StartDateTime", e.RowIndex].Value) > Convert.ToDateTime(this.dgvEmployeeDetailsList.DataGridView["EndDateTime", e.RowIndex].Value))
                            {
                                dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("MaxEqualsValidation").Replace("<P1>", "End date time").Replace("<P2>", "start date time"));
                                e.Cancel = true;
                                return;
                            }
                        }

                        // The expected schedule date may be neither after start nor after end. For
                        // example, an expected date of the 10th with a start on the 9th is
                        // rejected.
                        if (!string.IsNullOrEmpty(Convert.ToString(dgvEmployeeDetailsList.DataGridView["ExpectedScheduleDate", e.RowIndex].Value)))
                        {
                            if (Convert.ToDateTime(dgvEmployeeDetailsList.DataGridView["ExpectedScheduleDate", e.RowIndex].Value) > Convert.ToDateTime(dgvEmployeeDetailsList.DataGridView["StartDateTime", e.RowIndex].Value))
                            {
                                dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("MaxEqualsValidation").Replace("<P1>", "Start date time").Replace("<P2>", "ExpectedScheduleDate"));
                                e.Cancel = true;
                                return;
                            }
                            if (Convert.ToDateTime(dgvEmployeeDetailsList.DataGridView["ExpectedScheduleDate", e.RowIndex].Value) > Convert.ToDateTime(dgvEmployeeDetailsList.DataGridView["EndDateTime", e.RowIndex].Value))
                            {
                                dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("MaxEqualsValidation").Replace("<P1>", "End date time").Replace("<P2>", "ExpectedScheduleDate"));
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // For an unnamed row, any live row under the current line that is marked
                        // Supervisor with an EmployeeAccountMasterId of 0 blocks leaving the row.
                        int count = this.pvdtEmployeeDetailsList.AsEnumerable().Where(p => p.RowState != DataRowState.Deleted && p.RowState != DataRowState.Detached && p.Field<int>("ReferenceUniqueId") == Convert.ToInt32(dgvComplainInwardDetails.DataGridView["UniqueId", dgvComplainInwardDetails.DataGridView.CurrentRow.Index].Value) && p.Field<decimal>("EmployeeAccountMasterId") == 0 && p.Field<bool>("Supervisor")).Count();
                        if (count > 0)
                        {
                            dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("DuplicateEntryValidation").Replace("<P1>", "Employee Name"));
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Moves the splitter to 334 when the employee grid gets focus, giving that grid more width
        /// than the complaint grid's setting of 800.
        /// </summary>
        private void dgvEmployeeDetailsList_DataGridView_Enter(object sender, EventArgs e)
        {
            try
            {
                splitGenral.SplitterDistance = 334;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion EmployeeDetails

        #region "Material Request Details "
        /// <summary>
        /// Links the edited material row to the current complaint line and to that line's party,
        /// then commits the edit.
        /// </summary>
        private void dgvMaterialRequestDetails_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvComplainInwardDetails.DataGridView.CurrentRow != null && dgvComplainInwardDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value.ToString() != string.Empty && dgvComplainInwardDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value != null)
                {
                    this.dgvMaterialRequestDetails.DataGridView["ReferenceUniqueId", e.RowIndex].Value = Convert.ToInt32(this.dgvComplainInwardDetails.DataGridView["UniqueId", dgvComplainInwardDetails.DataGridView.CurrentRow.Index].Value);
                    this.dgvMaterialRequestDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value = Convert.ToInt32(this.dgvComplainInwardDetails.DataGridView["PartyAccountMasterId", dgvComplainInwardDetails.DataGridView.CurrentRow.Index].Value);
                }

                if (dgvMaterialRequestDetails.DataGridView.BindingContext != null)
                {
                    this.dgvMaterialRequestDetails.DataGridView.BindingContext[this.dgvMaterialRequestDetails.DataGridView.DataSource].EndCurrentEdit();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Locks material cells whose source quantity has partly been used, and fills the unit
        /// drop-down the first time it is edited.
        /// </summary>
        private void dgvMaterialRequestDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                switch (dgvMaterialRequestDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    case "ITEMNAME":
                    case "ITEMCODE":
                    case "DESIGNNO":
                    case "ALTERNATEITEMNAME":
                    case "PRODUCTCODE":
                    case "BILLINGREQUIRED":
                    case "REMARKS":
                        // In Edit or Delete, a saved row (id above zero) whose Quantity differs
                        // from PendingQuantity keeps its item, design, product, billing and
                        // remarks cells read-only. For example, Quantity 5 with PendingQuantity 3
                        // means 2 have been used.
                        if ((this.CurrentMode == GlobalRepository.FormMode.Edit || this.CurrentMode == GlobalRepository.FormMode.Delete) && Convert.ToDecimal(this.dgvMaterialRequestDetails.DataGridView["ComplainManagementMaterialRequestId", e.RowIndex].Value) > 0 && Convert.ToDecimal(dgvMaterialRequestDetails.DataGridView["Quantity", e.RowIndex].Value) != Convert.ToDecimal(dgvMaterialRequestDetails.DataGridView["PendingQuantity", e.RowIndex].Value))
                        {
                            e.Cancel = true;
                            dgvMaterialRequestDetails.DataGridView.SetError(ResourceAccessor.GetString("ValidateEdit"));
                        }
                        break;
                    case "UNIT":
                        if (this.CurrentMode == GlobalRepository.FormMode.Edit || this.CurrentMode == GlobalRepository.FormMode.Delete)
                        {
                            //check returnable issue
                            if (dgvMaterialRequestDetails.DataGridView.Columns.Contains("ReturnableIssueDetailsId"))
                            {
                                // In Edit or Delete, the unit of a row tied to a returnable issue
                                // detail cannot change. The check applies only when the grid has
                                // that column.
                                if (Convert.ToDecimal(dgvMaterialRequestDetails.DataGridView["ReturnableIssueDetailsId", e.RowIndex].Value) > 0)
                                {
                                    e.Cancel = true;
                                    dgvMaterialRequestDetails.DataGridView.SetError(ResourceAccessor.GetString("ValidateEdit"));
                                    return;
                                }
                            }
                        }

                        // The choices in this drop-down are the row's own ExtraUnit and
                        // AlternateUnit values.
                        CMDataGridViewCMComboBoxCell cmbCell = (CMDataGridViewCMComboBoxCell)this.dgvMaterialRequestDetails.DataGridView[e.ColumnIndex, e.RowIndex];

                        // Items are added only while the list is empty, so repeated edits do not
                        // duplicate the two choices.
                        if (cmbCell.Items.Count == 0)
                        {
                            cmbCell.Items.AddRange(this.dgvMaterialRequestDetails.DataGridView["ExtraUnit", e.RowIndex].Value, this.dgvMaterialRequestDetails.DataGridView["AlternateUnit", e.RowIndex].Value);
                        }

                        break;
                }
            }
            catch
            {
                // Unlike most handlers here, this one rethrows instead of logging.
                throw;
            }
        }

        /// <summary>
        /// In Edit or Delete, a new Quantity may not fall below UsedQuantity. For example, with 4
        /// used, typing 3 is refused and 4 is accepted.
        /// </summary>
        private void dgvMaterialRequestDetails_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                switch (this.dgvMaterialRequestDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    case "QUANTITY":
                        if (this.CurrentMode == GlobalRepository.FormMode.Edit || this.CurrentMode == GlobalRepository.FormMode.Delete)
                        {
                            if (Convert.ToDecimal(e.FormattedValue) < Convert.ToDecimal(dgvMaterialRequestDetails.DataGridView["UsedQuantity", e.RowIndex].Value))
                            {
                                e.Cancel = true;
                                dgvMaterialRequestDetails.DataGridView.SetError(ResourceAccessor.GetString("MinNotValidation").Replace("<P1>", "Quantity").Replace("<P2>", "Used Quantity"));
                                return;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// In any mode, a saved row with used quantity cannot be deleted.
        /// </summary>
        private void dgvMaterialRequestDetails_DataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                if (Convert.ToDecimal(this.dgvMaterialRequestDetails.DataGridView["ComplainManagementMaterialRequestId", e.Row.Index].Value) > 0 && Convert.ToDecimal(dgvMaterialRequestDetails.DataGridView["Quantity", e.Row.Index].Value) != Convert.ToDecimal(dgvMaterialRequestDetails.DataGridView["PendingQuantity", e.Row.Index].Value))
                {
                    e.Cancel = true;
                    dgvMaterialRequestDetails.DataGridView.SetError(ResourceAccessor.GetString("DeleteCancellation").Replace("<P1>", "Selected Row because further document is done against this reocrd"));
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        #endregion Material Request Details        

        #endregion grid events

        #region Base Overridable Methods

        #region "Validations"
        protected override bool AddValidations()
        {
            try
            {
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs its checks in order, and the first failure sets a grid error and returns false. It
        /// requires at least one ticked line, employee rows under each ticked line, a supervisor
        /// under each ticked live line, no blank employee names, and no employee entered twice
        /// under one line.
        /// </summary>
        protected override bool CommonValidations()
        {
            try
            {
                int count = this.pvdtComplainManagement.AsEnumerable().Where(o => o.RowState != DataRowState.Deleted && o.Field<bool>("Selection")).Count();

                if (count == 0)
                {
                    dgvComplainInwardDetails.DataGridView.SetError(ResourceAccessor.GetString("SelectionFirst").Replace("<P1>", "One Records from this Grid"));

                    return false;
                }

                foreach (DataRow dr in this.pvdtComplainManagement.Rows)
                {
                    if (Convert.ToBoolean(dr["Selection"]))
                    {
                        // Select with a filter string returns only current rows, so employees
                        // already deleted are not counted.
                        DataRow[] oRow = this.pvdtEmployeeDetailsList.Select("ReferenceUniqueId=" + dr["UniqueId"]);

                        if (oRow != null && oRow.Count() == 0)
                        {
                            dgvComplainInwardDetails.DataGridView.SetError(ResourceAccessor.GetString("SelectionFirst").Replace("<P1>", "At lest one supervisor in employee details list"));
                            return false;
                        }
                    }
                }

                foreach (DataRow dr in this.pvdtComplainManagement.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToBoolean(dr["Selection"]))
                        {
                            // When the employee table is completely empty, the first ticked line
                            // fails with the EmployeeName message instead of the supervisor one.
                            if (this.pvdtEmployeeDetailsList.Rows.Count > 0)
                            {
                                int employeeCount = this.pvdtEmployeeDetailsList.AsEnumerable().Where(o => o.RowState != DataRowState.Deleted && o.Field<int>("ReferenceUniqueId") == Convert.ToInt32(dr["UniqueId"])).Count();

                                if (employeeCount == 0)
                                {
                                    this.dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("SelectionFirst").Replace("<P1>", "At lest one supervisor in employee details list"));
                                    return false;
                                }

                                int supervisorCount = this.pvdtEmployeeDetailsList.AsEnumerable().Where(o => o.RowState != DataRowState.Deleted && o.Field<int>("ReferenceUniqueId") == Convert.ToInt32(dr["UniqueId"]) && o.Field<bool>("Supervisor")).Count();
                                if (supervisorCount == 0)
                                {
                                    this.dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("SelectionFirst").Replace("<P1>", "At lest one supervisor in employee details list"));
                                    return false;
                                }
                            }
                            else
                            {
                                this.dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("SelectionFirst").Replace("<P1>", "At lest one EmployeeName in employee details list"));

                                return false;
                            }
                        }

                        // Runs for every live line, ticked or not. Field<string> gives null for
                        // DBNull, so only names stored as empty strings are counted.
                        int blankEmployeeCount = this.pvdtEmployeeDetailsList.AsEnumerable().Where(p => p.RowState != DataRowState.Deleted && p.RowState != DataRowState.Detached && p.Field<int>("ReferenceUniqueId") == Convert.ToInt32(dr["UniqueId"]) && p.Field<string>("EmployeeName") == string.Empty).Count();
                        if (blankEmployeeCount > 0)
                        {
                            dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("SelectionFirst").Replace("<P1>", "At lest one EmployeeName in Employee Details Grid"));
                            return false;
                        }

                        DataRow[] oEmployeeDetailsList = this.pvdtEmployeeDetailsList.Select("ReferenceUniqueId=" + Convert.ToInt32(dr["UniqueId"]));

                        for (int j = 0; j < oEmployeeDetailsList.Length; j++)
                        {
                            DataRow drValidation = oEmployeeDetailsList[j];

                            if (drValidation.RowState != DataRowState.Deleted && drValidation.RowState != DataRowState.Detached)
                            {
                                int duplicateCount = this.pvdtEmployeeDetailsList.AsEnumerable().Where(p => p.RowState != DataRowState.Deleted && p.Field<decimal>("EmployeeAccountMasterId") != 0 && p.Field<decimal>("EmployeeAccountMasterId") == Convert.ToDecimal(drValidation["EmployeeAccountMasterId"]) && p.Field<int>("ReferenceUniqueId") == Convert.ToInt32(dr["UniqueId"]) && p.Field<int>("UniqueId") != Convert.ToInt32(drValidation["UniqueId"])).Count();
                                if (duplicateCount > 0)
                                {
                                    this.dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("DuplicateEntryValidation").Replace("<P1>", "EmployeeName"));
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the document by its header id. Errors are logged and false is returned, whereas
        /// most overrides here rethrow.
        /// </summary>
        protected override bool DeleteEntry()
        {
            try
            {
                BLLComplainManagement.Delete(this.oComplainManagement.ComplainManagementId);
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        protected override bool DeleteValidations()
        {
            try
            {
                return true;
            }
            catch
            {
                throw;
            }
        }

        protected override bool EditValidations()
        {
            try
            {
                return true;
            }
            catch
            {
                throw;
            }
        }

        #endregion Validations

        #region SaveEntry
        /// <summary>
        /// Builds the save payload and calls BLLComplainManagement.InsertOrUpdate. It returns true
        /// whenever no exception is thrown.
        /// </summary>
        protected override bool SaveEntry()
        {
            try
            {
                bool status = false;
                bool ret = true;

                if (ret)
                {
                    // The UDF column list starts with the header key "ComplainManagementId",
                    // followed by the header UDF columns.
                    this.oComplainManagement.UDFColumnNames = "ComplainManagementId," + BLLGlobalFunction.GetUdfColumnForHeader(UserDefinedFields);
                    SaveCommonControls(oComplainManagement);

                    // On an update, the snapshot set from RetrieveEntry gets the current header
                    // UDFs once, as NewHeaderUDF, and the live table is renamed before it is
                    // copied. When no set exists, as after a fresh Add, an empty one is created.
                    if (pvdsComplainManagement != null)
                    {
                        if (!pvdsComplainManagement.Tables.Contains("NewHeaderUDF"))
                        {
                            UserDefinedFields.TableName = "NewHeaderUDF";
                            pvdsComplainManagement.Tables.Add(UserDefinedFields.Copy());
                        }
                    }
                    else
                    {
                        pvdsComplainManagement = new DataSet();
                    }

                    if (this.CurrentMode == GlobalRepository.FormMode.Add)
                    {
                        // Add sends only ticked live lines and material rows with a Quantity above
                        // zero, each as a new table. The employee table is sent whole.
                        DataTable dtComplainManagement = this.pvdtComplainManagement.AsEnumerable().Where(o => o.RowState != DataRowState.Deleted && o.Field<bool>("Selection")).AsDataView().ToTable();
                        DataTable dtMaterialRequest = this.pvdtMaterialRequest.AsEnumerable().Where(o => o.RowState != DataRowState.Deleted && o.Field<decimal>("Quantity") > 0).AsDataView().ToTable();
                        oComplainManagement.UDFString = BLLGlobalFunction.GetUdfString(UserDefinedFields, GlobalRepository.Mode.Insert);
                        // The insert result is kept in status.
                        status = BLLComplainManagement.InsertOrUpdate(this.oComplainManagement, GlobalRepository.Mode.Insert, CurrentMode, dtComplainManagement, pvdtEmployeeDetailsList, dtMaterialRequest, !base.DeletedNumber);
                    }
                    else if (this.CurrentMode == GlobalRepository.FormMode.Edit || this.CurrentMode == GlobalRepository.FormMode.Delete)
                    {
                        // Deleted row ids from each grid are collected by key name only when
                        // present. The ids of an earlier save on this form instance are cleared
                        // first, so a key is never added twice.
                        this.oCollectListOfTablesAndIds.Clear();
                        if (this.dgvComplainInwardDetails.DataGridView.DeletedUniqueIds != string.Empty)
                        {
                            this.oCollectListOfTablesAndIds.Add("ComplainManagementDetailsId", dgvComplainInwardDetails.DataGridView.DeletedUniqueIds);
                        }

                        if (this.dgvEmployeeDetailsList.DataGridView.DeletedUniqueIds != string.Empty)
                        {
                            this.oCollectListOfTablesAndIds.Add("ComplainManagementEmployeeListId", dgvEmployeeDetailsList.DataGridView.DeletedUniqueIds);
                        }

                        if (this.dgvMaterialRequestDetails.DataGridView.DeletedUniqueIds != string.Empty)
                        {
                            this.oCollectListOfTablesAndIds.Add("ComplainManagementMaterialRequestId", dgvMaterialRequestDetails.DataGridView.DeletedUniqueIds);
                        }

                        // The update sends the full tables, the before-image header, the snapshot
                        // set, the deleted ids, the form id and SetupRow. Its return value is not
                        // kept.
                        BLLComplainManagement.InsertOrUpdate(this.oComplainManagement, GlobalRepository.Mode.Update, this.CurrentMode, this.oComplainManagementTraceInformation, pvdtComplainManagement, pvdtEmployeeDetailsList, pvdtMaterialRequest, pvdsComplainManagement, this.oCollectListOfTablesAndIds, (decimal)FormId, SetupRow);
                    }
                    // Copies the document number back from the header after the save.
                    TransactionProperties.DocumentNo = this.oComplainManagement.DocumentNo;
                    // DocumentNoExistsOrNot gets the insert result in Add mode; in Edit or Delete,
                    // status is still false at this point.
                    DocumentNoExistsOrNot = status;
                    status = true;
                }

                return status;
            }
            catch
            {
                throw;
            }
        }
        #endregion Save Entry

        /// <summary>
        /// Looks up the document by number, company, branch, category and year. An id above zero
        /// means it was found, and that id becomes the base TransactionId.
        /// </summary>
        protected override bool GetObject()
        {
            try
            {
                this.oComplainManagement = BLLComplainManagement.GetObject(TransactionProperties.DocumentNo, TransactionProperties.CompanyMasterId, TransactionProperties.BranchGodownMasterId, TransactionProperties.CategoryMasterId, YearId);

                if (this.oComplainManagement.ComplainManagementId > 0)
                {
                    base.TransactionId = this.oComplainManagement.ComplainManagementId;
                    return true;
                }

                return false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Registers disable reasons: one when any material row's Quantity differs from
        /// PendingQuantity, and another when any visit report line points at this document's lines.
        /// </summary>
        protected override void SetGeneralDisableControlReasons()
        {
            try
            {
                bool isQuantityUsed = this.pvdtMaterialRequest.AsEnumerable().Where(o => o.Field<decimal>("Quantity") != o.Field<decimal>("PendingQuantity")).Count() > 0;

                if (isQuantityUsed == true)
                {
                    SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonQuantityUsed"), false, false, true, "Specific", false);
                }

                // GetFieldValue returns a one-row table whose VALID column holds the count of
                // visit report rows joined to this document's complaint management lines.
                DataTable dtUsedDoc = BLLGlobalFunction.GetFieldValue("visitReportDetails VRD INNER JOIN ComplainManagementDetails CMD  ON CMD.ComplainManagementDetailsId=VRD.ComplainManagementDetailsId ", " count(1) AS VALID ", " ComplainManagementId=" + oComplainManagement.ComplainManagementId.ToString(), null);

                if (Convert.ToDecimal(dtUsedDoc.Rows[0]["VALID"]) > 0)
                {
                    SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonQuantityUsed"), true, false, true, "Specific", false);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Loads a found document into the grids and rebuilds the in-memory links between them. It
        /// also takes snapshots for the update and sets which buttons stay enabled.
        /// </summary>
        protected override void RetrieveEntry()
        {
            try
            {
                if (this.oComplainManagement.ComplainManagementId > 0)
                {
                    TransactionProperties.DocumentNo = this.oComplainManagement.DocumentNo;
                    DocumentNoExistsOrNot = true;
                    TransactionProperties.Set(this.oComplainManagement);
                    OtherInformation = this.oComplainManagement;
                    RetrieveCommonControl(this.oComplainManagement);

                    this.pvdtComplainManagement.Clear();
                    // The line rows are loaded from BLLComplainManagementDetails. SetRowColour
                    // then fills blank statuses and colours the rows.
                    this.pvdtComplainManagement.Load(BLLComplainManagementDetails.Get(this.oComplainManagement.ComplainManagementId, FormId).CreateDataReader());
                    SetRowColour();

                    this.pvdtEmployeeDetailsList.Clear();
                    this.pvdtMaterialRequest.Clear();
                    this.pvdtEmployeeDetailsList.Load(BLLComplainManagementEmployeeList.Get(this.oComplainManagement.ComplainManagementId, FormId).CreateDataReader());
                    this.pvdtMaterialRequest.Load(BLLComplainManagementMaterialRequest.Get(this.oComplainManagement.ComplainManagementId, FormId).CreateDataReader());

                    // Rebuilds the links that are set by hand during entry. For example, a line
                    // with UniqueId 3 and ComplainManagementDetailsId 101 gives its employees with
                    // ComplainManagementDetailsId 101 a ReferenceUniqueId of 3. Each such
                    // employee's material rows, found by ComplainManagementEmployeeListId, get
                    // ReferenceUniqueId 3 and that employee's UniqueDetailsId.
                    foreach (DataRow dr in pvdtComplainManagement.Rows)
                    {
                        DataRow[] oEmployeeDetails = pvdtEmployeeDetailsList.Select("ComplainManagementDetailsId = " + dr["ComplainManagementDetailsId"]);
                        foreach (DataRow drEmployee in oEmployeeDetails)
                        {
                            drEmployee["ReferenceUniqueId"] = dr["UniqueId"];

                            DataRow[] dtMaterialrequest = pvdtMaterialRequest.Select("ComplainManagementEmployeeListId =" + drEmployee["ComplainManagementEmployeeListId"]);

                            foreach (DataRow drMaterial in dtMaterialrequest)
                            {
                                drMaterial["ReferenceUniqueId"] = dr["UniqueId"];
                                drMaterial["UniqueDetailsId"] = drEmployee["UniqueDetailsId"];
                            }
                        }
                    }

                    // Accepting changes makes the link values the rows' original values, so they
                    // do not show as user edits.
                    pvdtEmployeeDetailsList.AcceptChanges();
                    pvdtMaterialRequest.AcceptChanges();

                    // Copies the header into a new before-image, so later edits to
                    // oComplainManagement do not alter it.
                    this.oComplainManagementTraceInformation = new ComplainManagement();
                    oComplainManagement.CopyTo(this.oComplainManagementTraceInformation);

                    // The snapshot is taken after the links are set, so the old tables carry the
                    // same ReferenceUniqueId values as the live ones.
                    pvdsComplainManagement = new DataSet();
                    // The live UserDefinedFields table is renamed before it is copied; SaveEntry
                    // renames it again to NewHeaderUDF.
                    UserDefinedFields.TableName = "OldHeaderUDF";
                    this.pvdsComplainManagement.Tables.Add(UserDefinedFields.Copy());
                    this.pvdsComplainManagement.Tables.Add(this.pvdtComplainManagement.Copy());
                    this.pvdsComplainManagement.Tables.Add(this.pvdtEmployeeDetailsList.Copy());
                    this.pvdsComplainManagement.Tables.Add(this.pvdtMaterialRequest.Copy());

                    BLLUserDefFields.IterateUdfValue(this.UserDefinedFields, this.oComplainManagement.UserDefinedFields);
                    ActiveGridColumnName = "CurrentFormId";
                    base.ActiveGridNo = 1;

                    // The grids open read-only and without row deletion; EditEntry reverses these
                    // settings.
                    dgvComplainInwardDetails.DataGridView.ReadOnly = true;
                    dgvEmployeeDetailsList.DataGridView.ReadOnly = true;
                    dgvMaterialRequestDetails.DataGridView.ReadOnly = true;
                    dgvEmployeeDetailsList.DataGridView.AllowUserToDeleteRows = false;
                    dgvMaterialRequestDetails.DataGridView.AllowUserToDeleteRows = false;

                    // Used material quantity disables Delete, and a linked visit report disables
                    // both Edit and Delete.
                    bool IsMaterialRequestQuantityUsed = this.pvdtMaterialRequest.AsEnumerable().Where(o => o.Field<decimal>("Quantity") != o.Field<decimal>("PendingQuantity")).Count() > 0;

                    if (IsMaterialRequestQuantityUsed == true)
                    {
                        btnDelete.Enabled = false;
                    }

                    DataTable dtUsedDoc = BLLGlobalFunction.GetFieldValue("visitReportDetails VRD INNER JOIN ComplainManagementDetails CMD  ON CMD.ComplainManagementDetailsId=VRD.ComplainManagementDetailsId ", " count(1) AS VALID ", " ComplainManagementId=" + oComplainManagement.ComplainManagementId.ToString(), null);

                    if (Convert.ToDecimal(dtUsedDoc.Rows[0]["VALID"]) > 0)
                    {
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs on Edit. Every loaded line's complaint inward must be lockable by this login; the
        /// first refused lock disables Save and leaves the grids read-only.
        /// </summary>
        protected override void EditEntry()
        {
            try
            {
                if (this.pvdtComplainManagement.Rows.Count > 0)
                {
                    foreach (DataRow dr in this.pvdtComplainManagement.Rows)
                    {
                        String tableName = "ComplainInward";
                        if (!CheckUpdateLoginDetailsTransactionId(tableName, dr["ComplainInwardId"].ToString(), dr["ComplainInwardDetailsId"].ToString()))
                        {
                            btnSave.Enabled = false;
                            return;
                        }
                    }
                }

                // Once the locks succeed, the grids become editable. The party, complaint number
                // and Get Data controls stay disabled and Selection is read-only, so the set of
                // lines cannot change.
                this.dgvComplainInwardDetails.DataGridView.ReadOnly = false;
                this.dgvEmployeeDetailsList.DataGridView.ReadOnly = false;
                this.dgvMaterialRequestDetails.DataGridView.ReadOnly = false;
                this.dgvEmployeeDetailsList.DataGridView.AllowUserToDeleteRows = true;
                this.dgvMaterialRequestDetails.DataGridView.AllowUserToDeleteRows = true;
                this.txtPartyName.Enabled = false;
                this.txtComplainNo.Enabled = false;
                this.btnGetData.Enabled = false;
                dgvComplainInwardDetails.DataGridView.Columns["Selection"].ReadOnly = true;
            }
            catch
            {
                throw;
            }
        }

        protected override void SetItemLevelTaxStructure()
        {
        }

        /// <summary>
        /// Opens the complaint inward's terms for the current line. On OK it copies both RTF texts
        /// into this form's terms boxes; with no current row, nothing opens.
        /// </summary>
        protected override void OpenTermsAndConditionView()
        {
            try
            {
                if (dgvComplainInwardDetails.DataGridView.CurrentRow != null)
                {
                    winfTermsAndConditionView winfTermsAndCondition = new winfTermsAndConditionView("ComplainInward", Convert.ToDecimal(dgvComplainInwardDetails.DataGridView.CurrentRow.Cells["ComplainInwardId"].Value));
                    DialogResult result = winfTermsAndCondition.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        this.rchtxtTerms1.RichTextBoxControl.Rtf = winfTermsAndCondition.TermsAndCondition1;
                        this.rchtxtTerms2.RichTextBoxControl.Rtf = winfTermsAndCondition.TermsAndCondition2;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Releases record locks held under this form's LoginDetailsTransactionId across the four
        /// listed tables, which are passed as one comma-separated string.
        /// </summary>
        protected override void ClearLoginDetailsTransactionId()
        {
            try
            {
                BLLGlobalFunction.ClearLoginDetailsTransactionId("ComplainManagement,complainInward,ReturnableIssue,VisitReport", this.LoginDetailsTransactionId);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the options dialog for this form id, with the provisional expense flag taken from
        /// ShowProvisionalExpenseOption.
        /// </summary>
        protected override void SetOptions()
        {
            try
            {
                OptionArgument arg = new OptionArgument();
                arg.ShowProvisionalExpense = ShowProvisionalExpenseOption;
                winfOptions oOptionshelp = new winfOptions(null, base.FormId, this, 0, arg, 0);
                oOptionshelp.ShowDialog();
            }
            catch
            {
                throw;
            }
        }

        protected override void RemoveItemLevelTaxStructure()
        {
        }

        /// <summary>
        /// Points the multimedia explorer at this document's header id.
        /// </summary>
        protected override void SetDocumentId()
        {
            try
            {
                if (this.oComplainManagement != null)
                {
                    base.MultimediaExplorerParameters.DocumentId = this.oComplainManagement.ComplainManagementId;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Called by LoadComplain before loading. It disables the header so the company used in the
        /// filter cannot change once lines are loaded, and it always returns true.
        /// </summary>
        protected override bool HeaderValidation()
        {
            try
            {
                this.DisableHeaderControls();
                this.txtPartyName.Enabled = false;
                this.txtComplainNo.Enabled = false;
                this.btnGetData.Enabled = false;
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// After the base colours are applied, resets the specific colour legend to the two entries
        /// used by SetRowColour.
        /// </summary>
        protected override void SetColour()
        {
            try
            {
                base.SetColour();
                base.SpecificColour.Clear();
                // The keys must match the source names that SetRowColour colours.
                base.SpecificColour.Add(GlobalRepository.GetColor(GlobalRepository.ControlColor.AMC), "AMCSerial");
                base.SpecificColour.Add(GlobalRepository.GetColor(GlobalRepository.ControlColor.SalesInvoice), "Sales Invoice");
            }
            catch
            {
                throw;
            }
        }

        #endregion Base Overridable Methods

        #region private Methods

        /// <summary>
        /// Copies one complaint inward line's material requests into pvdtMaterialRequest. All
        /// requests for the inward header are fetched and then narrowed to the given detail id; a
        /// request already present by ComplainInwardMaterialRequestId is skipped. For example, with
        /// request 501 on detail 20 and 502 on detail 21, ticking detail 20 adds only 501, and
        /// ticking it again adds nothing.
        /// </summary>
        private void FillMaterialRequestDetails(decimal complainInwardDetailsId, short formId, int rowIndex)
        {
            try
            {
                DataTable dtMaterialrequest = BLLComplainInwardMaterialRequest.Get(Convert.ToDecimal(dgvComplainInwardDetails.DataGridView["ComplainInwardId", rowIndex].Value), formId, this.checkMaterialRequisitionType);

                DataRow[] oMaterialrequest = dtMaterialrequest.Select("ComplainInwardDetailsId = " + complainInwardDetailsId);
                foreach (DataRow dr in oMaterialrequest)
                {
                    if (this.pvdtMaterialRequest.Select("ComplainInwardMaterialRequestId=" + dr["ComplainInwardMaterialRequestId"]).Length == 0)
                    {
                        DataRow drMaterialRequest = this.pvdtMaterialRequest.NewRow();
                        // Copies only the columns the two tables share, by name; the other columns
                        // keep their defaults.
                        foreach (DataColumn dc in dr.Table.Columns)
                        {
                            if (drMaterialRequest.Table.Columns.Contains(dc.ColumnName))
                            {
                                drMaterialRequest[dc.ColumnName] = dr[dc.ColumnName];
                            }
                        }

                        // Links the new row to the complaint line, so the material tab's RowFilter
                        // shows it under that line.
                        drMaterialRequest["ReferenceUniqueId"] = Convert.ToInt32(this.dgvComplainInwardDetails.DataGridView["UniqueId", rowIndex].Value);
                        this.pvdtMaterialRequest.Rows.Add(drMaterialRequest);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Locks the document header after Get Data; cboBranch is switched off like the others.
        /// </summary>
        private void DisableHeaderControls()
        {
            try
            {
                this.cboCompany.Enabled = false;
                this.cboBranch.Enabled = false;
                this.cboBranch.Enabled = false;
                this.cboCategory.Enabled = false;
                this.cboDivision.Enabled = false;
                this.txtDocNo.Enabled = false;
                this.txtSerialNo.Enabled = false;
                this.dtpDocDate.Enabled = false;
                // Moves focus to the tabs so it does not stay on a control that has just been
                // disabled.
                this.tabctrlTransactionTabs.Focus();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Walks every complaint row. It colours each row by its TableName source and fills a blank
        /// AssignStatus from the tick.
        /// </summary>
        private void SetRowColour()
        {
            try
            {
                for (int i = 0; i <= dgvComplainInwardDetails.DataGridView.Rows.Count - 1; i++)
                {
                    // Compares trimmed, upper-case text, so "AMCSerial" and "amcserial " both
                    // match; rows from other sources keep their existing colour.
                    if (this.dgvComplainInwardDetails.DataGridView.Rows[i].Cells["TableName"].Value.ToString().ToUpper().Trim() == "AMCSERIAL")
                    {
                        dgvComplainInwardDetails.DataGridView.Rows[i].DefaultCellStyle.BackColor = GlobalRepository.GetColor(GlobalRepository.ControlColor.AMC);
                    }
                    else if (this.dgvComplainInwardDetails.DataGridView.Rows[i].Cells["TableName"].Value.ToString().ToUpper().Trim() == "SALESINVOICE")
                    {
                        dgvComplainInwardDetails.DataGridView.Rows[i].DefaultCellStyle.BackColor = GlobalRepository.GetColor(GlobalRepository.ControlColor.SalesInvoice);
                    }

                    if (string.IsNullOrEmpty(this.dgvComplainInwardDetails.DataGridView.Rows[i].Cells["AssignStatus"].Value.ToString()))
                    {
                        if (Convert.ToBoolean(dgvComplainInwardDetails.DataGridView.Rows[i].Cells["Selection"].Value))
                        {
                            dgvComplainInwardDetails.DataGridView.Rows[i].Cells["AssignStatus"].Value = BLLComplainManagementDetails.AssignStatus.Assigned;
                        }
                        else
                        {
                            dgvComplainInwardDetails.DataGridView.Rows[i].Cells["AssignStatus"].Value = BLLComplainManagementDetails.AssignStatus.New;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns true as soon as a second live employee row holds the given value in the named
        /// column, compared as trimmed, upper-case text. For example, with value 77, one row
        /// holding 77 returns false and two such rows return true.
        /// </summary>
        public bool IsDuplicate(string columnName, decimal value)
        {
            try
            {
                int rowCounter = 0;

                for (int counter = 0; counter < this.pvdtEmployeeDetailsList.Rows.Count; counter++)
                {
                    if (this.pvdtEmployeeDetailsList.Rows[counter].RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToString(this.pvdtEmployeeDetailsList.Rows[counter][columnName]).Trim().ToUpper() == value.ToString().Trim().ToUpper())
                        {
                            rowCounter = rowCounter + 1;
                            if (rowCounter > 1)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Copies UDF values from the complaint inward into empty UDF cells of the given grid.
        /// Which source it reads depends on the name of the grid's bound table.
        /// </summary>
        private void CarryForwardUDFDetails(CMDataGridViewDescriptive dgv)
        {
            try
            {
                // DataTable.ToString returns its TableName, so this picks the complaint grid
                // branch.
                if (dgv.DataGridView.DataSource.ToString() == "ComplainInwardDetails")
                {
                    // Finds complaint rows that match the current row's inward ids and have a
                    // Quantity above zero; only the first one is used as the source key.
                    var results = pvdtComplainManagement.AsEnumerable().Where(o => o.Field<decimal>("ComplainInwardId") == Convert.ToDecimal(dgv.DataGridView.CurrentRow.Cells["ComplainInwardId"].Value) && o.Field<decimal>("ComplainInwardDetailsId") == Convert.ToDecimal(dgv.DataGridView.CurrentRow.Cells["ComplainInwardDetailsId"].Value) && o.Field<decimal>("Quantity") > 0);

                    if (results.Count() > 0)
                    {
                        DataTable dtUDFDetails;
                        dtUDFDetails = (DataTable)BLLGlobalFunction.GetFieldValue("*", "ComplainInwardDetailsUDF", "ComplainInwardDetailsId = " + results.First()["ComplainInwardDetailsId"], true, null);
                        if (dtUDFDetails.Rows.Count > 0)
                        {
                            foreach (DataColumn dc in dtUDFDetails.Columns)
                            {
                                if (dc.ColumnName.StartsWith("UDF_"))
                                {
                                    // Every grid row of the same inward detail receives the
                                    // values, not only the current row.
                                    foreach (DataGridViewRow dgvr in dgv.DataGridView.Rows)
                                    {
                                        if (Convert.ToDecimal(dgvr.Cells["ComplainInwardDetailsId"].Value) == Convert.ToDecimal(results.First()["ComplainInwardDetailsId"]) && !dgvr.IsNewRow)
                                        {
                                            this.CheckAndSetUDFValue(dtUDFDetails, pvdtComplainManagement, dc, dgv, dgvr.Index);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // In the material branch, each non-new row looks up its own source request and
                // that request's UDF row, limited to TableName 'ComplainInward'.
                if (dgv.DataGridView.DataSource.ToString() == "MaterialRequestDetails")
                {
                    foreach (DataGridViewRow dgvr in dgv.DataGridView.Rows)
                    {
                        if (!dgvr.IsNewRow)
                        {
                            var results = pvdtMaterialRequest.AsEnumerable().Where(o => o.Field<int>("ComplainInwardMaterialRequestId") == Convert.ToInt32(dgvr.Cells["ComplainInwardMaterialRequestId"].Value) && o.Field<decimal>("ItemMasterId") == Convert.ToDecimal(dgvr.Cells["ItemMasterId"].Value) && o.Field<decimal>("Quantity") > 0);
                            if (results.Count() > 0)
                            {
                                DataTable dtUDFDetails = (DataTable)BLLGlobalFunction.GetFieldValue("*", "ComplainInwardMaterialRequestUDF", "ComplainInwardMaterialRequestId = " + results.First()["ComplainInwardMaterialRequestId"]  + " And TableName='ComplainInward'", true, null);
                                if (dtUDFDetails.Rows.Count > 0)
                                {
                                    foreach (DataColumn dc in dtUDFDetails.Columns)
                                    {
                                        if (dc.ColumnName.StartsWith("UDF_"))
                                        {
                                            this.CheckAndSetUDFValue(dtUDFDetails, pvdtMaterialRequest, dc, dgv, dgvr.Index);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Copies one source UDF column into a grid cell. In most cases it writes only when the
        /// cell is empty, so values the user typed are kept.
        /// </summary>
        private void CheckAndSetUDFValue(DataTable dtUDFDetails, DataTable dtDetails, DataColumn dc, CMDataGridViewDescriptive dgv, int rowIndex)
        {
            try
            {
                // Maps the source name to this form's column by keeping the text up to the first
                // underscore at or after index 4 and appending FormId. For example, "UDF_12_7"
                // with FormId 55 becomes "UDF_12_55". With no such underscore, IndexOf gives -1,
                // the kept part is empty and the name is the form id alone.
                String ColumnName = dc.ColumnName.Substring(0, dc.ColumnName.IndexOf('_', 4) + 1) + FormId.ToString();
                // When there is no matching column or the grid is empty, nothing is copied.
                if (!dtDetails.Columns.Contains(ColumnName) || dgv.DataGridView.Rows.Count == 0)
                {
                    return;
                }

                // Text is copied only when source and target are both strings; other type pairs
                // fall through without a copy.
                if (dtDetails.Columns[ColumnName].DataType.Name == "String")
                {
                    if (dtDetails.Columns[ColumnName].DataType.Name == dc.DataType.Name)
                    {
                        if (dgv.DataGridView.Columns[ColumnName] is CMDataGridViewCMTextBoxColumn)
                        {
                            int maxLength = ((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[ColumnName]).Validation.MaxLength;
                            // Measures the length of the source UDF value against the column's
                            // MaxLength; a longer value is cut to fit.
                            int charCount = Convert.ToString(dtUDFDetails.Rows[0][dc.ColumnName]).Length;
                            if (charCount > maxLength)
                            {
                                // A cut value is written only into an empty cell, the same rule as
                                // for values that fit.
                                if (!string.IsNullOrEmpty(dtUDFDetails.Rows[0][dc.ColumnName].ToString()) && string.IsNullOrEmpty(dgv.DataGridView[ColumnName, rowIndex].Value.ToString()))
                                {
                                    dgv.DataGridView[ColumnName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName].ToString().Substring(0, maxLength);
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(dgv.DataGridView[ColumnName, rowIndex].Value.ToString()))
                                {
                                    dgv.DataGridView[ColumnName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                                }
                            }
                        }
                        else if (dgv.DataGridView.Columns[ColumnName] is CMDataGridViewCMButtonColumn)
                        {
                            // For button columns, the field's type is read from UserDefinedFields
                            // by field name, with quotes doubled. MultilineText is then copied
                            // like plain text.
                            string FieldType = BLLGlobalFunction.GetFieldValue("FieldType", "UserDefinedFields", "FieldName = '" + dgv.DataGridView.Columns[ColumnName].Name.Replace("'", "''") + "' ", false).ToString();
                            if (FieldType.Trim() == "MultilineText")
                            {
                                int maxLength = ((CMDataGridViewCMButtonColumn)dgv.DataGridView.Columns[ColumnName]).MaxLength;
                                int charCount = Convert.ToString(dtUDFDetails.Rows[0][dc.ColumnName]).Length;
                                if (charCount > maxLength)
                                {
                                    if (!string.IsNullOrEmpty(dtUDFDetails.Rows[0][dc.ColumnName].ToString()) && string.IsNullOrEmpty(dgv.DataGridView[ColumnName, rowIndex].Value.ToString()))
                                    {
                                        dgv.DataGridView[ColumnName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName].ToString().Substring(0, maxLength);
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(dgv.DataGridView[ColumnName, rowIndex].Value.ToString()))
                                    {
                                        dgv.DataGridView[ColumnName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                                    }
                                }
                            }
                            else
                            {
                                int maxLength = ((CMDataGridViewCMButtonColumn)dgv.DataGridView.Columns[ColumnName]).MaxLength;
                                int charCount = Convert.ToString(dtUDFDetails.Rows[0][dc.ColumnName]).Length;
                                bool checkValue = false;
                                // For other button fields, the value is checked against the
                                // UDFOnTheFlyMaster choices for this field and form. A listed
                                // value is copied with the length cap.
                                checkValue = (!string.IsNullOrEmpty(dtUDFDetails.Rows[0][dc.ColumnName].ToString()) && Convert.ToDecimal(BLLGlobalFunction.GetFieldValue("COUNT(1)", "UDFOnTheFlyMaster", "UserDefinedFieldsId = " + ((CMDataGridViewCMButtonColumn)dgv.DataGridView.Columns[ColumnName]).UserDefinedFieldId + " AND FormId = " + FormId + " AND SelectionValue = '" + dtUDFDetails.Rows[0][dc.ColumnName].ToString().Replace("'", "''") + "'", false)) > 0);
                                if (checkValue)
                                {
                                    if (charCount > maxLength)
                                    {
                                        if (!string.IsNullOrEmpty(dtUDFDetails.Columns[dc.ColumnName].ToString()) && string.IsNullOrEmpty(dgv.DataGridView[ColumnName, rowIndex].Value.ToString()))
                                        {
                                            dgv.DataGridView[ColumnName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName].ToString().Substring(0, maxLength);
                                        }
                                    }
                                    else
                                    {
                                        if (string.IsNullOrEmpty(dgv.DataGridView[ColumnName, rowIndex].Value.ToString()))
                                        {
                                            dgv.DataGridView[ColumnName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                                        }
                                    }
                                }
                                else
                                {
                                    // A value that is not listed is still copied into an empty
                                    // cell, without the length cap.
                                    if (string.IsNullOrEmpty(dgv.DataGridView[ColumnName, rowIndex].Value.ToString()))
                                    {
                                        dgv.DataGridView[ColumnName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                                    }
                                }
                            }
                        }
                    }
                }
                else if (dtDetails.Columns[ColumnName].DataType.Name == "DateTime")
                {
                    // Dates are copied into an empty cell only.
                    if (string.IsNullOrEmpty(dgv.DataGridView[ColumnName, rowIndex].Value.ToString()))
                    {
                        dgv.DataGridView[ColumnName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                    }
                }
                else if (!Convert.IsDBNull(dtUDFDetails.Rows[0][dc.ColumnName]))
                {
                    // Any other type copies only a non-null source value. Text box columns get a
                    // range check, and other columns are written to whatever they hold.
                    if (dgv.DataGridView.Columns[ColumnName] is CMDataGridViewCMTextBoxColumn)
                    {
                        int precision = 0;
                        int scale = 0;

                        // Precision and scale for each entry type set the range limit built below.
                        // Decimal and any unlisted type use the column's own settings.
                        switch (((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[ColumnName]).Validation.Type)
                        {
                            case PresentationRepository.ValidationType.Integer:
                                precision = 15; scale = 0; break;
                            case PresentationRepository.ValidationType.LargeInteger:
                                precision = 16; scale = 2; break;
                            case PresentationRepository.ValidationType.Decimal:
                                precision = ((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[ColumnName]).Validation.Precision;
                                scale = ((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[ColumnName]).Validation.Scale; break;
                            case PresentationRepository.ValidationType.IntegerPositive:
                                precision = 18; scale = 0; break;
                            case PresentationRepository.ValidationType.LargePositiveInteger:
                                precision = 3; scale = 4; break;
                            case PresentationRepository.ValidationType.IntegerPositiveWithZero:
                                precision = 14; scale = 4; break;
                            case PresentationRepository.ValidationType.IntegerPositiveWithoutZero:
                                precision = 15; scale = 3; break;
                            case PresentationRepository.ValidationType.ReferenceID:
                                precision = 13; scale = 15; break;
                            default:
                                precision = ((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[ColumnName]).Validation.Precision;
                                scale = ((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[ColumnName]).Validation.Scale; break;
                        }

                        string maxAllowedValue = "1";
                        // Pads "1" with zeros to a length of precision + scale + 2, giving an
                        // exclusive upper limit. For example, precision 15 and scale 0 gives
                        // length 17, so the limit is 1 followed by 16 zeros. Source values at or
                        // above this limit are not copied. A limit of more than 29 digits is above
                        // any decimal, so every value is below it.
                        maxAllowedValue = maxAllowedValue.PadRight(precision + scale + 2, '0');

                        decimal val = Convert.ToDecimal(dtUDFDetails.Rows[0][dc.ColumnName]);

                        // The length test comes first because Convert.ToDecimal of a string longer
                        // than 29 digits would overflow. Such limits skip the conversion entirely.
                        if (maxAllowedValue.Length > 29 || val < Convert.ToDecimal(maxAllowedValue))
                        {
                            decimal cellValue = 0.000m;
                            // TryParse leaves cellValue at 0 when the cell text is not numeric.
                            // Such a cell is treated as empty and receives the source value.
                            decimal.TryParse(dgv.DataGridView[ColumnName, rowIndex].Value.ToString(), out cellValue);
                            if (cellValue == 0)
                            {
                                dgv.DataGridView[ColumnName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                            }
                        }
                    }
                    else
                    {
                        // Columns that are not text boxes are written even when they already hold
                        // a value.
                        dgv.DataGridView[ColumnName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Keeps each date on a named employee row from falling before the document date; the edit
        /// is refused until a later date is entered.
        /// </summary>
        private void dgvEmployeeDetailsList_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(this.dgvEmployeeDetailsList.DataGridView["EmployeeName", e.RowIndex].Value)))
                {
                    switch (dgvEmployeeDetailsList.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                    {
                        case "EXPECTEDSCHEDULEDATE":
                            // The check runs only when the cell held a value before this edit, and
                            // e.FormattedValue, the typed value, is what gets compared.
                            if (!string.IsNullOrEmpty(this.dgvEmployeeDetailsList.DataGridView["ExpectedScheduleDate", e.RowIndex].Value.ToString()))
                            {
                                if (Convert.ToDateTime(e.FormattedValue) < this.TransactionProperties.DocumentDate)
                                {
                                    this.dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("MaxEqualsValidation").Replace("<P1>", "ExpectedScheduleDate").Replace("<P2>", "document Date"));
                                    e.Cancel = true;
                                }
                            }
                            break;
                        case "STARTDATETIME":
                            if (!string.IsNullOrEmpty(this.dgvEmployeeDetailsList.DataGridView["StartDateTime", e.RowIndex].Value.ToString()))
                            {
                                if (Convert.ToDateTime(e.FormattedValue) < this.TransactionProperties.DocumentDate)
                                {
                                    this.dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("MaxEqualsValidation").Replace("<P1>", "StartDateTime").Replace("<P2>", "document Date"));
                                    e.Cancel = true;
                                }
                            }
                            break;
                        case "ENDDATETIME":
                            if (!string.IsNullOrEmpty(this.dgvEmployeeDetailsList.DataGridView["EndDateTime", e.RowIndex].Value.ToString()))
                            {
                                if (Convert.ToDateTime(e.FormattedValue) < this.TransactionProperties.DocumentDate)
                                {
                                    this.dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("MaxEqualsValidation").Replace("<P1>", "EndDateTime").Replace("<P2>", "document Date"));
                                    e.Cancel = true;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// A row tied to a returnable issue cannot be deleted.
        /// </summary>
        private void dgvEmployeeDetailsList_DataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(this.dgvEmployeeDetailsList.DataGridView["ReturnableIssueId", e.Row.Index].Value)) && Convert.ToDecimal(this.dgvEmployeeDetailsList.DataGridView["ReturnableIssueId", e.Row.Index].Value) > 0)
                {
                    dgvEmployeeDetailsList.DataGridView.SetError(ResourceAccessor.GetString("DeleteCancellation").Replace("<P1>", "this records !"));
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Asks the business layer to take or confirm a record lock for this login. With no detail
        /// ids it makes the header-level call, and otherwise the detail-level one. A non-empty
        /// reply is stored in OtherUserLock, the lock message is shown and false is returned.
        /// </summary>
        private bool CheckUpdateLoginDetailsTransactionId(string tableName, string headerUniqueId, string detailsIds)
        {
            try
            {
                string userLock = string.Empty;
                if (String.IsNullOrEmpty(detailsIds))
                {
                    userLock = BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId(tableName, headerUniqueId, base.LoginDetailsTransactionId, 1);
                }
                else
                {
                    userLock = BLLGlobalFunction.CheckUpdateDetailLoginDetailsTransactionId(tableName, Convert.ToDecimal(headerUniqueId), detailsIds, base.LoginDetailsTransactionId);
                }

                if (!string.IsNullOrEmpty(userLock))
                {
                    base.OtherUserLock = userLock;
                    base.ShowLoginDetailsTransactionIdMessage();
                    return false;
                }

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the control list master that Get Data checks for mandatory fields.
        /// </summary>
        private void winfComplainManagement_Load(object sender, EventArgs e)
        {
            try
            {
                LoadControlListMaster(ref dtControlListMaster, FormId);

            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Builds the filter for pending complaint lines and loads them. For example, party 12, no
        /// complaint number, company 1 and no grid criteria give " CID.PartyAccountMasterId = 12
        /// AND  CI.CompanyMasterId =1".
        /// </summary>
        private void LoadComplain()
        {
            try
            {
                decimal partyAccountMasterId = 0;
                decimal ComplainInwardDetailsId = 0;
                // HeaderValidation locks the header first, so the loaded lines stay tied to the
                // chosen company.
                if (HeaderValidation())
                {
                    if (this.txtPartyName.Tag is AccountMaster)
                    {
                        partyAccountMasterId = ((AccountMaster)this.txtPartyName.Tag).AccountMasterId;
                    }
                    else if (this.txtPartyName.Tag is decimal)
                    {
                        partyAccountMasterId = decimal.Parse(this.txtPartyName.Tag.ToString());
                    }
                    // The complaint number Tag can hold a ComplainInwardDetails from a search pick
                    // or a bare decimal id.
                    if (this.txtComplainNo.Tag is ComplainInwardDetails)
                    {
                        ComplainInwardDetailsId = ((ComplainInwardDetails)this.txtComplainNo.Tag).ComplainInwardDetailsId;
                    }
                    else if (this.txtComplainNo.Tag is decimal)
                    {
                        ComplainInwardDetailsId = Convert.ToDecimal(this.txtComplainNo.Tag);
                    }

                    string strquery = string.Empty;
                    if (partyAccountMasterId > 0)
                    {
                        strquery += " CID.PartyAccountMasterId = " + partyAccountMasterId + "";
                    }

                    if (ComplainInwardDetailsId > 0)
                    {
                        if (string.IsNullOrEmpty(strquery))
                        {
                            strquery += " CID.ComplainInwardDetailsId = " + ComplainInwardDetailsId + "";
                        }
                        else
                        {
                            strquery += " AND CID.ComplainInwardDetailsId = " + ComplainInwardDetailsId + "";
                        }
                    }
                    else
                    {
                        // Without a picked complaint line, the typed complaint number text is
                        // cleared, matching the filter, which then has no complaint clause.
                        this.txtComplainNo.Text = string.Empty;
                    }
                    // The company clause is added in both branches, so the filter always holds it.
                    if (string.IsNullOrEmpty(strquery))
                    {
                        strquery += " CI.CompanyMasterId =" + Convert.ToDecimal(this.cboCompany.SelectedValue);
                    }
                    else
                    {
                        strquery += " AND  CI.CompanyMasterId =" + Convert.ToDecimal(this.cboCompany.SelectedValue);
                    }

                    // Grid criteria, when set, are joined with AND.
                    if (!string.IsNullOrEmpty(strquery) && !string.IsNullOrEmpty(dgvComplainInwardDetails.DataGridView.Criteria))
                    {
                        strquery += " AND " + dgvComplainInwardDetails.DataGridView.Criteria;
                    }
                    else if (string.IsNullOrEmpty(strquery) && !string.IsNullOrEmpty(dgvComplainInwardDetails.DataGridView.Criteria))
                    {
                        strquery = dgvComplainInwardDetails.DataGridView.Criteria;
                    }

                    this.pvdtComplainManagement.Clear();
                    // PendingGet takes the filter, the form id and the document date. The old rows
                    // are cleared first, so a repeated Get Data replaces them.
                    this.pvdtComplainManagement.Load(BLLComplainManagementDetails.PendingGet(strquery, this.FormId, this.dtpDocDate.Value).CreateDataReader());
                    SetRowColour();

                    // An empty result shows a message and leaves the grid empty.
                    if (pvdtComplainManagement.Rows.Count == 0)
                    {
                        base.ShowMessage(ResourceAccessor.GetString("NoDataGetValidation"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }


                }
            }
            catch
            {
                throw;
            }
        }
        #endregion private methods

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the header table with the party and complaint number search boxes and the Get
        /// Data button, the material request tab, and a split container with the complaint grid on
        /// the left and the employee grid on the right. It wires the grid events and sets each
        /// grid's unique id column, and these names match the keys SaveEntry uses for deleted ids.
        /// The party search reads AccountMaster and the complaint search reads ComplainInward.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            CMAutoGenerateCode cmAutoGenerateCode1 = new CMAutoGenerateCode();
            CMSearch cmSearch1 = new CMSearch();
            CMStatusStripHelp cmStatusStripHelp1 = new CMStatusStripHelp();
            ValidationOptions validationOptions1 = new ValidationOptions();
            CMAutoGenerateCode cmAutoGenerateCode2 = new CMAutoGenerateCode();
            CMSearch cmSearch2 = new CMSearch();
            CMStatusStripHelp cmStatusStripHelp2 = new CMStatusStripHelp();
            ValidationOptions validationOptions2 = new ValidationOptions();
            CMStatusStripHelp cmStatusStripHelp3 = new CMStatusStripHelp();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winfComplainManagement));
            this.tblComplainHeadar = new System.Windows.Forms.TableLayoutPanel();
            this.lblPartyName = new System.Windows.Forms.Label();
            this.txtPartyName = new CMTextBox();
            this.lblComplainNo = new System.Windows.Forms.Label();
            this.txtComplainNo = new CMTextBox();
            this.btnGetData = new CMButton();
            this.tabpgMaterialRequestDetails = new System.Windows.Forms.TabPage();
            this.dgvMaterialRequestDetails = new CMDataGridViewDescriptive();
            this.splitGenral = new System.Windows.Forms.SplitContainer();
            this.dgvComplainInwardDetails = new CMDataGridViewDescriptive();
            this.dgvEmployeeDetailsList = new CMDataGridViewDescriptive();
            ((System.ComponentModel.ISupportInitialize)(this.dtAuthorizedOrderIds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtRefranceForAutoInterBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtOldAdjustmentDetails)).BeginInit();
            this.tabctrlTransactionTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).BeginInit();
            this.splitHeader.Panel2.SuspendLayout();
            this.splitHeader.SuspendLayout();
            this.tabpgGeneralDetails.SuspendLayout();
            this.tabpgTransportDetails.SuspendLayout();
            this.tabpgTransactionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitAllControls)).BeginInit();
            this.splitAllControls.Panel1.SuspendLayout();
            this.splitAllControls.Panel2.SuspendLayout();
            this.splitAllControls.SuspendLayout();
            this.tabpgPaymentTerm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitcontMoreDetails)).BeginInit();
            this.splitcontMoreDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel.DataGridView)).BeginInit();
            this.dgvProvisionalExpenseDocumentLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel.DataGridView)).BeginInit();
            this.dgvProvisionalExpenseItemLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEmailTracking)).BeginInit();
            this.panBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridSchemaDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtUserWiseControlRights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).BeginInit();
            this.tblComplainHeadar.SuspendLayout();
            this.tabpgMaterialRequestDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialRequestDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialRequestDetails.DataGridView)).BeginInit();
            this.dgvMaterialRequestDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitGenral)).BeginInit();
            this.splitGenral.Panel1.SuspendLayout();
            this.splitGenral.Panel2.SuspendLayout();
            this.splitGenral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainInwardDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainInwardDetails.DataGridView)).BeginInit();
            this.dgvComplainInwardDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeDetailsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeDetailsList.DataGridView)).BeginInit();
            this.dgvEmployeeDetailsList.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctrlTransactionTabs
            // 
            this.tabctrlTransactionTabs.Controls.Add(this.tabpgMaterialRequestDetails);
            this.tabctrlTransactionTabs.Size = new System.Drawing.Size(886, 304);
            this.tabctrlTransactionTabs.SelectedIndexChanged += new System.EventHandler(this.tabctrlTransactionTabs_SelectedIndexChanged);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgAdvanceTaxAdjustment, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgMaterialRequestDetails, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgProvisionalExpense, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgEventDetails, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgFinanceEffect, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTermsandCondition, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgPaymentTerm, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgItemSpecification, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTransactionType, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTransportDetails, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgGeneralDetails, 0);
            // 
            // splitHeader
            // 
            this.splitHeader.Panel2.Controls.Add(this.tblComplainHeadar);
            this.splitHeader.Size = new System.Drawing.Size(886, 122);
            // 
            // tabpgGeneralDetails
            // 
            this.tabpgGeneralDetails.Controls.Add(this.splitGenral);
            this.tabpgGeneralDetails.Size = new System.Drawing.Size(878, 281);
            // 
            // tabpgTransportDetails
            // 
            this.tabpgTransportDetails.Size = new System.Drawing.Size(907, 297);
            // 
            // tabpgTransactionType
            // 
            this.tabpgTransactionType.Size = new System.Drawing.Size(907, 297);
            // 
            // tabpgTermsandCondition
            // 
            this.tabpgTermsandCondition.Size = new System.Drawing.Size(907, 297);
            // 
            // splitAllControls
            // 
            this.splitAllControls.Size = new System.Drawing.Size(886, 430);
            this.splitAllControls.SplitterDistance = 122;
            // 
            // lblTransactionType
            // 
            this.lblTransactionType.Location = new System.Drawing.Point(16, 141);
            this.lblTransactionType.TabIndex = 1;
            // 
            // txtTransactionType
            // 
            this.errpErrorProvider.SetIconPadding(this.txtTransactionType, 5);
            this.txtTransactionType.Location = new System.Drawing.Point(112, 137);
            this.txtTransactionType.TabIndex = 2;
            // 
            // ttTaxStructure
            // 
            this.ttTaxStructure.Size = new System.Drawing.Size(907, 297);
            // 
            // ptPaymentTerms
            // 
            this.ptPaymentTerms.Size = new System.Drawing.Size(901, 291);
            // 
            // tabpgPaymentTerm
            // 
            this.tabpgPaymentTerm.Size = new System.Drawing.Size(907, 297);
            // 
            // tabpgItemSpecification
            // 
            this.tabpgItemSpecification.Size = new System.Drawing.Size(907, 297);
            // 
            // tabpgFinanceEffect
            // 
            this.tabpgFinanceEffect.Size = new System.Drawing.Size(907, 297);
            // 
            // splitcontMoreDetails
            // 
            this.splitcontMoreDetails.Size = new System.Drawing.Size(901, 291);
            this.splitcontMoreDetails.SplitterDistance = 217;
            // 
            // tabpgEventDetails
            // 
            this.tabpgEventDetails.Size = new System.Drawing.Size(907, 297);
            // 
            // dgvProvisionalExpenseDocumentLevel
            // 
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToOrderColumns = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AvailableStockColumnName = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Criteria = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CurrentlySelectedItem = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridSchemaDetails = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridType = GlobalRepository.GridNames.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ImportFilePath = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.IsLastRow = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Name = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGridNames")));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchInViewMode = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchTableList")));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ShowContextMenuStrip = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Size = new System.Drawing.Size(903, 100);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.StockType = CMDataGridView.TypeofStock.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.UniqueIdColumnName = "FinancialEffectFormWiseDetailsId";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnTypeValue = CMDataGridView.ValidateColumnType.Quantity;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseDocumentLevel.Size = new System.Drawing.Size(907, 122);
            // 
            // dgvProvisionalExpenseItemLevel
            // 
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToOrderColumns = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvProvisionalExpenseItemLevel.DataGridView.AvailableStockColumnName = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            this.dgvProvisionalExpenseItemLevel.DataGridView.Criteria = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.CurrentlySelectedItem = null;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProvisionalExpenseItemLevel.DataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridSchemaDetails = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridType = GlobalRepository.GridNames.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ImportFilePath = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.IsLastRow = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvProvisionalExpenseItemLevel.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProvisionalExpenseItemLevel.DataGridView.Name = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvProvisionalExpenseItemLevel.DataGridView.ParentGridNames")));
            this.dgvProvisionalExpenseItemLevel.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchInViewMode = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchTableList")));
            this.dgvProvisionalExpenseItemLevel.DataGridView.ShowContextMenuStrip = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Size = new System.Drawing.Size(903, 147);
            this.dgvProvisionalExpenseItemLevel.DataGridView.StockType = CMDataGridView.TypeofStock.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnTypeValue = CMDataGridView.ValidateColumnType.Quantity;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseItemLevel.Size = new System.Drawing.Size(907, 171);
            // 
            // tabpgProvisionalExpense
            // 
            this.tabpgProvisionalExpense.Size = new System.Drawing.Size(907, 297);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(-1505, -2);
            // 
            // tabpgAdvanceTaxAdjustment
            // 
            this.tabpgAdvanceTaxAdjustment.Size = new System.Drawing.Size(907, 297);
            // 
            // panBody
            // 
            this.panBody.Size = new System.Drawing.Size(886, 430);
            // 
            // tblComplainHeadar
            // 
            this.tblComplainHeadar.ColumnCount = 3;
            this.tblComplainHeadar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblComplainHeadar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblComplainHeadar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblComplainHeadar.Controls.Add(this.lblPartyName, 0, 0);
            this.tblComplainHeadar.Controls.Add(this.txtPartyName, 1, 0);
            this.tblComplainHeadar.Controls.Add(this.lblComplainNo, 0, 1);
            this.tblComplainHeadar.Controls.Add(this.txtComplainNo, 1, 1);
            this.tblComplainHeadar.Controls.Add(this.btnGetData, 1, 2);
            this.tblComplainHeadar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblComplainHeadar.Location = new System.Drawing.Point(0, 0);
            this.tblComplainHeadar.Name = "tblComplainHeadar";
            this.tblComplainHeadar.RowCount = 3;
            this.tblComplainHeadar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblComplainHeadar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblComplainHeadar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblComplainHeadar.Size = new System.Drawing.Size(535, 122);
            this.tblComplainHeadar.TabIndex = 0;
            // 
            // lblPartyName
            // 
            this.lblPartyName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPartyName.AutoSize = true;
            this.lblPartyName.Location = new System.Drawing.Point(3, 6);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(70, 13);
            this.lblPartyName.TabIndex = 0;
            this.lblPartyName.Text = "Party Name";
            // 
            // txtPartyName
            // 
            this.txtPartyName.AllowAllWorkOrderProcess = false;
            this.txtPartyName.AllowBlankInNumeric = false;
            this.txtPartyName.AllowEmptyField = false;
            this.txtPartyName.ApplyRestriction = true;
            cmAutoGenerateCode1.Condition = "";
            this.txtPartyName.AutoGenerateCode = cmAutoGenerateCode1;
            this.txtPartyName.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtPartyName.CodePrefix = "";
            this.tblComplainHeadar.SetColumnSpan(this.txtPartyName, 2);
            this.txtPartyName.ConsiderReProcess = false;
            this.txtPartyName.ControlSettings = false;
            this.txtPartyName.ControlWiseSettingId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.DocumentDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.IsFirstProcess = false;
            this.txtPartyName.IsProcessIssueWorkOrderGrid = false;
            this.txtPartyName.ItemMasterIdForSearchBatchNo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.Location = new System.Drawing.Point(79, 3);
            this.txtPartyName.MaxLength = 50;
            this.txtPartyName.MRSAgainstWorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.OtherBranchGodownMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.ProcessMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.ReCalculateBasedOnDefaultValue = false;
            cmSearch1.AttendanceDate = null;
            cmSearch1.CompulsorySelection = true;
            cmSearch1.Condition = "";
            cmSearch1.EmployeeAccountMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch1.ImportFilePath = "";
            cmSearch1.IsDailyAttendance = false;
            cmSearch1.IsMultiSelect = false;
            cmSearch1.IsOpenSearch = true;
            cmSearch1.SearchOnlyLastNode = true;
            cmSearch1.ShiftSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch1.Source = PresentationRepository.SearchFor.AccountMaster;
            this.txtPartyName.Search = cmSearch1;
            this.txtPartyName.SearchByEquipment = "";
            this.txtPartyName.SearchCriteria = "";
            this.txtPartyName.SearchForBatchNo = false;
            this.txtPartyName.SearchProcessAsPerWorkOrder = false;
            this.txtPartyName.ShowToolTip = false;
            this.txtPartyName.Size = new System.Drawing.Size(234, 20);
            this.txtPartyName.SqlQuery = "";
            cmStatusStripHelp1.Source = null;
            cmStatusStripHelp1.Text = "";
            this.txtPartyName.StatusStripHelp = cmStatusStripHelp1;
            this.txtPartyName.TabIndex = 1;
            this.txtPartyName.ToolTipText = "";
            validationOptions1.Precision = ((short)(15));
            validationOptions1.RestictionKeysData = "";
            validationOptions1.Scale = ((short)(0));
            this.txtPartyName.TypeOfEntry = validationOptions1;
            this.txtPartyName.UserWiseDisabled = false;
            this.txtPartyName.ValueChangedOfControl = false;
            this.txtPartyName.WeighbridgeSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.WorkOrderDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.WorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.WorkOrderRaisedDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // lblComplainNo
            // 
            this.lblComplainNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblComplainNo.AutoSize = true;
            this.lblComplainNo.Location = new System.Drawing.Point(3, 32);
            this.lblComplainNo.Name = "lblComplainNo";
            this.lblComplainNo.Size = new System.Drawing.Size(70, 13);
            this.lblComplainNo.TabIndex = 2;
            this.lblComplainNo.Text = "Complain No.";
            // 
            // txtComplainNo
            // 
            this.txtComplainNo.AllowAllWorkOrderProcess = false;
            this.txtComplainNo.AllowBlankInNumeric = false;
            this.txtComplainNo.ApplyRestriction = true;
            cmAutoGenerateCode2.Condition = "";
            this.txtComplainNo.AutoGenerateCode = cmAutoGenerateCode2;
            this.txtComplainNo.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtComplainNo.CodePrefix = "";
            this.tblComplainHeadar.SetColumnSpan(this.txtComplainNo, 2);
            this.txtComplainNo.CompulsorySelection = false;
            this.txtComplainNo.ConsiderReProcess = false;
            this.txtComplainNo.ControlSettings = false;
            this.txtComplainNo.ControlWiseSettingId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.DocumentDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.IsFirstProcess = false;
            this.txtComplainNo.IsProcessIssueWorkOrderGrid = false;
            this.txtComplainNo.ItemMasterIdForSearchBatchNo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.Location = new System.Drawing.Point(79, 29);
            this.txtComplainNo.MaxLength = 50;
            this.txtComplainNo.MRSAgainstWorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.Name = "txtComplainNo";
            this.txtComplainNo.OtherBranchGodownMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.ProcessMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.ReCalculateBasedOnDefaultValue = false;
            cmSearch2.AttendanceDate = null;
            cmSearch2.CompulsorySelection = true;
            cmSearch2.Condition = "";
            cmSearch2.EmployeeAccountMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch2.ImportFilePath = "";
            cmSearch2.IsDailyAttendance = false;
            cmSearch2.IsMultiSelect = false;
            cmSearch2.IsOpenSearch = true;
            cmSearch2.SearchOnlyLastNode = true;
            cmSearch2.ShiftSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch2.Source = PresentationRepository.SearchFor.ComplainInward;
            this.txtComplainNo.Search = cmSearch2;
            this.txtComplainNo.SearchByEquipment = "";
            this.txtComplainNo.SearchCriteria = "";
            this.txtComplainNo.SearchForBatchNo = false;
            this.txtComplainNo.SearchProcessAsPerWorkOrder = false;
            this.txtComplainNo.ShowToolTip = false;
            this.txtComplainNo.Size = new System.Drawing.Size(234, 20);
            this.txtComplainNo.SqlQuery = "";
            cmStatusStripHelp2.Source = null;
            cmStatusStripHelp2.Text = "";
            this.txtComplainNo.StatusStripHelp = cmStatusStripHelp2;
            this.txtComplainNo.TabIndex = 3;
            this.txtComplainNo.ToolTipText = "";
            validationOptions2.Precision = ((short)(15));
            validationOptions2.RestictionKeysData = "";
            validationOptions2.Scale = ((short)(0));
            this.txtComplainNo.TypeOfEntry = validationOptions2;
            this.txtComplainNo.UserWiseDisabled = false;
            this.txtComplainNo.ValueChangedOfControl = false;
            this.txtComplainNo.WeighbridgeSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.WorkOrderDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.WorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.WorkOrderRaisedDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // btnGetData
            // 
            this.btnGetData.Condition = "";
            this.btnGetData.DatasourceForOtherInfo = null;
            this.btnGetData.Location = new System.Drawing.Point(79, 55);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(101, 23);
            cmStatusStripHelp3.Source = null;
            cmStatusStripHelp3.Text = "";
            this.btnGetData.StatusStripHelp = cmStatusStripHelp3;
            this.btnGetData.TabIndex = 4;
            this.btnGetData.TableName = PresentationRepository.SearchFor.None;
            this.btnGetData.Text = "&Get Data";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetDetails_Click);
            // 
            // tabpgMaterialRequestDetails
            // 
            this.tabpgMaterialRequestDetails.Controls.Add(this.dgvMaterialRequestDetails);
            this.tabpgMaterialRequestDetails.Location = new System.Drawing.Point(4, 19);
            this.tabpgMaterialRequestDetails.Name = "tabpgMaterialRequestDetails";
            this.tabpgMaterialRequestDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabpgMaterialRequestDetails.Size = new System.Drawing.Size(907, 297);
            this.tabpgMaterialRequestDetails.TabIndex = 9;
            this.tabpgMaterialRequestDetails.Text = "Material Request Details";
            this.tabpgMaterialRequestDetails.UseVisualStyleBackColor = true;
            // 
            // dgvMaterialRequestDetails
            // 
            this.dgvMaterialRequestDetails.BarCodeSearch = false;
            this.dgvMaterialRequestDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvMaterialRequestDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvMaterialRequestDetails.DataGridView.AllowUserToOrderColumns = false;
            this.dgvMaterialRequestDetails.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvMaterialRequestDetails.DataGridView.AvailableStockColumnName = "";
            this.dgvMaterialRequestDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvMaterialRequestDetails.DataGridView.BatchDetailGrid = null;
            this.dgvMaterialRequestDetails.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvMaterialRequestDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMaterialRequestDetails.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvMaterialRequestDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvMaterialRequestDetails.DataGridView.ClickOnColumnHeader = false;
            this.dgvMaterialRequestDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            this.dgvMaterialRequestDetails.DataGridView.Criteria = "";
            this.dgvMaterialRequestDetails.DataGridView.CurrentlySelectedItem = null;
            this.dgvMaterialRequestDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaterialRequestDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvMaterialRequestDetails.DataGridView.GridSchemaDetails = null;
            this.dgvMaterialRequestDetails.DataGridView.GridType = GlobalRepository.GridNames.None;
            this.dgvMaterialRequestDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvMaterialRequestDetails.DataGridView.ImportFilePath = "";
            this.dgvMaterialRequestDetails.DataGridView.IsLastRow = false;
            this.dgvMaterialRequestDetails.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvMaterialRequestDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvMaterialRequestDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMaterialRequestDetails.DataGridView.Name = "";
            this.dgvMaterialRequestDetails.DataGridView.ParentGrid = null;
            this.dgvMaterialRequestDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvMaterialRequestDetails.DataGridView.ParentGridNames")));
            this.dgvMaterialRequestDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvMaterialRequestDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvMaterialRequestDetails.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvMaterialRequestDetails.DataGridView.SelectedBatchTableList")));
            this.dgvMaterialRequestDetails.DataGridView.Size = new System.Drawing.Size(897, 217);
            this.dgvMaterialRequestDetails.DataGridView.StockType = CMDataGridView.TypeofStock.None;
            this.dgvMaterialRequestDetails.DataGridView.SubParentGrid = null;
            this.dgvMaterialRequestDetails.DataGridView.TabIndex = 0;
            this.dgvMaterialRequestDetails.DataGridView.UniqueIdColumnName = "ComplainManagementMaterialRequestId";
            this.dgvMaterialRequestDetails.DataGridView.ValidateColumnName = "";
            this.dgvMaterialRequestDetails.DataGridView.ValidateColumnTypeValue = CMDataGridView.ValidateColumnType.Quantity;
            this.dgvMaterialRequestDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvMaterialRequestDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvMaterialRequestDetails_DataGridView_CellBeginEdit);
            this.dgvMaterialRequestDetails.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaterialRequestDetails_DataGridView_CellEndEdit);
            this.dgvMaterialRequestDetails.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvMaterialRequestDetails_DataGridView_CellValidating);
            this.dgvMaterialRequestDetails.DataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvMaterialRequestDetails_DataGridView_UserDeletingRow);
            this.dgvMaterialRequestDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaterialRequestDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvMaterialRequestDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvMaterialRequestDetails.GridTitleBackColor = System.Drawing.Color.Transparent;
            this.dgvMaterialRequestDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvMaterialRequestDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvMaterialRequestDetails.GridTitleText = "Material Request Details";
            this.dgvMaterialRequestDetails.HelpTextBackColor = System.Drawing.Color.Transparent;
            this.dgvMaterialRequestDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvMaterialRequestDetails.Location = new System.Drawing.Point(3, 3);
            this.dgvMaterialRequestDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvMaterialRequestDetails.Name = "dgvMaterialRequestDetails";
            this.dgvMaterialRequestDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvMaterialRequestDetails.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.dgvMaterialRequestDetails.SelectedRecordCount = "";
            this.dgvMaterialRequestDetails.SetSerachText = false;
            this.dgvMaterialRequestDetails.Size = new System.Drawing.Size(901, 291);
            this.dgvMaterialRequestDetails.SplitterDistance = 241;
            this.dgvMaterialRequestDetails.TabIndex = 0;
            // 
            // splitGenral
            // 
            this.splitGenral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitGenral.Location = new System.Drawing.Point(3, 3);
            this.splitGenral.Name = "splitGenral";
            this.splitGenral.Panel1.Controls.Add(this.dgvComplainInwardDetails);
            this.splitGenral.Panel2.Controls.Add(this.dgvEmployeeDetailsList);
            this.splitGenral.Size = new System.Drawing.Size(872, 275);
            this.splitGenral.SplitterDistance = 289;
            this.splitGenral.TabIndex = 0;
            // 
            // dgvComplainInwardDetails
            // 
            this.dgvComplainInwardDetails.BarCodeSearch = false;
            this.dgvComplainInwardDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvComplainInwardDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvComplainInwardDetails.DataGridView.AllowUserToAddRows = false;
            this.dgvComplainInwardDetails.DataGridView.AllowUserToDeleteRows = false;
            this.dgvComplainInwardDetails.DataGridView.AllowUserToOrderColumns = false;
            this.dgvComplainInwardDetails.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvComplainInwardDetails.DataGridView.AvailableStockColumnName = "";
            this.dgvComplainInwardDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvComplainInwardDetails.DataGridView.BatchDetailGrid = null;
            this.dgvComplainInwardDetails.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvComplainInwardDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvComplainInwardDetails.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvComplainInwardDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvComplainInwardDetails.DataGridView.ClickOnColumnHeader = false;
            this.dgvComplainInwardDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            this.dgvComplainInwardDetails.DataGridView.Criteria = "";
            this.dgvComplainInwardDetails.DataGridView.CurrentlySelectedItem = null;
            this.dgvComplainInwardDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComplainInwardDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvComplainInwardDetails.DataGridView.GridSchemaDetails = null;
            this.dgvComplainInwardDetails.DataGridView.GridType = GlobalRepository.GridNames.None;
            this.dgvComplainInwardDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvComplainInwardDetails.DataGridView.ImportFilePath = "";
            this.dgvComplainInwardDetails.DataGridView.IsLastRow = false;
            this.dgvComplainInwardDetails.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvComplainInwardDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvComplainInwardDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvComplainInwardDetails.DataGridView.Name = "";
            this.dgvComplainInwardDetails.DataGridView.ParentGrid = null;
            this.dgvComplainInwardDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvComplainInwardDetails.DataGridView.ParentGridNames")));
            this.dgvComplainInwardDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvComplainInwardDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvComplainInwardDetails.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvComplainInwardDetails.DataGridView.SelectedBatchTableList")));
            this.dgvComplainInwardDetails.DataGridView.Size = new System.Drawing.Size(285, 201);
            this.dgvComplainInwardDetails.DataGridView.StockType = CMDataGridView.TypeofStock.None;
            this.dgvComplainInwardDetails.DataGridView.SubParentGrid = null;
            this.dgvComplainInwardDetails.DataGridView.TabIndex = 0;
            this.dgvComplainInwardDetails.DataGridView.UniqueIdColumnName = "ComplainManagementDetailsId";
            this.dgvComplainInwardDetails.DataGridView.ValidateColumnName = "";
            this.dgvComplainInwardDetails.DataGridView.ValidateColumnTypeValue = CMDataGridView.ValidateColumnType.Quantity;
            this.dgvComplainInwardDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvComplainInwardDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvComplainInwardDetails_DataGridView_CellBeginEdit);
            this.dgvComplainInwardDetails.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComplainInwardDetails_DataGridView_CellEndEdit);
            this.dgvComplainInwardDetails.DataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvComplainInwardDetails_DataGridView_ColumnHeaderMouseClick);
            this.dgvComplainInwardDetails.DataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComplainInwardDetails_DataGridView_RowEnter);
            this.dgvComplainInwardDetails.DataGridView.Enter += new System.EventHandler(this.dgvComplainInwardDetails_DataGridView_Enter);
            this.dgvComplainInwardDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComplainInwardDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvComplainInwardDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvComplainInwardDetails.GridTitleBackColor = System.Drawing.Color.Transparent;
            this.dgvComplainInwardDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvComplainInwardDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvComplainInwardDetails.GridTitleText = "Complain &Inward Details";
            this.dgvComplainInwardDetails.HelpTextBackColor = System.Drawing.Color.Transparent;
            this.dgvComplainInwardDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvComplainInwardDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvComplainInwardDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvComplainInwardDetails.Name = "dgvComplainInwardDetails";
            this.dgvComplainInwardDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvComplainInwardDetails.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.dgvComplainInwardDetails.SelectedRecordCount = "";
            this.dgvComplainInwardDetails.SetSerachText = false;
            this.dgvComplainInwardDetails.Size = new System.Drawing.Size(289, 275);
            this.dgvComplainInwardDetails.SplitterDistance = 225;
            this.dgvComplainInwardDetails.TabIndex = 0;
            // 
            // dgvEmployeeDetailsList
            // 
            this.dgvEmployeeDetailsList.BarCodeSearch = false;
            this.dgvEmployeeDetailsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvEmployeeDetailsList.DataGridView.AllowIssueItemWithZero = false;
            this.dgvEmployeeDetailsList.DataGridView.AllowUserToOrderColumns = false;
            this.dgvEmployeeDetailsList.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvEmployeeDetailsList.DataGridView.AvailableStockColumnName = "";
            this.dgvEmployeeDetailsList.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvEmployeeDetailsList.DataGridView.BatchDetailGrid = null;
            this.dgvEmployeeDetailsList.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvEmployeeDetailsList.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEmployeeDetailsList.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvEmployeeDetailsList.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvEmployeeDetailsList.DataGridView.ClickOnColumnHeader = false;
            this.dgvEmployeeDetailsList.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            this.dgvEmployeeDetailsList.DataGridView.Criteria = "";
            this.dgvEmployeeDetailsList.DataGridView.CurrentlySelectedItem = null;
            this.dgvEmployeeDetailsList.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEmployeeDetailsList.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvEmployeeDetailsList.DataGridView.GridSchemaDetails = null;
            this.dgvEmployeeDetailsList.DataGridView.GridType = GlobalRepository.GridNames.None;
            this.dgvEmployeeDetailsList.DataGridView.HaveBatchDetailsTable = true;
            this.dgvEmployeeDetailsList.DataGridView.ImportFilePath = "";
            this.dgvEmployeeDetailsList.DataGridView.IsLastRow = false;
            this.dgvEmployeeDetailsList.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvEmployeeDetailsList.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvEmployeeDetailsList.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEmployeeDetailsList.DataGridView.Name = "";
            this.dgvEmployeeDetailsList.DataGridView.ParentGrid = null;
            this.dgvEmployeeDetailsList.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvEmployeeDetailsList.DataGridView.ParentGridNames")));
            this.dgvEmployeeDetailsList.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvEmployeeDetailsList.DataGridView.SelectedBatchInViewMode = null;
            this.dgvEmployeeDetailsList.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvEmployeeDetailsList.DataGridView.SelectedBatchTableList")));
            this.dgvEmployeeDetailsList.DataGridView.Size = new System.Drawing.Size(575, 201);
            this.dgvEmployeeDetailsList.DataGridView.StockType = CMDataGridView.TypeofStock.None;
            this.dgvEmployeeDetailsList.DataGridView.SubParentGrid = null;
            this.dgvEmployeeDetailsList.DataGridView.TabIndex = 0;
            this.dgvEmployeeDetailsList.DataGridView.UniqueIdColumnName = "ComplainManagementEmployeeListId";
            this.dgvEmployeeDetailsList.DataGridView.ValidateColumnName = "";
            this.dgvEmployeeDetailsList.DataGridView.ValidateColumnTypeValue = CMDataGridView.ValidateColumnType.Quantity;
            this.dgvEmployeeDetailsList.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvEmployeeDetailsList.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEmployeeDetailsList_DataGridView_CellBeginEdit);
            this.dgvEmployeeDetailsList.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmployeeDetailsList_DataGridView_CellEndEdit);
            this.dgvEmployeeDetailsList.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvEmployeeDetailsList_DataGridView_CellValidating);
            this.dgvEmployeeDetailsList.DataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEmployeeDetailsList_DataGridView_RowValidating);
            this.dgvEmployeeDetailsList.DataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvEmployeeDetailsList_DataGridView_UserDeletingRow);
            this.dgvEmployeeDetailsList.DataGridView.Enter += new System.EventHandler(this.dgvEmployeeDetailsList_DataGridView_Enter);
            this.dgvEmployeeDetailsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEmployeeDetailsList.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvEmployeeDetailsList.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvEmployeeDetailsList.GridTitleBackColor = System.Drawing.Color.Transparent;
            this.dgvEmployeeDetailsList.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEmployeeDetailsList.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvEmployeeDetailsList.GridTitleText = "&Employee Details List";
            this.dgvEmployeeDetailsList.HelpTextBackColor = System.Drawing.Color.Transparent;
            this.dgvEmployeeDetailsList.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEmployeeDetailsList.Location = new System.Drawing.Point(0, 0);
            this.dgvEmployeeDetailsList.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvEmployeeDetailsList.Name = "dgvEmployeeDetailsList";
            this.dgvEmployeeDetailsList.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvEmployeeDetailsList.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.dgvEmployeeDetailsList.SelectedRecordCount = "";
            this.dgvEmployeeDetailsList.SetSerachText = false;
            this.dgvEmployeeDetailsList.Size = new System.Drawing.Size(579, 275);
            this.dgvEmployeeDetailsList.SplitterDistance = 225;
            this.dgvEmployeeDetailsList.TabIndex = 0;
            // 
            // winfComplainManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 491);
            this.Name = "winfComplainManagement";
            this.TableName = "ComplainManagement";
            this.Text = " ";
            this.Load += new System.EventHandler(this.winfComplainManagement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtAuthorizedOrderIds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtRefranceForAutoInterBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtOldAdjustmentDetails)).EndInit();
            this.tabctrlTransactionTabs.ResumeLayout(false);
            this.splitHeader.Panel2.ResumeLayout(false);
            this.splitHeader.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).EndInit();
            this.splitHeader.ResumeLayout(false);
            this.tabpgGeneralDetails.ResumeLayout(false);
            this.tabpgTransportDetails.ResumeLayout(false);
            this.tabpgTransactionType.ResumeLayout(false);
            this.splitAllControls.Panel1.ResumeLayout(false);
            this.splitAllControls.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitAllControls)).EndInit();
            this.splitAllControls.ResumeLayout(false);
            this.tabpgPaymentTerm.ResumeLayout(false);
            this.tabpgPaymentTerm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitcontMoreDetails)).EndInit();
            this.splitcontMoreDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel)).EndInit();
            this.dgvProvisionalExpenseDocumentLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel)).EndInit();
            this.dgvProvisionalExpenseItemLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtEmailTracking)).EndInit();
            this.panBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridSchemaDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtUserWiseControlRights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).EndInit();
            this.tblComplainHeadar.ResumeLayout(false);
            this.tblComplainHeadar.PerformLayout();
            this.tabpgMaterialRequestDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialRequestDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialRequestDetails)).EndInit();
            this.dgvMaterialRequestDetails.ResumeLayout(false);
            this.splitGenral.Panel1.ResumeLayout(false);
            this.splitGenral.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitGenral)).EndInit();
            this.splitGenral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainInwardDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainInwardDetails)).EndInit();
            this.dgvComplainInwardDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeDetailsList.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeDetailsList)).EndInit();
            this.dgvEmployeeDetailsList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private TableLayoutPanel tblComplainHeadar;
        private Label lblPartyName;
        /// <summary>
        /// Its Tag holds the picked party, as an AccountMaster or a decimal id, and is read by the
        /// Validating handler and by LoadComplain.
        /// </summary>
        private CMTextBox txtPartyName;
        private Label lblComplainNo;
        /// <summary>
        /// Its Tag holds the picked complaint line, as ComplainInwardDetails or a decimal id. Its
        /// search condition is set when the party box is validated.
        /// </summary>
        private CMTextBox txtComplainNo;
        private CMButton btnGetData;
        private TabPage tabpgMaterialRequestDetails;
        private CMDataGridViewDescriptive dgvMaterialRequestDetails;
        /// <summary>
        /// The splitter moves between 800 and 334 as focus enters the complaint grid or the
        /// employee grid.
        /// </summary>
        private SplitContainer splitGenral;
        /// <summary>
        /// Parent grid: its current row decides which employee and material rows the other two
        /// grids show.
        /// </summary>
        private CMDataGridViewDescriptive dgvComplainInwardDetails;
        private CMDataGridViewDescriptive dgvEmployeeDetailsList;
        #endregion Designer Code
    }
}
